/*
 * Replaces the owner's getHurtFunc with GetHurtOnly1; nothing here restores it.
 */
using DataClass;

namespace MySkill
{
    public class Skill3 : ISkill
    {
        public override void UseSkill()
        {
            owner.getHurtFunc = FightData.GetHurtOnly1;
        }
    }
}
