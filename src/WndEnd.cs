/*
 * Ending screen. ShowEnd types out the text cached on first open over 8 seconds, then slides the
 * mask down by its own height over another 8 seconds. Clicks are ignored until the mask finishes;
 * after that, a click returns to the start screen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class WndEnd : ViewBase
{
    string content;
    Vector3 maskPosition;

    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }

    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        UIUtil.SetUIOnClick(rect.gameObject, OnEnd);
        maskPosition = childGoDic["mask"].transform.position;
        // The text in the scene becomes the content that is cleared and retyped each time the
        // ending is shown.
        content = GetChild<Text>("text").text;
    }

    public void ShowEnd()
    {
        SetVisible(true);
        AudioManager.instance.PlayBGM(ConstConfig.GameEndBgm);
        ShowText();
    }
    void ShowText()
    {
        Text text = GetChild<Text>("text");
        text.text = "";
        text.DOText(content, 8).OnComplete(ShowPicture);
    }
    void ShowPicture()
    {
        RectTransform rect = childGoDic["mask"].GetComponent<RectTransform>();
        rect.DOAnchorPosY(rect.anchoredPosition.y - rect.rect.height, 8).OnComplete(()=> { isEnd = true; });
    }

    bool isEnd;
    void OnEnd(object ob)
    {
        if (isEnd)
        {
            SetVisible(false);
            ViewManager.Get<WndGameStart>().SetVisible(true);
            ViewManager.Get<WndInput>().SetVisible(false);
            ViewManager.Get<WndPlayerData>().SetVisible(false);
            isEnd = false;
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        // Restores the mask's start position so the next ending begins covered again.
        childGoDic["mask"].transform.position = maskPosition;
    }

}
