/*
 * After each owner attack, heals the owner by percent of the damage value, truncated, and
 * refreshes the hp view. Skill9 sets percent to 1 after Skill6's constructor has run.
 */
using DataClass;
using UnityEngine;
namespace MySkill
{
    public class Skill6 : ISkill
    {
        WndFight wnd;
        public  Skill6()
        {
            wnd = ViewManager.Get<WndFight>();
        }
        protected float percent = 0.5f;
        public override void UseSkill()
        {
            owner.afterAttack += AfterAttack;
        }
        private void AfterAttack(FightData target, int value)
        {
            // Example: value 30 heals 15 at 0.5, or 30 for Skill9.
            owner.hp += (int)(value*percent);
            wnd.UpdateMonsterHpView(owner);
        }
    }
    public class Skill9 : Skill6
    {
        public Skill9()
        {
            percent = 1;
        }
    }
}
