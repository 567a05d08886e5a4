using System;
using System.Collections.Generic;

public enum EventType
{
    Update,
    AfterMapCreate,
    FightStart,
    FightEnd
}

/// <summary>
/// 事件管理器
/// </summary>
public class EventManager
{
    private static Dictionary<EventType, List<Action<object>>> events = new Dictionary<EventType, List<Action<object>>>();

    public static void RegistEvent(EventType type, Action<object> action)
    {
        if (!events.ContainsKey(type))
        {
            events.Add(type, new List<Action<object>>());
        }
        events[type].Add(action);
    }

    public static void UnRegistEvent(EventType type, Action<object> action)
    {
        if (events.ContainsKey(type))
        {
            events[type].Remove(action);
        }
    }

    /// <summary>
    /// 执行事件，执行中被移除的处理不再执行，执行中加入的下次执行
    /// </summary>
    public static void ExecuteEvent(EventType type, object ob = null)
    {
        if (!events.ContainsKey(type))
        {
            return;
        }
        List<Action<object>> list = events[type];
        foreach (var action in list.ToArray())
        {
            if (list.Contains(action))
            {
                action(ob);
            }
        }
    }

    public static bool HasEvent(EventType type)
    {
        return events.ContainsKey(type) && events[type].Count > 0;
    }

    public static void DeleteEvent(EventType type)
    {
        events.Remove(type);
    }
}
