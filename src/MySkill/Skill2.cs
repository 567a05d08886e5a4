/*
 * Replaces the owner's outHurtFunc with OutHurtAllAtack; nothing here restores it.
 */
using DataClass;

namespace MySkill
{
    public class Skill2 : ISkill
    {
        public override void UseSkill()
        {
            owner.outHurtFunc = FightData.OutHurtAllAtack;
        }
    }
}
