/*
 * A serializable record of player stats, keys, items, maps and position, which SaveManager writes
 * to disk and reads back.
 */
using System.Collections.Generic;
using DataClass;

[System.Serializable]
public class SaveData
{
    public List<int[,]> mapIds;
    public int attack;
    public int defence;
    public int speed;
    public int hp;
    public int level;
    public int money1;
    public int money2;
    /// <summary>
    /// Key counts by key id, taken directly from playerData.keys.
    /// </summary>
    public Dictionary<int, int> itemDic;
    public int maxFloor;
    /// <summary>
    /// Stores only the item ids, in itemList order.
    /// </summary>
    public List<int> itemIdList;
    public int[] profe;
    public string proString;

    public int price23;
    public int price24;

    public int currentFloor;
    public int currentX;
    public int currentY;


}
