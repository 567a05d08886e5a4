/*
 * An Item228 attack gem with value set to 20, so BeUse adds 20 attack.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item220 : Item228
    {

        public override void Init(int id)
        {
            base.Init(id);
            value = 20;
            name = "超级红宝石";
            effectDes = "攻击力+20。";
        }
    }
}
