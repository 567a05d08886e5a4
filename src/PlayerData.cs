/*
 * Holds the player's saved progress: the highest floor, the two money counters, level, items and
 * key counts. When money2 crosses a level threshold, it raises the stats in the linked FightData.
 * One of the three Be methods sets the static profe array and proString when a profession is
 * chosen, and every instance shares them. SetData must link a FightData before LevelUp runs. Each
 * change is pushed to WndPlayerData.
 */
using System.Collections.Generic;
using UnityEngine;
using DataClass;
/// <summary>
/// 玩家数据，保存时使用
/// </summary>
public class PlayerData
{
    #region 钥匙操作相关
    /// <summary>
    /// 职业升级加成：血量，攻击力，防御力，速度
    /// </summary>
    public static int[] profe;
    public int maxFloor;
    public int money1;
    public int money2;
    /// <summary>
    ///选择职业对应的字符  
    /// </summary>
    public static string proString { get; set; }
    /// <summary>
    /// 玩家等级
    /// </summary>
    public int level { get; set; }
    /// <summary>
    /// The same FightData object the player fights with; LevelUp writes into it directly.
    /// </summary>
    private FightData data;
    public void SetData(FightData data)
    {
        this.data = data;
    }
    /// <summary>
    /// 装在玩家身上的物品
    /// </summary>
    public List<Item> itemList = new List<Item>();
    public Dictionary<int, int> keys;

    public PlayerData()
    {
        Init();
    }
    void Init()
    {
        money2 = 0;
        level = 1;
        keys = new Dictionary<int, int>();
    }
    /// <summary>
    /// 增加经验
    /// </summary>
    /// <param name="value"></param>
    public void AddExe(int value)
    {
        // money2 is never reduced, so the check compares the running total with the target for the
        // current level. One call gives at most one level, even if it passes several targets.
        money2 += value;
        ViewManager.Get<WndPlayerData>().UpdateMoney2View();
        if (IsLevelUp())
        {
            LevelUp();
        }
    }
    /// <summary>
    /// 升级加点小特效->控制移动一定的值就行了
    /// </summary>
    public void LevelUp()
    {
        AudioManager.instance.PlayEffect(ConstConfig.LevelUpMusic);
        // Gains use the level before it is incremented, except speed, which rises by a flat
        // amount. For example, a 剑士 (400, 4, 2, 1) at level 1 gains 400 hp, 4 attack, 2 defence
        // and 1 speed, then becomes level 2.
        this.data.hp += level * profe[0];
        this.data.attack += level * profe[1];
        this.data.defence += level * profe[2];
        this.data.speed += profe[3];
        this.level++;
        ViewManager.Get<WndPlayerData>().OnLevelUp();
        ViewManager.Get<WndPlayerData>().UpdateMoney2View();
        PlayerControl.instance.OnLevelUp();

    }
    /// <summary>
    /// 获取某种钥匙的个数
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public int GetKeyNumber(int id)
    {
        return keys[id];
    }
    /// <summary>
    /// 添加钥匙
    /// </summary>
    /// <param name="id"></param>
    public void AddKey(int id, int number = 1)
    {
        // The id must already be a key in the dictionary, because += reads the old count first.
        keys[id] += number;
        ViewManager.Get<WndPlayerData>().UpdateKeyView(id, keys[id]);
    }
    /// <summary>
    /// 判断有无钥匙
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool HasKey(int id)
    {
        if (!keys.ContainsKey(id))
        {
            Debug.Log("不存在的钥匙ID--" + id);
        }
        return keys[id] > 0;
    }
    /// <summary>
    /// 使用钥匙
    /// </summary>
    /// <param name="id"></param>
    public void ReduceKey(int id)
    {
        // The count is decremented only when it is above zero, so this method never takes it below
        // zero.
        if (HasKey(id))
        {
            keys[id]--;
            ViewManager.Get<WndPlayerData>().UpdateKeyView(id, keys[id]);
        }
        else
        {
            Debug.Log("没有钥匙 id——" + id);
        }
    }
    /// <summary>
    /// 可以升级
    /// </summary>
    /// <returns></returns>
    private bool IsLevelUp()
    {
        int target = GetTargetExe(level);
        return money2 >= target;
    }
    public static int GetTargetExe(int level)
    {
        // The threshold grows quadratically: level 1 needs 150, level 2 needs 300 and level 3
        // needs 500.
        return 25 * (level + 1) * (level + 2);
    }
    /// <summary>
    /// 给玩家添加物体
    /// </summary>
    /// <param name="id"></param>
    public void AddItem(int id)
    {
        // The item is created through MapManager and initialised with the id. Unlike the overload
        // below, this adds no item view.
        IInteractive item = MapManager.CreatMapItem(id);
        item.Init(id);
        itemList.Add(item as Item);
    }
    /// <summary>
    /// 给玩家添加物体
    /// </summary>
    /// <param name="item"></param>
    public void AddItem(Item item)
    {
        itemList.Add(item);
        ViewManager.Get<WndPlayerData>().AddNewItemView(item);
    }
    public void SetMoney1(int value)
    {
        this.money1 += value;
        ViewManager.Get<WndPlayerData>().UpdateMoney1View();
    }
    public int GetMoney1()
    {
        return money1;
    }
    public int GetMoney2()
    {
        return money2;
    }
    #endregion
    #region 职业选择
    public static void Be剑士()
    {
        profe = new int[] { 400, 4, 2, 1 };
        proString = "剑士";
    }
    public static void Be骑士()
    {
        profe = new int[] { 450, 2, 4, 1 };
        proString = "骑士";
    }
    public static void Be游侠()
    {
        profe = new int[] { 300, 3, 2, 2 };
        proString = "游侠";
    }
    #endregion
}
