/*
 * A one-time gem that adds 10 speed when used, then runs the base OneTimeItem use step.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{ 
    class Item224 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "大绿宝石";
            effectDes = "速度+10。";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetSpeed(10);
            base.BeUse();
        }
    }
}
