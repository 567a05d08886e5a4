/*
 * Builds and holds the floors of a tower map, each a 13×13 grid of integer ids, and turns each id
 * into a sprite GameObject plus an optional interactive object. InitMaps loads floors from the
 * config singletons, while Read loads them from the save and restores player stats. Both paths
 * call Clear first, then CreatMap, point usingMaps at the chosen list, initialise aStart and raise
 * AfterMapCreate. CreatMap fills mapGos, currentMaps and floorParent in step, so one floor index
 * selects the same floor in all three. CreatIInter records stairs and monsters per floor, and
 * ChangeFloor later reads those stairs to place the player.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataClass;
using MapItem;

public class MapManager : SingleClass<MapManager>
{
    /// <summary>
    /// 所有地图游戏物体
    /// </summary>
    public List<GameObject[,]> mapGos = new List<GameObject[,]>();

    /// <summary>
    /// Replaced by a fresh instance in Clear; its InitMap runs only after usingMaps has been
    /// assigned.
    /// </summary>
    public AStartFind aStart;

    /// <summary>
    /// One parent per floor, created inactive; ChangeFloor shows the target floor by activating its
    /// parent.
    /// </summary>
    public List<GameObject> floorParent = new List<GameObject>();

    /// <summary>
    /// Filled by CreatIInter for ids 100–199; a floor with no monsters has no key at all.
    /// </summary>
    public Dictionary<int, List<Monster>> monsters = new Dictionary<int, List<Monster>>();
    /// <summary>
    /// Keyed by floor number; Dictionary.Add throws ArgumentException if a floor holds two id-1
    /// cells.
    /// </summary>
    public Dictionary<int, Stairs> upStairs = new Dictionary<int, Stairs>();
    public Dictionary<int, Stairs> downStairs = new Dictionary<int, Stairs>();


    /// <summary>
    /// Interactive object per cell, or null where CreatIInter creates none; cleared so that
    /// CreatMap's floor numbers start at index 0.
    /// </summary>
    private List<IInteractive[,]> currentMaps = new List<IInteractive[,]>();

    public const float gridInterval = 0.5f;//格子交互对象之间的距离

    //左上角的点
    public static Vector3 point = new Vector3(-3f, 6f, 0);
    /// <summary>
    /// Board bounds sit half a cell outside the outer cell centres: mapX1 = -3.25, mapY1 = 6.25,
    /// mapX2 = 3.25, mapY2 = -0.25.
    /// </summary>
    public static float mapX1 = point.x - gridInterval / 2;
    public static float mapY1 = point.y + gridInterval / 2;
    public static float mapX2 = mapX1 + gridInterval * 13;
    public static float mapY2 = mapY1 - gridInterval * 13;

    #region 地图--静态
    private List<int[,]> maps;
    #endregion

    #region 地图--存档


    /// <summary>
    /// Holds the save data's own list, so once usingMaps points here, RemoveGrid writes straight
    /// into the save data's arrays.
    /// </summary>
    private List<int[,]> saveMaps;
    #endregion
    //地图--读档
    public List<int[,]> usingMaps;

    /// <summary>
    /// Returns null rather than an empty list for a floor without monsters, so callers must check
    /// for it.
    /// </summary>
    public List<Monster> GetMonsters(int floor)
    {
        if (!monsters.ContainsKey(floor)) { return null; }
        return monsters[floor];
    }

    public int WholeFloorNumber { get => usingMaps.Count; }
    #region 静态地图初始化

    /// <summary>
    /// The call order fixes floor numbering: the first InitOneMap call becomes floor 0, and so on.
    /// </summary>
    public void InitMaps()
    {
        Clear();
        maps = new List<int[,]>();
        InitOneMap(ConfigFloor0Manager.Instance());
        InitOneMap(ConfigFloor1Manager.Instance());
        InitOneMap(ConfigFloor2Manager.Instance());
        InitOneMap(ConfigFloor3Manager.Instance());
        InitOneMap(ConfigFloor4Manager.Instance());
        InitOneMap(ConfigFloor5Manager.Instance());
        InitOneMap(ConfigFloor6Manager.Instance());
        InitOneMap(ConfigFloor7Manager.Instance());
        InitOneMap(ConfigFloor8Manager.Instance());
        InitOneMap(ConfigFloor9Manager.Instance());
        InitOneMap(ConfigFloor10Manager.Instance());
        InitOneMap(ConfigFloor11Manager.Instance());
        InitOneMap(ConfigFloor12Manager.Instance());
        InitOneMap(ConfigFloor13Manager.Instance());
        InitOneMap(ConfigFloor14Manager.Instance());
        InitOneMap(ConfigFloor15Manager.Instance());
        InitOneMap(ConfigFloor16Manager.Instance());
        InitOneMap(ConfigFloor17Manager.Instance());
        InitOneMap(ConfigFloor18Manager.Instance());
        InitOneMap(ConfigFloor19Manager.Instance());
        InitOneMap(ConfigFloor20Manager.Instance());
        InitOneMap(ConfigFloor21Manager.Instance());
        InitOneMap(ConfigFloor22Manager.Instance());
        InitOneMap(ConfigFloor23Manager.Instance());
        InitOneMap(ConfigFloor24Manager.Instance());
        CreatMap(maps);
        //指定使用地图
        usingMaps = maps;
        //初始化寻路地图
        aStart.InitMap();
        //执行事件
        EventManager.ExecuteEvent(EventType.AfterMapCreate);
    }
    /// <summary>
    /// dynamic resolves allDatas and grids at run time; a config whose row or column is too short
    /// throws IndexOutOfRangeException, which is logged with the type name and cell, and that cell
    /// keeps 0, a road.
    /// </summary>
    private void InitOneMap(dynamic mapData)
    {
        var map = new int[13, 13];
        maps.Add(map);

        for (int i = 0; i < 13; i++)
        {
            for (int j = 0; j < 13; j++)
            {
                try
                {
                    map[i, j] = mapData.allDatas[i].grids[j];

                }
                catch (IndexOutOfRangeException)
                {

                    Debug.LogError(mapData.GetType().Name + "----" + i.ToString() + "-" + j.ToString());

                }
            }
        }
    }
    /// <summary>
    /// Read must fill the save data before mapIds is taken, and player stats are restored before
    /// the floors are built.
    /// </summary>
    private void InitSaveMaps()
    {
        SaveManager.Instance().Read();
        saveMaps = SaveManager.Instance().data.mapIds;
        ReadSaveData();
        //生成地图图片
        CreatMap(saveMaps);
        //指定使用地图
        usingMaps = saveMaps;
        //初始化寻路地图
        aStart.InitMap();
    }
    #endregion


    #region 数据保存
    /// <summary>
    /// SetData runs first, and the following lines then overwrite the stats with saved values; keys
    /// takes the saved dictionary itself, while items are re-added one by one after clearing.
    /// </summary>
    private void ReadSaveData()
    {
        var save = SaveManager.Instance().data;
        PlayerData playerData = PlayerControl.instance.playerData;
        FightData fightData = PlayerControl.instance.fightData;
        playerData.SetData(fightData);
        fightData.attack = save.attack;
        fightData.defence = save.defence;
        fightData.speed = save.speed;
        fightData.hp = save.hp;
        playerData.level = save.level;
        playerData.maxFloor = save.maxFloor;
        playerData.money1 = save.money1;
        playerData.money2 = save.money2;
        playerData.keys = save.itemDic;
        playerData.itemList.Clear();
        foreach (var item in save.itemIdList)
        {
            playerData.AddItem(item);
        }

        PlayerData.profe = save.profe;
        PlayerData.proString = save.proString;
    }

    private void Save()
    {
        SaveManager.Instance().Save();
    }
    #endregion
    /// <summary>
    /// Destroying each floor parent also removes its child grid objects, since Unity destroys
    /// children with their parent. maps and usingMaps are left as they are.
    /// </summary>
    private void Clear()
    {
        currentMaps.Clear();
        upStairs.Clear();
        downStairs.Clear();

        monsters.Clear();
        aStart = new AStartFind();

        foreach (var item in floorParent)
        {

            UnityEngine.Object.Destroy(item);

        }
        floorParent.Clear();

        mapGos.Clear();
    }

    /// <summary>
    /// 初始化--用于加载读取存档
    /// </summary>
    public void Read()
    {

        Clear();
        InitSaveMaps();

        EventManager.ExecuteEvent(EventType.AfterMapCreate);
    }
    #region 地图生成
    /// <summary>
    /// floorNumber starts at -1 and is raised at the top of the loop, so the first floor is 0 and
    /// indexes currentMaps, which must be empty on entry.
    /// </summary>
    public void CreatMap(List<int[,]> maps)
    {
        // The prefab is loaded once and cloned 169 times per floor.
        var go = GetMapItemGo();
        int floorNumber = -1;
        foreach (var floor in maps)
        {
            floorNumber++;
            GameObject mapParent = new GameObject("floor" + floorNumber);
            mapParent.SetActive(false);
            floorParent.Add(mapParent);
            GameObject[,] map = new GameObject[13, 13];
            mapGos.Add(map);
            currentMaps.Add(new IInteractive[13, 13]);
            for (int i = 0; i < 13; i++)
            {
                for (int j = 0; j < 13; j++)
                {
                    var grid = floor[i, j];

                    // Besides building the object, this registers stairs and monsters for the
                    // floor.
                    var inter = CreatIInter(grid, floorNumber, i, j);

                    currentMaps[floorNumber][i, j] = inter;
                    var pos = GetItemPosition(i, j);
                    var item = UnityEngine.Object.Instantiate(go);
                    if (inter != null)
                    {
                        inter.SetGo(item);
                    }
                    item.transform.position = pos;
                    item.transform.SetParent(mapParent.transform);
                    // The sprite name follows the raw id, for example id 215 loads "MapGrid215".
                    item.GetComponent<SpriteRenderer>().sprite = GetSprite(grid);

                    map[i, j] = item;
                }
            }

        }

    }
    /// <summary>
    /// 获取地图格子交互内容
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="floor"></param>
    /// <returns></returns>
    public IInteractive GetGrid(int x, int y, int floor)
    {
        // Only an out-of-range x or y is caught and yields null; a bad floor index makes the list
        // throw ArgumentOutOfRangeException, which is not caught here.
        IInteractive inter = null;
        try
        {
            inter = currentMaps[floor][x, y];
        }
        catch (IndexOutOfRangeException)
        {

            return null;
        }
        return inter;
    }
    /// <summary>
    /// 判断路
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public bool IsRoad(int x, int y, int floor)
    {
        // Reads usingMaps, so a cell cleared by RemoveGrid counts as road.
        return usingMaps[floor][x, y] == 0;
    }
    /// <summary>
    /// 判断墙
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public bool IsWall(int x, int y, int floor)
    {
        // Ids 3 through 9 inclusive count as wall.
        return usingMaps[floor][x, y] >= 3 && usingMaps[floor][x, y] <= 9;
    }

    /// <summary>
    /// 楼层切换
    /// </summary>
    /// <param name="stairsId">1 下楼梯--下下楼  2上楼--上上楼</param>
    public void ChangeFloor(int stairsId, int currentFloor)
    {
        AudioManager.instance.PlayEffect(ConstConfig.ChangeFloorMusic);
        floorParent[currentFloor].SetActive(false);
        if (stairsId == 1)
        {

            currentFloor++;
            floorParent[currentFloor].SetActive(true);
            PlayerControl.instance.Move(downStairs[currentFloor].x, downStairs[currentFloor].y);
        }
        else if (stairsId == 2)
        {

            currentFloor--;
            floorParent[currentFloor].SetActive(true);
            PlayerControl.instance.Move(upStairs[currentFloor].x, upStairs[currentFloor].y);
        }
        else
        {
            Debug.Log("切换楼层id错误--" + stairsId);
        }

        // Written for every stairsId, including the logged invalid case, where currentFloor is
        // unchanged.
        PlayerControl.instance.currentFloor = currentFloor;
    }
    /// <summary>
    /// 楼层切换 直接 传入所到达的楼层
    /// </summary>
    /// <param name="targetFloor"></param>
    public void ChangeFloor(int targetFloor)
    {
        AudioManager.instance.PlayEffect(ConstConfig.ChangeFloorMusic);
        floorParent[PlayerControl.instance.currentFloor].SetActive(false);
        int x, y;
        if (downStairs.ContainsKey(targetFloor))
        {
            x = downStairs[targetFloor].x;
            y = downStairs[targetFloor].y;
        }
        else
        {
            x = upStairs[targetFloor].x;
            y = upStairs[targetFloor].y;
        }
        //改变位置
        PlayerControl.instance.Move(x, y);
        //改变楼层
        PlayerControl.instance.currentFloor = targetFloor;
        floorParent[PlayerControl.instance.currentFloor].SetActive(true);
    }
    private Sprite GetSprite(int id)
    {
        return ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, "MapGrid" + id);
    }
    private GameObject GetMapItemGo()
    {
        return ResourceManager.LoadAsset<GameObject>("Prefabs/", "MapGrid");
    }

    /// <summary>
    /// Column j moves right and row i moves down; for example i=2, j=3 gives (-1.5, 5).
    /// </summary>
    private Vector2 GetItemPosition(int i, int j)
    {
        var pos = new Vector2(point.x + j * gridInterval, point.y - i * gridInterval);
        return pos;
    }
    /// <summary>
    /// 调整地图背景位置
    /// </summary>
    public void InitMapBgPosition()
    {
        var bg = GameObject.Find("mapBg");
        var pos = point;
        // 13 / 2 is integer division, giving 6, so the background centres on cell [6,6] at (0, 3,
        // 0).
        pos.x += gridInterval * (13 / 2);
        pos.y -= gridInterval * (13 / 2);
        bg.transform.position = pos;
    }



    /// <summary>
    /// Id ranges: 20–99 become items through reflection; 100–199 become monsters; 200–299 become
    /// MapKey for 210–219 and items otherwise; 10–19 become doors, with 13 getting its own class; 1
    /// and 2 become stairs. Any other id, including 0 and the wall ids, gives null.
    /// </summary>
    private IInteractive CreatIInter(int id, int floorNumber, int x, int y)
    {
        IInteractive inter = null;
        if (id >= 20 && id <= 99)
        {
            inter = CreatMapItem(id);
        }
        else if (id >= 100 && id <= 199)
        {
            inter = new Monster();
            if (!monsters.ContainsKey(floorNumber))
                monsters.Add(floorNumber, new List<Monster>());
            monsters[floorNumber].Add(inter as Monster);
        }
        else if (id >= 200 && id <= 299)
        {
            if (id >= 210 && id <= 219)
            {
                inter = new MapKey();
            }
            else
                inter = CreatMapItem(id);
        }

        else if (id >= 10 && id <= 19)
        {
            if (id != 13)
            {
                inter = new MapDoor();
            }
            else
            {
                inter = new MapDoor13();
            }
        }
        else if (id == 1)
        {
            inter = new Stairs();
            var st = inter as Stairs;
            upStairs.Add(floorNumber, st);
        }

        else if (id == 2)
        {
            inter = new Stairs();
            var st = inter as Stairs;
            if (downStairs.ContainsKey(floorNumber))
            {
                // The duplicate is logged, and the Add below then throws ArgumentException.
                Debug.LogError("该楼层已存在 下楼--" + floorNumber);
            }
            downStairs.Add(floorNumber, st);
        }
        // Coordinates and floor are set before Init, so Init can already use them.
        if (inter != null)
        {
            inter.x = x;
            inter.y = y;
            inter.floorNumber = floorNumber;
            inter.Init(id);
        }

        return inter;

    }
    #endregion

    /// <summary>
    ///移除格子对象 只用于初始化 脚本
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="floor"></param>
    public void RemoveGrid(int x, int y, int floor)
    {
        currentMaps[floor][x, y] = null;
        usingMaps[floor][x, y] = 0;
        aStart.map[floor][x, y].isObstacle = false;
    }
    /// <summary>
    /// 移除墙壁 如果 该点为墙壁的话
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="floor"></param>
    public bool RemoveWall(int x, int y, int floor)
    {
        // Coordinates outside 0–12 return false before any array is indexed.
        if (x > 12 || x < 0 || y > 12 || y < 0)
        {
            return false;
        }
        else
        {
            if (IsWall(x, y, floor) == false)//传入地板则不动
            {
                return false;
            }
            else
            {
                // Only the SpriteRenderer is destroyed; the GameObject stays in mapGos.
                GameObject.Destroy(mapGos[floor][x, y].GetComponent<SpriteRenderer>());
                RemoveGrid(x, y, floor);
                return true;
            }


        }
    }
    /// <summary>
    /// Builds the type name from the id, for example 25 becomes "MapItem.Item25". An unknown name
    /// makes Type.GetType return null, so CreateInstance throws ArgumentNullException, which is
    /// caught.
    /// </summary>
    public static IInteractive CreatMapItem(int id)
    {
        IInteractive inter = null;
        try
        {
            inter = Activator.CreateInstance(Type.GetType("MapItem.Item" + id)) as IInteractive;
        }
        catch (ArgumentNullException)
        {
            Debug.Log("空id ==" + id);
        }

        // Also catches a created type that does not implement IInteractive, since as then yields
        // null.
        if (inter == null)
        {
            Debug.Log("创建了一个空的地图元素--" + id);
        }

        return inter;
    }
}
