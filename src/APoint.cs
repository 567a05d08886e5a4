/// <summary>
/// Grid cell for the path search, holding coordinates, costs, a parent link and an obstacle flag.
/// </summary>
public class APoint
{
    public int X;
    public int Y;

    public int F;
    public int G;
    public int H;

    public APoint parent;

    public bool isObstacle;

    public APoint(int x, int y)
    {
        this.X = x;
        this.Y = y;
    }

    //设置父类
    public void SetParent(APoint parent, int g)
    {
        this.parent = parent;
        // Uses the H stored earlier by GetF.
        this.G = g;
        this.F = G + H;

    }
}
