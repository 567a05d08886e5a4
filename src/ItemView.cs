/*
 * Base class for one list cell: a subclass binds it to a GameObject through Init, and SetInfo
 * stores the data and then redraws it.
 */
using UnityEngine;

/// <summary>
/// 列表中的单个单元的逻辑，抽象出公用处理，以便很方便地在列表中添加数据
/// </summary>
public abstract class ItemView<T>
{
    protected T info;
    public int index;

    public abstract void Init(GameObject go, int index);


    public virtual void SetInfo(T info)
    {
        this.info = info;
        // UpdateView runs only after the new info is stored, so overrides see the new value.
        UpdateView();
    }

    //怪物列表中，给单元Item赋值的时候执行，实例化的时候执行一次，每次数据更新的时候也会执行
    public abstract void UpdateView();
}
