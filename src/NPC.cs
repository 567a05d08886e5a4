/*
 * NPC whose interaction only writes a debug log message.
 */
using UnityEngine;

/// <summary>
/// NPC类,可交互物体
/// </summary>
public class NPC : IInteractive
{
    public override void BeInteractive()
    {
        Debug.Log("触发了NPC");
    }
}
