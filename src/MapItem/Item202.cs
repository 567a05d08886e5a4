/*
 * A one-time potion that shows a tip and adds value to HP when used. Subclasses raise value in
 * Init.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item202 : OneTimeItem
    {
        protected int value = 80;
        
        public override void BeUse()
        {
            ViewManager.Get<WndTips>().ShowTips("使用<color=red>恢复生命的药瓶</color>，生命值+"+value);
            PlayerControl.instance.SetHp(value);

        }
        
    }
}
