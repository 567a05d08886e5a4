/*
 * Base for pickups: interacting plays the pickup sound, removes the sprite and frees the map cell,
 * and subclasses define BeUse.
 */
using System;
using UnityEngine;

/// <summary>
/// 道具
/// </summary>
[Serializable]
public abstract class Item : IInteractive
{
    public override void BeInteractive()
    {
        AudioManager.instance.PlayEffect(ConstConfig.GetItemMusic);
        UnityEngine.Object.Destroy(go.GetComponent<SpriteRenderer>());
        MapManager.Instance().RemoveGrid(x, y, floorNumber);
    }

    public abstract void BeUse();
}
