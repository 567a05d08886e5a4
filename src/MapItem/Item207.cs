/*
 * A one-time gem that adds 1 defence when used, then runs the base OneTimeItem use step.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item207 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "蓝宝石";
            effectDes = "防御力+1";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetDefence(1);

            base.BeUse();
        }

        

    }
}
