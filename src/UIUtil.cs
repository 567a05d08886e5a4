/*
 * Binds UI callbacks by getting the object's listener component and adding one only when none is
 * there. Repeated calls therefore reuse a single listener per object and hand it the new callback.
 */
using System;
using UnityEngine;

/// <summary>
/// UI事件绑定
/// </summary>
public class UIUtil
{
    /// <summary>
    /// 点击事件，再次绑定会替换之前的
    /// </summary>
    public static void SetUIOnClick(GameObject go, Action<GameObject> onClick)
    {
        UIListener listener = go.GetComponent<UIListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIListener>();
        }
        // The listener holds only one callback, so this replaces any earlier click handler rather
        // than adding to it.
        listener.SetOnClick(onClick);
    }

    /// <summary>
    /// 按下事件，按住时每帧执行
    /// </summary>
    public static UIListener2 SetUIOnDown(GameObject go, Action<object> onDown)
    {
        UIListener2 listener = go.GetComponent<UIListener2>();
        if (listener == null)
        {
            listener = go.AddComponent<UIListener2>();
        }
        listener.SetOnDown(onDown);
        return listener;
    }
}
