/*
 * Keeps one view per concrete type and one layer transform per GameLayer, each created as a new
 * child of the scene's Canvas in enum order, so later layers draw over earlier ones. Init clears
 * both tables, so it must run before views are constructed or loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口管理，窗口创建时注册，按层放在Canvas下
/// </summary>
public class ViewManager
{
    private static Dictionary<Type, ViewBase> views = new Dictionary<Type, ViewBase>();
    private static Dictionary<GameLayer, Transform> layers = new Dictionary<GameLayer, Transform>();

    public static void Init()
    {
        views.Clear();
        layers.Clear();
        Transform canvas = GameObject.Find("Canvas").transform;
        foreach (GameLayer layer in Enum.GetValues(typeof(GameLayer)))
        {
            GameObject go = new GameObject(layer.ToString());
            go.AddComponent<RectTransform>();
            go.transform.SetParent(canvas, false);
            layers.Add(layer, go.transform);
        }
    }

    public static void Regist(ViewBase view)
    {
        // Keyed by runtime type, so a second instance of a view class replaces the first.
        views[view.GetType()] = view;
    }

    public static T Get<T>() where T : ViewBase
    {
        return views[typeof(T)] as T;
    }

    public static Transform GetLayer(GameLayer layer)
    {
        return layers[layer];
    }
}
