using UnityEngine;

/// <summary>
/// 列表中的单元，Init绑定游戏物体，SetInfo给数据并刷新
/// </summary>
public abstract class ICustomGridItem<T>
{
    protected T info;

    public virtual void Init(GameObject go)
    {
    }

    public void SetInfo(T info)
    {
        this.info = info;
        UpdateView();
    }

    public virtual void UpdateView()
    {
    }
}
