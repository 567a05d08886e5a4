/*
 * Pickup that, after Item's pickup steps, is passed to playerData.AddItem.
 */
using System;

/// <summary>
/// 持久性道具
/// </summary>
[Serializable]
public abstract class PermanentItem : Item
{
    public override void BeInteractive()
    {
        base.BeInteractive();
        PlayerControl.instance.playerData.AddItem(this);
    }
}
