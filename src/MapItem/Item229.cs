/*
 * A one-time defence gem whose BeUse adds value to defence, 10 by default. Subclasses set a larger
 * value and their own name in Init.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item229 : OneTimeItem
    {
        protected int value = 10;
        public override void Init(int id)
        {
            base.Init(id);
            name = "大蓝宝石";
            effectDes = "防御+10。";
        }
        public override void BeUse()
        {
            PlayerControl.instance.SetDefence(value);

            base.BeUse();
        }
    }
}
