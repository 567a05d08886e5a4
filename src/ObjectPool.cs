using System.Collections.Generic;
using System;

/// <summary>
/// 对象池
/// </summary>
public class ObjectPool<T> where T :class,new()
{
    public static Dictionary<string, List<T>> goMap = new Dictionary<string, List<T>>();

    private Action<T> OnGet;
    private Action<T> OnSave;

    public Stack<T> pool = new Stack<T>();

    public ObjectPool(Action<T> onGet = null, Action<T> onSave = null)
    {
        OnGet = onGet;
        OnSave = onSave;
    }

    public T GetObject()
    {
        T t = default;
        // The last saved object comes back first, unreset; an empty pool creates a new T.
        if (pool.Count > 0)
        {
            t = pool.Pop();
        }
        else
        {
            t = new T();
        }
        return t;
    }

    public void SaveOject(T ob)
    {
        // An object saved twice is handed out twice.
        pool.Push(ob);
    }

    public void Clear()
    {
        pool.Clear();
    }
}
