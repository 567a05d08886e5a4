/*
 * A permanent item that shows a pickup tip when interacted with and, when used, opens the floor
 * change window that Init cached.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item201 : PermanentItem
    {
        WndChangeFloor wnd;
        public override void Init(int id)
        {
            base.Init(id);
            wnd = ViewManager.Get<WndChangeFloor>();
        }
        public override void BeInteractive()
        {
            base.BeInteractive();
            ViewManager.Get<WndTips>().ShowTips("获得永久道具<color=#FFC043>【穿梭仪】</color>，可自由前往任意楼层");
            
        }

        public override void BeUse()
        {
            wnd.SetVisible(true);
        }
    }
}
