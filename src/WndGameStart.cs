/*
 * Start menu. Start opens the profession list; each profession sets PlayerData's static bonuses
 * and name, then types out an opening story. Clicking the story starts a new game. Load hides the
 * menu only when Main.LoadGame returns true, and exit quits the application.
 */
using DataClass;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class WndGameStart : ViewBase
{
    Tweener plotTween;

    public override void OnShow()
    {
        base.OnShow();
        AudioManager.instance.PlayBGM(ConstConfig.GameStartBgm);
    }

    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        AddUIButton("list/start", OnClickStart);
        AddUIButton("list/load", OnClickLoad);
        AddUIButton("list/exit", OnClickExit);
        // 玩家职业选择
        AddUIButton("profeList/剑士", (g) =>
        {
            PlayerData.Be剑士();
            AfterChoseProf();
        });
        AddUIButton("profeList/骑士", (g) =>
        {
            PlayerData.Be骑士();
            AfterChoseProf();
        });
        AddUIButton("profeList/游侠", (g) =>
        {
            PlayerData.Be游侠();
            AfterChoseProf();
        });
        UIUtil.SetUIOnClick(childGoDic["plot"].gameObject, OnClickPlot);
        UIUtil.SetUIOnClick(childGoDic["return"].gameObject, OnClickBackStart);
    }

    private void OnClickStart(GameObject go)
    {
        GetGameObject("profeList").SetActive(true);
    }
    private void OnClickBackStart(GameObject go)
    {
        GetGameObject("profeList").SetActive(false);
    }
    void AfterChoseProf()
    {
        // 播放一段开场剧情
        ShowPlot();
    }
    private void OnClickLoad(GameObject go)
    {
        if (Main.LoadGame())
            SetVisible(false);
    }
    private void OnClickExit(GameObject go)
    {
        Application.Quit();
    }

    void ShowPlot()
    {
        GameObject plot = childGoDic["plot"].gameObject;
        plot.SetActive(true);
        Text text = plot.transform.Find("Text").GetComponent<Text>();
        // The story is whatever text the scene holds. It is cleared and typed back at a linear
        // pace over 20 seconds.
        string str = text.text;
        text.text = "";
        plotTween = text.DOText(str, 20).SetEase(Ease.Linear);
    }
    bool isCnaBeClick = true;
    /// <summary>
    /// 点击剧情后开始新游戏
    /// </summary>
    /// <param name="ob"></param>
    void OnClickPlot(object ob)
    {
        // isCnaBeClick drops repeat clicks during the delay; the timer callback sets it back
        // afterwards.
        if (!isCnaBeClick)    
            return;
        GameObject go = childGoDic["plot"].gameObject;
        // Completing the tween fills in the full story at once. That also leaves the full text in
        // place for the next ShowPlot to read.
        plotTween.Complete();
        isCnaBeClick = false;
        // After the timer's delay of 1, the new game starts before the menu, list and story are
        // hidden, and the tip names the chosen profession.
        TimeManager.RegistOneTime((id)=> { 
            Main.StartNewGame();
            ViewManager.Get<WndTips>().ShowTips("你选择的职业是-【" + PlayerData.proString + "】");
            GetGameObject("profeList").SetActive(false);
            SetVisible(false);
            go.SetActive(false);
            isCnaBeClick = true;
        }, 1);
    }

}
