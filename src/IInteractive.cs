/*
 * Base for interactable map objects, holding the GameObject, id, grid cell and floor. The id is
 * set by the constructor or by Init, and subclasses implement BeInteractive.
 */
using System;
using UnityEngine;

/// <summary>
/// 可以交互的物体
/// </summary>
[Serializable]
public abstract class IInteractive
{
    public GameObject go;

    public int id { get; private set; }

    public int x;
    public int y;

    public int floorNumber;

    public IInteractive(int id)
    {
        this.id = id;
    }

    public IInteractive()
    {
    }

    public abstract void BeInteractive();

    public virtual void Init(int id)
    {
        this.id = id;
    }

    public virtual void SetGo(GameObject go)
    {
        this.go = go;
    }
}
