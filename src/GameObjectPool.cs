using System;
using UnityEngine;

/// <summary>
/// 游戏物体对象池，池空时复制模板
/// </summary>
public class GameObjectPool : ObjectPool<GameObject>
{
    private GameObject prefab;
    private Action<GameObject> onInst;

    public GameObjectPool(GameObject prefab, Action<GameObject> onGet, Action<GameObject> onSave) : base(onGet, onSave)
    {
        this.prefab = prefab;
    }

    public void SetOnInst(Action<GameObject> onInst)
    {
        this.onInst = onInst;
    }

    public new GameObject GetObject()
    {
        if (pool.Count > 0)
        {
            return base.GetObject();
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        onInst?.Invoke(go);
        OnGet?.Invoke(go);
        return go;
    }
}
