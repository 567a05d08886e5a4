/*
 * A one-time key whose own id is its key type. Using it adds one key of that type and shows a tip.
 */
using DataClass;
using UnityEngine;

namespace MapItem
{
    public class MapKey : OneTimeItem
    {
        public override void BeUse()
        {
            PlayerControl.instance.playerData.AddKey(id, 1);

            ViewManager.Get<WndTips>().ShowTips("获得一把钥匙");
        }      
    }
}
