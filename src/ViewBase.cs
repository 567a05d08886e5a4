/*
 * Base for windows that register with ViewManager when constructed and load their prefab, named
 * after the subclass, on the first SetVisible(true). Subclasses pick their layer in Init, which
 * the constructor runs before any load. Showing moves the window to the front of its layer and
 * calls OnShow; hiding calls OnHide.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口基类，第一次显示时加载预制体
/// </summary>
public class ViewBase
{
    public GameLayer layer;
    public RectTransform rect;
    /// <summary>
    /// 所有子物体，按名字
    /// </summary>
    public Dictionary<string, Transform> childGoDic = new Dictionary<string, Transform>();

    public bool isActive
    {
        get { return rect != null && rect.gameObject.activeSelf; }
    }

    public ViewBase()
    {
        ViewManager.Regist(this);
        Init();
    }

    public virtual void Init()
    {
    }

    public virtual void OnFirstOpen()
    {
    }

    public virtual void OnShow()
    {
    }

    public virtual void OnHide()
    {
    }

    public virtual void SetVisible(bool value)
    {
        if (value && rect == null)
        {
            Load();
        }
        // Calls that ask for the current state return here, so OnShow and OnHide run only on real
        // changes; hiding a window that was never loaded does nothing.
        if (rect == null || isActive == value)
        {
            return;
        }
        rect.gameObject.SetActive(value);
        if (value)
        {
            rect.SetAsLastSibling();
            OnShow();
        }
        else
        {
            OnHide();
        }
    }

    private void Load()
    {
        string name = GetType().Name;
        GameObject go = Object.Instantiate(Resources.Load<GameObject>(ConstConfig.WndPath + name), ViewManager.GetLayer(layer));
        go.name = name;
        // Starting inactive means SetVisible sees a change right after loading, so the first show
        // activates the window and runs OnShow.
        go.SetActive(false);
        rect = go.GetComponent<RectTransform>();
        foreach (var child in go.GetComponentsInChildren<Transform>())
        {
            // Where names repeat, the first one found is kept; the root itself is skipped.
            if (child != rect && !childGoDic.ContainsKey(child.name))
            {
                childGoDic.Add(child.name, child);
            }
        }
        OnFirstOpen();
    }

    public T GetChild<T>(string name)
    {
        return childGoDic[name].GetComponent<T>();
    }

    public GameObject GetGameObject(string path)
    {
        return rect.Find(path).gameObject;
    }

    public void AddUIButton(string path, System.Action<GameObject> onClick)
    {
        UIUtil.SetUIOnClick(GetGameObject(path), onClick);
    }

    public void OnClickCloseBtn(object ob)
    {
        SetVisible(false);
    }
}
