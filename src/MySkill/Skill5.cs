/*
 * After every owner attack, registers a new TimeManager timer with arguments 0, 0.2 and 2, whose
 * callback calls AttackPlayer(false).
 */
using DataClass;
namespace MySkill
{
    public class Skill5 : ISkill
    {
        public override void UseSkill()
        {
            owner.afterAttack += AfterAttack;
        }

        private void AfterAttack(FightData target, int value)
        {
            TimeManager.Regist((int timeid) =>
            {
                FightManager.Instance().AttackPlayer(false);
            }, 0, 0.2f, 2);
        }
    }
}
