/*
 * A one-time chest that adds 250 gold through SetMoney1, which takes a signed change, then runs
 * the base use step.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item231 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "藏宝箱";
            effectDes = "金币增加+250。";
        }
        public override void BeUse()
        {
            PlayerControl.instance.playerData.SetMoney1(250);
            base.BeUse();
        }
    }
}
