/*
 * A one-time item that raises experience exactly to the target for the current level. For example,
 * with a target of 100 and 40 held, it adds 60.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item230 : OneTimeItem
    {
        public override void Init(int id)
        {
            base.Init(id);
            name = "经验药水";
            effectDes = "等级+1。";
        }
        public override void BeUse()
        {
           
            int exe = PlayerData.GetTargetExe(PlayerControl.instance.playerData.level);
            
            PlayerControl.instance.playerData.AddExe(exe-PlayerControl.instance.playerData.money2);
            base.BeUse();
        }
    }
}
