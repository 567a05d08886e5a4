/*
 * An Item229 defence gem with value set to 30, so BeUse adds 30 defence.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item222 : Item229
    {

        public override void Init(int id)
        {
            base.Init(id);
            value = 30;
            name = "超级蓝宝石";
            effectDes = "防御+20。";
        }
    }
}
