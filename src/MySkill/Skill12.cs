/*
 * Records the owner's current hp as maxHp at UseSkill. After each hurt, once hp is at most 10% of
 * that, attack doubles and the handler unsubscribes, so this happens once.
 */
using DataClass;

namespace MySkill
{
    public class Skill12 : ISkill
    {
        int maxHp;
        public override void UseSkill()
        {
            maxHp = owner.hp;
            owner.afterGetHurt += AfterGetHurt;

        }
        public virtual void AfterGetHurt(FightData origin, int value)
        {
            // Example: with maxHp 500 this passes at hp 50 but not 51.
            if(owner.hp <= maxHp * 0.1f)
            {
                owner.attack *= 2;
                
               ViewManager.Get<WndFight>().UpdateMonsterInfo(owner);
                owner.afterGetHurt -= AfterGetHurt;
                return;
            }
        }
    }
}
