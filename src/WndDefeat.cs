/*
 * Defeat screen. It fades in its background and, while shown, waits for a mouse release to return
 * to the start screen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class WndDefeat : ViewBase
{ 
    Image bg;

    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }

    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        bg = rect.GetComponent<Image>();
    }

    public override void OnShow()
    {
        base.OnShow();
        // Mouse polling is hooked to the Update event only while the screen is visible and is
        // unhooked in OnHide, so clicks are not read at other times.
        EventManager.RegistEvent(EventType.Update, OnClick);
        bg.DOFade(0.8f, 1); 
    }

    public override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegistEvent(EventType.Update, OnClick);
        bg.DOFade(0, 0.2f);
    }
    private void OnClick(object go)
    {
        if (Input.GetMouseButtonUp(0))
        {
            SetVisible(false);
            ViewManager.Get<WndGameStart>().SetVisible(true);
            ViewManager.Get<WndInput>().SetVisible(false);
            ViewManager.Get<WndPlayerData>().SetVisible(false);
        }
    }
}
