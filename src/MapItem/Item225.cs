/*
 * A one-time item that runs the base use step first, then adds one key of each type 210, 211 and
 * 212. These are the key ids the player panel displays.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item225 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "万能钥匙";
            effectDes = "所有钥匙增加一把。";
        }

        public override void BeUse()
        {
            base.BeUse();
            PlayerControl.instance.playerData.AddKey(210, 1);
            PlayerControl.instance.playerData.AddKey(211, 1);
            PlayerControl.instance.playerData.AddKey(212, 1);
        }
    }
}
