/*
 * An Item228 attack gem with value set to 50, so BeUse adds 50 attack.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item221 : Item228
    {
        public override void Init(int id)
        {
            base.Init(id);
            value = 50;
            name = "长剑";
            effectDes = "攻击力+50。";
        }
    }
}
