/*
 * A shop popup for an Item23 NPC. ShowShop stores the NPC, then shows its three offers and price.
 * Each buy button checks that gold covers the price, applies that stat gain, and deducts the price
 * with a sound; with too little gold nothing happens. isShow is a static flag for whether the shop
 * is open.
 */
using MapItem;
using UnityEngine;
using UnityEngine.UI;

public class WndShop : ViewBase
{
    /// <summary>
    /// Set by ShowShop before any button can act. Every handler reads its amounts and price from
    /// it.
    /// </summary>
    Item23 shopNpc;
    public static bool isShow;
    public override void Init()
    {
        base.Init();
        layer = GameLayer.Tips;
    }
    public override void OnFirstOpen()
    {
        base.OnFirstOpen();
        UIUtil.SetUIOnClick(childGoDic["closeBtn"].gameObject, OnClickCloseBtn);
        UIUtil.SetUIOnClick(childGoDic["btn1"].gameObject, OnClickAttack);
        UIUtil.SetUIOnClick(childGoDic["btn2"].gameObject, OnClickDefence);
        UIUtil.SetUIOnClick(childGoDic["btn3"].gameObject, OnClickHp);
    }

    private bool IsEnugh()
    {
       // Exact gold is enough: 20 gold buys a 20-gold offer and leaves 0.
       return PlayerControl.instance.playerData.money1 >= shopNpc.money;
    }
    private void OnClickAttack(object o)
    {
        if (IsEnugh())
        {
            
            PlayerControl.instance.SetAttack(shopNpc.attack);
            AfterBuy();
        }      
    }

    private void AfterBuy()
    {
        // A negative change, so a price of 8 takes away 8 gold.
        PlayerControl.instance.playerData.SetMoney1(-shopNpc.money);
        AudioManager.instance.PlayEffect(ConstConfig.BuyMusic);
    }
    private void OnClickDefence(object o)
    {
        if (IsEnugh())
        {
            PlayerControl.instance.SetDefence(shopNpc.defence);
            AfterBuy();
        }
    }

    private void OnClickHp(object o)
    {
        
        if (IsEnugh())
        {
            PlayerControl.instance.SetHp(shopNpc.hp);
            AfterBuy();
        }   
    }

    public void ShowShop(Item23 shopNpc)
    {
        this.shopNpc = shopNpc;
        SetVisible(true);
        UpdateView();
    }

    private void UpdateView()
    {
        UpdatePriceView();
        GetChild<Text>("btn1Text").text ="【攻击力】+"+ shopNpc.attack.ToString();
        GetChild<Text>("btn2Text").text = "【防御力】+" + shopNpc.defence.ToString();
        GetChild<Text>("btn3Text").text = "【生命值】+" + shopNpc.hp.ToString();

    }

    private void UpdatePriceView()
    {
        GetChild<Text>("price").text = shopNpc.money.ToString();
    }

    public override void OnShow()
    {
        base.OnShow();
        isShow = true;
    }

    public override void OnHide()
    {
        base.OnHide();
        isShow = false;
    }
}
