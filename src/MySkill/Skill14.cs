/*
 * Sets the owner's getHurtFunc to GetHurtOnly0. A one-time timer at 2 then sets it to
 * GetHurtNormal, whatever it held before.
 */
using DataClass;

namespace MySkill
{
    public class Skill14 : ISkill
    {
        public override void UseSkill()
        {
            owner.getHurtFunc = FightData.GetHurtOnly0;
            TimeManager.RegistOneTime((int id)=> 
            {
                owner.getHurtFunc = FightData.GetHurtNormal;
            }, 2);
        }
    }
}
