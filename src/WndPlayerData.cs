/*
 * The player status panel: text fields for stats, level, gold, experience, profession, floor and
 * the three key counts, plus a row of clickable item icons. OnShow refreshes everything through
 * UpdatePlayerDataView, and the single-field Update methods let other code refresh one value after
 * it changes. Item icons are clones of a hidden template under itemList, each bound to its item's
 * BeUse, and all are destroyed on hide.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndPlayerData : ViewBase
{
    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        // The template icon stays inactive. Visible icons are clones of it under itemList.
        childGoDic["itemIcon"].gameObject.SetActive(false);
    }

    public override void OnShow()
    {
        base.OnShow();
       
        UpdatePlayerDataView();
    }
    public void UpdatePlayerDataView()
    {
        // Requests the main background music on every full refresh.
        AudioManager.instance.PlayBGM(ConstConfig.MainBgm);
        UpdateAttackView();
        UpdateDefenceView();
        UpdateHpView();
        UpdateSpeedView();
        UpdateLevelView();
        UpdateMoney1View();
        UpdateMoney2View();
        GetChild<Text>("profe").text = PlayerData.proString;
        UpdateFloorView();
        UpdateItemView();
        // Key ids 210, 211 and 212 match the text children named key210, key211 and key212.
        UpdateKeyView(210, PlayerControl.instance.playerData.GetKeyNumber(210));
        UpdateKeyView(211, PlayerControl.instance.playerData.GetKeyNumber(211));
        UpdateKeyView(212, PlayerControl.instance.playerData.GetKeyNumber(212));
    }

    /// <summary>
    /// Refreshes the four fighting stats and the level label. Gold and experience are left to their
    /// own Update methods.
    /// </summary>
    public void OnLevelUp()
    {
        FightData fightData = PlayerControl.instance.fightData;
        GetChild<Text>("attack").text = fightData.attack.ToString();
        GetChild<Text>("defence").text = fightData.defence.ToString();
        GetChild<Text>("hp").text = fightData.hp.ToString();
        GetChild<Text>("speed").text = fightData.speed.ToString();
        UpdateLevelView();

    }
    public void UpdateHpView()
    {
        FightData fightData = PlayerControl.instance.fightData;
        GetChild<Text>("hp").text = fightData.hp.ToString();
    }
    public void UpdateAttackView()
    {
        FightData fightData = PlayerControl.instance.fightData;
        GetChild<Text>("attack").text = fightData.attack.ToString();
    }

    public void UpdateDefenceView()
    {
        FightData fightData = PlayerControl.instance.fightData;
        GetChild<Text>("defence").text = fightData.defence.ToString();
    }

    public void UpdateSpeedView()
    {
        FightData fightData = PlayerControl.instance.fightData;
        GetChild<Text>("speed").text = fightData.speed.ToString();
    }

    public void UpdateLevelView()
    {
        PlayerData playerData = PlayerControl.instance.playerData;
        GetChild<Text>("level").text = string.Format("LV:{0}",playerData.level);
    }

    public void UpdateMoney1View()
    {
        PlayerData playerData = PlayerControl.instance.playerData;
        GetChild<Text>("money1").text = playerData.money1.ToString();
    }

    public void UpdateMoney2View()
    {
        PlayerData playerData = PlayerControl.instance.playerData;
        // Shows experience against the target for the current level, for example 40/100.
        int exp = PlayerData.GetTargetExe(playerData.level);
        GetChild<Text>("money2").text = string.Format("{0}/{1}", playerData.money2, exp);
    }

    public void UpdateProfView()
    {

        GetChild<Text>("profe").text = PlayerData.proString;

    }
    public void AddNewItemView(Item item)
    {
        var itemNewIconGo = GameObject.Instantiate(childGoDic["itemIcon"].gameObject, childGoDic["itemList"].transform);
        itemNewIconGo.SetActive(true);
        
        

        SetItemGo(itemNewIconGo,item);

    }

    /// <summary>
    /// Sets the icon from the item id's map sprite, and makes a click call that item's BeUse.
    /// </summary>
    private void SetItemGo(GameObject itemGo,Item item)
    {
        itemGo.transform.Find("icon").GetComponent<Image>().sprite =
                ResourceManager.LoadAsset<Sprite>(ConstConfig.MapGridPath, string.Format("mapGrid{0}", item.id));
        UIUtil.SetUIOnClick(itemGo, (g) => {
            item.BeUse();
        });
    }
    /// <summary>
    /// Creates icons for the shortfall between existing children and owned items, destroys the extra
    /// children, then rebinds child i to item i.
    /// </summary>
    public void UpdateItemView()
    {
        
        int childs = childGoDic["itemList"].transform.childCount;
        List<Item> itemList = PlayerControl.instance.playerData.itemList;
        int itemCount = itemList.Count;

        if (childs < itemCount)
        {
            var numb = itemCount - childs;
            for (int i = 0; i < numb; i++)
            {
                var itemNewIconGo = GameObject.Instantiate(childGoDic["itemIcon"].gameObject, childGoDic["itemList"].transform);
                itemNewIconGo.SetActive(true);
               
            }
        }
        // Destroys children past the item count. Destroy runs at frame end, so childCount and the
        // GetChild indices below stay as they were during this call.
        for (int i = itemCount; i < childs; i++)
        {
            GameObject.Destroy(childGoDic["itemList"].transform.GetChild(i).gameObject);
        }

        // Binds child i to item i, so icon order follows itemList order. For example, with 2
        // children and 4 items, 2 clones are added and then all 4 are rebound.
        for (int i = 0; i < itemCount; i++)
        {
            GameObject itemGo = childGoDic["itemList"].transform.GetChild(i).gameObject;
            SetItemGo(itemGo, itemList[i]);
        }
    }

    /// <summary>
    /// Destroys every icon clone under itemList when the panel hides.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
        Transform container = childGoDic["itemList"].transform;
        for (int i = 0; i < container.childCount; i++)
        {
            GameObject.Destroy(container.GetChild(i).gameObject);
        }
    }

    public void UpdateKeyView(int keyId,int number)
    {
        GetChild<Text>("key"+keyId).text = number.ToString();
    }

    public void UpdateFloorView()
    {
        // Skips the update while the panel is inactive. The next OnShow sets the floor anyway.
        if (!isActive)
        {
            return;
        }
        GetChild<Text>("floor").text ="当前楼层:" +PlayerControl.instance.currentFloor;
    }
}
