/*
 * A one-time gem that adds 1 attack when used, then runs the base OneTimeItem use step.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item206 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "红宝石";
            effectDes = "攻击力+1";
        }

        public override void BeUse()
        {
            PlayerControl.instance.SetAttack(1);

            base.BeUse();
        }



    }
}
