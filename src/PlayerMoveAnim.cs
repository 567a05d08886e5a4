/*
 * Cycles the player sprite through three walk frames for the current facing, using the frames Init
 * loads from PlayerAnim/. PlayerControl sets moveString through its direct setter and calls Update
 * every frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerMoveAnim
{
    Dictionary<string, Sprite[]> animSprite = new Dictionary<string, Sprite[]>();
    private SpriteRenderer renderer;
    public string moveString;
    private int index;
    private float maxTime = 0.2f;
    private float currentTime;

    public void Init(SpriteRenderer renderer)
    {
        this.renderer = renderer;
        string path = "PlayerAnim/";
        animSprite.Add("Up", new Sprite[]{ResourceManager.LoadAsset<Sprite>(path,"playerUp1"),
            ResourceManager.LoadAsset<Sprite>(path,"playerUp2"),ResourceManager.LoadAsset<Sprite>(path,"playerUp3")});
        animSprite.Add("Down",new Sprite[] { ResourceManager.LoadAsset<Sprite>(path,"playerDown1"),
            ResourceManager.LoadAsset<Sprite>(path,"playerDown2"),ResourceManager.LoadAsset<Sprite>(path,"playerDown3")});
        animSprite.Add("Left", new Sprite[] { ResourceManager.LoadAsset<Sprite>(path,"playerLeft1"),
            ResourceManager.LoadAsset<Sprite>(path,"playerLeft2"),ResourceManager.LoadAsset<Sprite>(path,"playerLeft3")});
        animSprite.Add("Right", new Sprite[] { ResourceManager.LoadAsset<Sprite>(path,"playerRight1"),
            ResourceManager.LoadAsset<Sprite>(path,"playerRight2"),ResourceManager.LoadAsset<Sprite>(path,"playerRight3")});
    }
    public void Update()
    {
        // Nothing is drawn until a facing is set, and moveString must be one of the four keys
        // added in Init.
        if (moveString == null) return;
        currentTime += Time.deltaTime;
        // The frame advances once 0.2 seconds have built up, and index wraps 0, 1, 2, 0. The timer
        // then resets to zero, dropping any leftover time.
        if (currentTime >= maxTime)
        {
            renderer.sprite = animSprite[moveString][index];
            index++;
            index %= 3;
            currentTime = 0;
        }
    }
}
