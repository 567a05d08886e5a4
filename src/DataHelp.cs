/*
 * Random picking helpers over lists and dictionaries, all using UnityEngine.Random. The dictionary
 * versions copy the values or keys into a list and hand it to the list-based draw, which picks
 * without repeats.
 */
using System.Collections.Generic;

/// <summary>
/// 数据辅助类
/// </summary>
public class DataHelp
{
    public static T GetRandom<T>(List<T> list)
    {
        // Range with int bounds excludes the upper bound, so index stays within 0 to Count-1.
        int index = UnityEngine.Random.Range(0, list.Count);
        return list[index];
    }

    /// <summary>
    /// 获取list中随机几个
    /// </summary>
    public static T[] GetRandom<T>(List<T> list, int count)
    {
        T[] result;
        if (count < list.Count)
        {
            result = new T[count];
            // Drawing from a copy leaves the caller's list untouched, and removing each drawn item
            // prevents repeats: 5 items with count 2 draws from 5, then from 4.
            List<T> temp = new List<T>();
            foreach (T value in list)
            {
                temp.Add(value);
            }

            for (int i = 0; i < count; i++)
            {
                int index = UnityEngine.Random.Range(0, temp.Count);
                result[i] = temp[index];
                temp.RemoveAt(index);
            }
        }
        else
        {
            // 数据不够，全部返回
            result = list.ToArray();
        }

        return result;
    }



    /// <summary>
    /// 获取字典中几个Value
    /// </summary>
    public static T[] GetRandomValueInDic<Key,T>(Dictionary<Key, T> dic, int count)
    {
        List<T> list = new List<T>(count);
        foreach(var value in dic)
        {
            list.Add(value.Value);
        }
        return GetRandom(list,count);
    }

    /// <summary>
    /// 获取字典中几个key
    /// </summary>
    public static Key[] GetRandomKeyInDic<Key, T>(Dictionary<Key, T> dic, int count)
    {
        List<Key> list = new List<Key>(count);
        foreach (var value in dic)
        {
            list.Add(value.Key);
        }
        return GetRandom(list, count);
    }

}
