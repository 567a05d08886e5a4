/*
 * Builds the on-screen controls: four direction buttons that move the player once on press and
 * repeat while held, plus a settings panel with save, load, exit and sound buttons. Each direction
 * has its own timer, reset on press and after each repeated move.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class WndInput : ViewBase
{
    /// <summary>
    /// The number of seconds a direction must be held between repeated moves.
    /// </summary>
    private float interval = 0.2f;
    private float upTime;
    private float downTime;
    private float leftTime;
    private float rightTime;
    public override void Init()
    {
        base.Init();
        layer = GameLayer.UI;
    }
    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        // The before-down action gives an immediate step and zeroes the timer, so the first repeat
        // comes a full interval after the press.
        UIUtil.SetUIOnDown(childGoDic["up"].gameObject, OnClickUp).SetBeforeOnDown(() => {
            PlayerControl.instance.MoveUp();
            upTime = 0;
        });
  
        UIUtil.SetUIOnDown(childGoDic["down"].gameObject, OnClickDown).SetBeforeOnDown(() =>
        {
            PlayerControl.instance.MoveDown();
            downTime = 0;
        });
        UIUtil.SetUIOnDown(childGoDic["left"].gameObject, OnClickLeft).SetBeforeOnDown(()=> {
           
            PlayerControl.instance.MoveLeft();
            leftTime = 0;
        });
        UIUtil.SetUIOnDown(childGoDic["right"].gameObject, OnClickRight).SetBeforeOnDown(()=> {
          
            PlayerControl.instance.MoveRight();
           
            rightTime = 0;
        });

        UIUtil.SetUIOnClick(childGoDic["setBtn"].gameObject, OnClickSetBtn);
        UIUtil.SetUIOnClick(childGoDic["closeBtn"].gameObject, CloseSetPlane);
        UIUtil.SetUIOnClick(childGoDic["saveBtn"].gameObject, OnClickSave);
        UIUtil.SetUIOnClick(childGoDic["loadBtn"].gameObject, OnClickLoad);
        UIUtil.SetUIOnClick(childGoDic["exitBtn"].gameObject, OnClickExit);
        UIUtil.SetUIOnClick(childGoDic["soundBtn"].gameObject, DealSound);
    }

    /// <summary>
    /// Adds the frame time on each call and steps again once 0.2 s has built up. If this is called
    /// once per frame at 60 fps, that is about every 12th call.
    /// </summary>
    private void OnClickUp(object go)
    {
        PlayerControl.instance.MoveActionClear();
        upTime += Time.deltaTime;
        if (upTime >= interval)
        {
            PlayerControl.instance.MoveUp();
            upTime = 0;
        }
    }

    private void OnClickDown(object go)
    {
        PlayerControl.instance.MoveActionClear();
        downTime += Time.deltaTime;
        if (downTime >= interval)
        {
            PlayerControl.instance.MoveDown();
            downTime = 0;
        }

    }

    private void OnClickLeft(object go)
    {
        PlayerControl.instance.MoveActionClear();
        leftTime += Time.deltaTime;
        if (leftTime >= interval)
        {
            PlayerControl.instance.MoveLeft();
            leftTime = 0;
        }

    }

    private void OnClickRight(object go)
    {
        PlayerControl.instance.MoveActionClear();
        rightTime += Time.deltaTime;
        if (rightTime >= interval)
        {
            PlayerControl.instance.MoveRight();
            rightTime = 0;
        }

    }

    private void OnClickSetBtn(object go)
    {

        childGoDic["setPlane"].gameObject.SetActive(true);

    }
    /// <summary>
    /// Takes an object to match the click callback. OnClickExit calls it with null.
    /// </summary>
    private void CloseSetPlane(object go)
    {
        childGoDic["setPlane"].gameObject.SetActive(false);
    }
    private void OnClickSave(object go)
    {
        SaveManager.Instance().Save();
        ViewManager.Get<WndTips>().ShowTips("存档成功");
    }
    private void OnClickLoad(object go)
    {
        Main.LoadGame();
    }

    /// <summary>
    /// Returns to the start window. It hides the input and player data views and closes the
    /// settings panel, so the panel starts closed next time.
    /// </summary>
    private void OnClickExit(object go)
    {
        SetVisible(false);
        CloseSetPlane(null);
        ViewManager.Get<WndGameStart>().SetVisible(true);
        ViewManager.Get<WndInput>().SetVisible(false);
        ViewManager.Get<WndPlayerData>().SetVisible(false);
    }

    private void DealSound(object o)
    {
        AudioManager.instance.DealSound();
    }
}
