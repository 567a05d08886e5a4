/*
 * A permanent item that shows a pickup tip when interacted with and, when used, opens the monster
 * info window for the player's current floor. Init caches the window that BeUse relies on.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item200 : PermanentItem
    {
        WndMonsterInfo wnd;
        public override void Init(int id)
        {
            base.Init(id);
            wnd = ViewManager.Get<WndMonsterInfo>();
        }
        public override void BeInteractive()
        {
            base.BeInteractive();
            ViewManager.Get<WndTips>().ShowTips("获得永久道具<color=#FFC043>【照妖镜】</color>，可查看当前楼层的敌人信息");
            
        }

        public override void BeUse()
        {
            wnd.ShowMonsterInfo(PlayerControl.instance.currentFloor);
        }
    }
}
