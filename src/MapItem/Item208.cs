/*
 * A one-time gem that adds 1 speed when used, then runs the base OneTimeItem use step.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item208 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "绿宝石";
            effectDes = "速度+1";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetSpeed(1);
            base.BeUse();
        }

       
    }
}
