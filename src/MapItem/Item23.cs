/*
 * A shop NPC that holds per-purchase attack, defence and HP amounts plus one shared price. On
 * interaction it opens WndShop with itself. Subclasses override InitData to change these numbers.
 */
using UnityEngine;

namespace MapItem
{
    public class Item23 : IInteractive
    {
        public int attack;
        public int defence;
        public int hp;
        public int money;
        public override void Init(int id)
        {
            base.Init(id);
            InitData();

        }

        public virtual void InitData()
        {
            attack = 2;
            defence = 2;
            hp = 150;
            money = 8;
        }

        public override void BeInteractive()
        {
            ViewManager.Get<WndShop>().ShowShop(this);
        }



    }
}
