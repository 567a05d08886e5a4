/*
 * An Item229 defence gem with value set to 50, so BeUse adds 50 defence.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item223 : Item229
    {
        public override void Init(int id)
        {
            base.Init(id);
            value = 50;
            name = "盾牌";
            effectDes = "防御+50。";
        }
        
    }
}
