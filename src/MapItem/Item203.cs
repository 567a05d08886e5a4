/*
 * The Item202 potion with value raised to 150 after base Init.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item203 : Item202
    {
        public override void Init(int id)
        {
            base.Init(id);
            value = 150;
        }


    }
}
