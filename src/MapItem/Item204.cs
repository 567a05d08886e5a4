/*
 * The Item202 potion with value raised to 250 after base Init.
 */
using DataClass;
using UnityEngine;


namespace MapItem
{
    class Item204 : Item202
    {
        public override void Init(int id)
        {
            base.Init(id);
            value = 250;
        }
        
    }
}
