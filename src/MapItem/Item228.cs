/*
 * A one-time attack gem whose BeUse adds value to attack, 10 by default. Subclasses set a larger
 * value and their own name in Init.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item228 : OneTimeItem
    {
        protected int value = 10;
        public override void Init(int id)
        {
            base.Init(id);
            name = "大红宝石";
            effectDes = "攻击力+10。";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetAttack(value);
            base.BeUse();
        }
    }
}
