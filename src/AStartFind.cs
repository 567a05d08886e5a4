/*
 * Finds paths on 13x13 grids, one per floor, that InitMap builds from MapManager's map data, with
 * any nonzero cell blocked. FindPath searches in four directions at unit step cost with Manhattan
 * H, and writes G, H, F and parent into the shared APoint objects. The caller then walks the
 * parent links back from the end point.
 */
using System.Collections.Generic;
using UnityEngine;

public class AStartFind
{
    public const int width = 13;
    public const int height = 13;

    private List<APoint> openList = new List<APoint>();
    private List<APoint> closeList = new List<APoint>();
    /// <summary>
    /// One grid per floor, indexed [x, y], in the same order as usingMaps.
    /// </summary>
    public List<APoint[,]> map = new List<APoint[,]>();

    public void InitMap()
    {
        var maps = MapManager.Instance().usingMaps;
        for (int i = 0; i < maps.Count; i++)
        {
            map.Add(new APoint[width, height]);

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    APoint p = new APoint(x, y);

                    map[i][x, y] = p;

                    if (maps[i][x, y] != 0)
                    {
                        p.isObstacle = true;
                    }
                }
            }

        }
    }

    public void FindPath(int floor,int x1,int y1,int x2,int y2)
    {
        APoint startP = map[floor][x1,y1];
        APoint endP = map[floor][x2,y2];
   
        openList.Clear();
        closeList.Clear();

	    openList.Add(startP);

        while (openList.Count > 0)
        {
            // The lowest F wins; on a tie the earliest point in the list is kept.
            APoint p = GetMinFOfList(openList);

            openList.Remove(p);

            closeList.Add(p);

            List<APoint> temp = GetSurroundPoint(p.X, p.Y,floor);

            for (int i = 0; i < temp.Count; i++)
            {
                if (closeList.Contains(temp[i]))
                {
                    // Removes closed neighbours in place; i-- revisits the slot that the next item
                    // shifted into.
                    temp.RemoveAt(i);
                    i--;
                }
            }

            foreach (var v in temp)
            {
                if (openList.Contains(v))
                {
                    // Each step costs 1, so reaching v through p costs p.G + 1.
                    int g = 1 + p.G;
                    if (g < v.G)
                    {
                      v.SetParent(p,g);
                    }
                }
                else
                {
                    // Parent must be set before GetF, because GetF derives G from the parent's G.
                    v.parent = p;
                    GetF(v, endP);
		            openList.Add(v);
                }
            }

            // Ends once the end point is queued as a neighbour, before it is expanded.
            if (openList.Contains(endP))
            {
                return;
            }
        }

    }

    private List<APoint> GetSurroundPoint(int x, int y,int floor)
    {
        List<APoint> result = new List<APoint>();

        APoint[,] p = map[floor];

        // Neighbours are taken in the order left, up, right, down, skipping off-grid or blocked
        // cells.
        if (x - 1 >= 0)
            if (!p[x - 1,y].isObstacle)
                result.Add(p[x - 1, y]);
        if (y - 1 >= 0)
            if (!p[x,y - 1].isObstacle)
                result.Add(p[x, y - 1]);
        if (x + 1 <= width-1)
            if (!p[x + 1, y ].isObstacle)
                result.Add(p[x + 1, y]);
        if (y + 1 <= height-1)
            if (!p[x, y +1].isObstacle)
                result.Add(p[x, y + 1]);

        return result;
    }

    private void GetF(APoint point, APoint end)
    {
        int g = 0;
        // Example: from (2,3) to (5,1), H = 3 + 2 = 5.
        int h = Mathf.Abs(end.X - point.X) + Mathf.Abs(end.Y - point.Y);
        if (point.parent != null)
        {
            g = 1 + point.parent.G;
        }
        int f = h + g;

        point.H = h;
        point.G = g;
        point.F = f;
    }

    private APoint GetMinFOfList(List<APoint> list)
    {
        int f = int.MaxValue;
        APoint minP = null;
        foreach (var v in list)
        {
            if (v.F < f)
            {
                f = v.F;
                minP = v;
            }
        }

        return minP;
    }

}
