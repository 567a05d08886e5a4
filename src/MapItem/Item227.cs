/*
 * A one-time item that doubles HP. It passes the current hp to SetHp as an increment, so 300 HP
 * becomes 600.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item227 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "生命圣水";
            effectDes = "生命值翻倍。";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetHp(PlayerControl.instance.fightData.hp);
            base.BeUse();
        }
    }
}
