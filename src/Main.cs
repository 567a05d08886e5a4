/*
 * Game entry component: Awake creates each window after ViewManager.Init, Start shows the start
 * window, and Update runs the Update event, the timers and click-to-move every frame. StartNewGame
 * and LoadGame prepare the map and player data, then call InitGame to show the play windows and
 * the player's floor. FindPath turns a left-click into a grid cell, runs the path search and hands
 * the steps to PlayerControl.Move.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 应用程序开始的类
/// </summary>
public class Main : MonoBehaviour
{
    private void Awake()
    {
        ViewManager.Init();
        new WndInput();
        new WndFight();
        new WndPlayerData();
        new WndMonsterInfo();
        new WndChangeFloor();
        new WndGameStart();
        new WndShop();
        new WndTalk();
        new WndTips();
        new WndDefeat();
        new WndEnd();
    }

    void Start()
    {
        ViewManager.Get<WndGameStart>().SetVisible(true);
    }

    private void Update()
    {
        // Per-frame listeners such as the fight run before the timers advance.
        EventManager.ExecuteEvent(EventType.Update, null);
        TimeManager.Update();
        FindPath();
    }

    public static void StartNewGame()
    {
        MapManager.Instance().InitMaps();
        PlayerControl.instance.SetData();
        PlayerControl.instance.SetFirstPosition();
        InitGame();
    }
    /// <summary>
    /// 加载游戏
    /// </summary>
    public static bool LoadGame()
    {
        // A save counts only when the PlayerPrefs key Save equals 1.
        if (PlayerPrefs.GetInt("Save") != 1)
        {
            ViewManager.Get<WndTips>().ShowTips("当前无存档");
            return false;
        }
        MapManager.Instance().Read();
        PlayerControl.instance.ReadDataSetFirstPos();
        InitGame();
        Debug.Log("加载游戏完成");
        return true;
    }

    /// <summary>
    /// 初始结束后可操作玩家
    /// </summary>
    static void InitGame()
    {
        MapManager.Instance().InitMapBgPosition();
        ViewManager.Get<WndInput>().SetVisible(true);
        ViewManager.Get<WndPlayerData>().SetVisible(true);
        ViewManager.Get<WndPlayerData>().UpdatePlayerDataView();
        MapManager.Instance().floorParent[PlayerControl.instance.currentFloor].SetActive(true);
    }
    
    /// <summary>
    /// 寻路
    /// </summary>
    public static void FindPath()
    {
        if (Input.GetMouseButtonUp(0))
        {
            if (WndShop.isShow)
            {
                return;
            }
            //判断是否是UI和可点击区域
            if (EventSystem.current.IsPointerOverGameObject())
                return;
            // A z of 10 gives ScreenToWorldPoint its distance from the camera.
            Vector3 tempV = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
            Vector3 end = Camera.main.ScreenToWorldPoint(tempV);

            //防止点击的无法显示的位置
            if (end.x > MapManager.mapX1 && end.x <MapManager.mapX2 && end.y < MapManager.mapY1 && end.y > MapManager.mapY2)
            {
                //如果目前在移动干掉这个Id
                if (TimeManager.HasTimeIdRun(PlayerControl.instance.moveId))
                {
                    // A click during a move only cancels that move; no new path starts.
                    TimeManager.Remove(PlayerControl.instance.moveId);
                    return;
                }
                float x = end.x - MapManager.mapX1;
                float y = MapManager.mapY1 - end.y;
                // Offsets run from the map's top-left corner with y growing downward; with
                // gridInterval 0.5, offsets 1.3 and 0.7 give xEnd 2 and yEnd 1.
                int xEnd = (int)(x / MapManager.gridInterval);
                int yEnd = (int)(y / MapManager.gridInterval);

                int floor = PlayerControl.instance.currentFloor;
                int xStart = PlayerControl.instance.currentX;
                int yStart = PlayerControl.instance.currentY;
                // The clicked cell is used as [yEnd, xEnd], so yEnd pairs with currentX and xEnd
                // with currentY; clicking the player's own cell does nothing.
                if (yEnd == xStart && xEnd == yStart)
                    return;
                var sp = MapManager.Instance().aStart.map[floor][xStart, yStart];
                var ep = MapManager.Instance().aStart.map[floor][yEnd, xEnd];
                if (ep == null)
                {
                    return;
                }
                MapManager.Instance().aStart.FindPath(floor, xStart, yStart, yEnd, xEnd);

                // A null parent on the end point ends the click without moving.
                if (ep.parent == null)
                {
                    return;
                }
                // Walks the parent links from the end until the start, which is left out, so the
                // list runs from the destination back to the first step.
                List<APoint> pointsTemp = new List<APoint>();
                pointsTemp.Add(ep);
                while (ep.parent != sp)
                {
                    ep = ep.parent;
                    pointsTemp.Add(ep);
                }
                PlayerControl.instance.Move(pointsTemp);
            }
        }
    }
}
