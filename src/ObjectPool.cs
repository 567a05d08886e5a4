using System.Collections.Generic;
using System;

/// <summary>
/// 对象池
/// </summary>
public class ObjectPool<T> where T :class,new()
{
    public static Dictionary<string, List<T>> goMap = new Dictionary<string, List<T>>();

    protected Action<T> OnGet;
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
        // The last saved object comes back first; an empty pool creates a new T. Either is handed
        // to OnGet.
        if (pool.Count > 0)
        {
            t = pool.Pop();
        }
        else
        {
            t = new T();
        }
        OnGet?.Invoke(t);
        return t;
    }

    public void SaveOject(T ob)
    {
        // An object saved twice is handed out twice.
        OnSave?.Invoke(ob);
        pool.Push(ob);
    }

    public void Clear()
    {
        pool.Clear();
    }
}
