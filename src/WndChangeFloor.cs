/*
 * Floor-select popup. It builds one button per floor on first open, and each time it is shown it
 * reveals only the floors up to the highest one the player has reached. Clicking a button asks
 * MapManager to change to that floor.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WndChangeFloor : ViewBase
{
    List<GameObject> floorBtns = new List<GameObject>();

    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }

    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        InitView();    
        UIUtil.SetUIOnClick(childGoDic["closeBtn"].gameObject, OnClickCloseBtn);
    }

    public override void OnShow()
    {
        base.OnShow();
        // 获取玩家去过的最高楼层
        int p_maxFloor = PlayerControl.instance.playerData.maxFloor;
        // Buttons 0 to maxFloor are shown and the rest hidden; maxFloor 2 shows floors 0, 1 and 2.
        for (int i = 0; i <= p_maxFloor; i++)
        {
            floorBtns[i].SetActive(true);
        }
        for (int i = p_maxFloor + 1; i < floorBtns.Count; i++)
        {
            floorBtns[i].SetActive(false);
        }
        rect.DOScale(Vector3.one, 0.5f);
    }

    private void InitView()
    {
        int floorTotalNum = MapManager.Instance().WholeFloorNumber;
        GameObject model = childGoDic["floor"].gameObject;
        Transform listParent = childGoDic["list"].transform;
        for (int i = 0; i < floorTotalNum; i++)
        {

            GameObject go = GameObject.Instantiate(model, listParent);
            go.transform.Find("text").GetComponent<Text>().text = i.ToString();
            // Copying i binds each click handler to its own floor instead of the shared loop
            // variable.
            int tempi = i;
            floorBtns.Add(go);
            UIUtil.SetUIOnClick(go, (g) =>
            {
                MapManager.Instance().ChangeFloor(tempi);
            });
        }
        // The template is hidden after cloning so that only the clones appear in the list.
        model.SetActive(false);
    }


    public override void OnHide()
    {
        base.OnHide();
        rect.DOScale(Vector3.one * 0.05f, 0.5f);
    }

}
