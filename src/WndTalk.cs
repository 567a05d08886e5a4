/*
 * Dialogue window on the tips layer that alternates lines between the NPC text at even indexes and
 * the player text at odd indexes. Each click on its panel advances one line, and once the lines
 * run out the window closes and raises OnEndTalk.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndTalk : ViewBase
{
    Text[] contents = new Text[2];
    public event System.Action OnEndTalk;
    int currentIndex;
    List<string> contentData;

    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }
    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        contents[0] = this.GetChild<Text>("npcText");
        contents[1] = this.GetChild<Text>("playerText");
        UIUtil.SetUIOnClick(rect.gameObject, OnClickPlane);
    }
    public void ShowTalkContent(List<string> content)
    {
        contentData = content;

        SetVisible(true);
        currentIndex = 1;
        contents[0].text = contentData[0];
        contents[1].text = "··········";
    }
    void OnClickPlane(object ob)
    {
        if (currentIndex >= contentData.Count)
        {
            SetVisible(false);
            OnEndTalk?.Invoke();
            return;
        }
        int v = currentIndex % 2;
        contents[v].text = contentData[currentIndex];
        currentIndex++;
    }

    public void UpdatePlayerPic(Sprite s)
    {
        this.GetChild<Image>("playerRole").sprite = s;
    }
    public void UpdateNpcPic(Sprite s)
    {
        this.GetChild<Image>("npcRole").sprite = s;
    }
}
