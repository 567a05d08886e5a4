/*
 * A one-time gem that adds 1 each to attack, defence and speed. Unlike the single-stat gems, it
 * runs the base use step before the stat changes.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item209 : OneTimeItem
    {
     
        public override void Init(int id)
        {
            base.Init(id);
            name = "金宝石";
            effectDes = "攻击力、防御力、速度+1";
        }
        public override void BeUse()
        {
            base.BeUse();
            PlayerControl.instance.SetAttack(1);
            PlayerControl.instance.SetDefence(1);
            PlayerControl.instance.SetSpeed(1);
        }
       
    }
}
