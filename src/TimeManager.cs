using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 计时器管理，Main每帧调用Update
/// </summary>
public class TimeManager
{
    class TimeData
    {
        public int id;
        public Action<int> callback;
        public float nextTime;
        public float interval;
        public int count;
    }

    private static List<TimeData> timers = new List<TimeData>();
    private static int lastId;
    private static float currentTime;

    /// <summary>
    /// 延迟delay后，每隔interval执行一次，共执行count次
    /// </summary>
    public static int Regist(Action<int> callback, float delay, float interval, int count)
    {
        return Add(callback, delay + interval, interval, count);
    }

    /// <summary>
    /// 延迟delay后执行一次
    /// </summary>
    public static int RegistOneTime(Action<int> callback, float delay)
    {
        return Add(callback, delay, 0, 1);
    }

    private static int Add(Action<int> callback, float firstDelay, float interval, int count)
    {
        lastId++;
        if (count > 0)
        {
            timers.Add(new TimeData { id = lastId, callback = callback, nextTime = currentTime + firstDelay, interval = interval, count = count });
        }
        return lastId;
    }

    public static bool HasTimeIdRun(int id)
    {
        return timers.Exists(t => t.id == id);
    }

    public static void Remove(int id)
    {
        timers.RemoveAll(t => t.id == id);
    }

    public static void Update()
    {
        currentTime += Time.deltaTime;
        foreach (var timer in timers.ToArray())
        {
            // 回调中被移除的计时器不再执行
            if (!timers.Contains(timer) || currentTime < timer.nextTime - 0.0001f)
            {
                continue;
            }
            timer.count--;
            timer.nextTime += timer.interval;
            if (timer.count <= 0)
            {
                timers.Remove(timer);
            }
            timer.callback(timer.id);
        }
    }
}
