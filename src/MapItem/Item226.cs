/*
 * A serializable permanent item that spends gold to remove the wall directly in front of the
 * player. BeUse checks the gold first, then picks the neighbouring cell from the facing direction
 * and asks MapManager to remove a wall there. Gold is deducted only when RemoveWall reports
 * success.
 */
using System;
using DataClass;
using UnityEngine;


namespace MapItem
{
    [Serializable]
    class Item226 : PermanentItem
    {
        private int price = 50;
        public override void BeInteractive()
        {
            base.BeInteractive();
            ViewManager.Get<WndTips>().ShowTips(string.Format("获得永久道具<color={0}>【破墙镐】</color>，可消耗【{1}】金币来销毁面前的一堵墙",
                ConstConfig.PerItemColor,price));

        }

        public override void BeUse()
        {
            var pc = PlayerControl.instance;
            MapManager mapManager = MapManager.Instance();
            if (pc.playerData.GetMoney1() < price)
            {
                ViewManager.Get<WndTips>().ShowTips(string.Format("你需要{0}来使用该道具", price));
                return;
            }

            bool ok = false;
            var x = PlayerControl.instance.currentX;
            var y = PlayerControl.instance.currentY;
            var floor = PlayerControl.instance.currentFloor;
            // Up and Down change x, and Left and Right change y, so x is the row and y the column.
            // For example, facing Up at (3,5) targets (2,5). Any other direction leaves ok false
            // and shows the not-a-wall tip.
            switch (pc.direct)
            {
                case PlayerDirect.Up:
                    ok = mapManager.RemoveWall(x-1, y, floor);                
                    break;
                case PlayerDirect.Down:
                    ok = mapManager.RemoveWall(x + 1, y, floor);
                    break;
                case PlayerDirect.Left:
                    ok = mapManager.RemoveWall(x, y - 1, floor);
                    break;
                case PlayerDirect.Right:
                    ok = mapManager.RemoveWall(x, y + 1, floor);
                    break;              
            }

            if (ok)
            {
                AudioManager.instance.PlayEffect(ConstConfig.BreakWallMusic);
                // SetMoney1 takes a signed change, so passing -price takes away 50 gold.
                pc.playerData.SetMoney1(-price);
            }
            else
            {
                ViewManager.Get<WndTips>().ShowTips("你的面前不是一堵墙，不能销毁");
            }
        }

        
    }
}
