/*
 * After every owner attack, a one-time timer calls AttackPlayer(false) 0.2 later. AfterAttack is
 * virtual, so Skill8 replaces it.
 */
using DataClass;

namespace MySkill
{
    public class Skill4 : ISkill
    {
        public override void UseSkill()
        {
            owner.afterAttack += AfterAttack;
        }
        public virtual void AfterAttack(FightData target, int value)
        {
            TimeManager.RegistOneTime((int timeid) =>
            {
                FightManager.Instance().AttackPlayer(false);
            }, 0.2f);
        }
    }
}
