/*
 * An Item23 shop selling 8 attack, 8 defence or 400 HP, at 20 gold each.
 */
using UnityEngine;

namespace MapItem
{
    public class Item24 : Item23
    {
        public override void InitData()
        {
            attack = 8;
            defence = 8;
            hp = 400;
            money = 20;
        }
    }
}
