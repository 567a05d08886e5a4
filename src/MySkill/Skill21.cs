/*
 * AfterAttack counts calls in currentTime and wraps it to 0 on reaching MaxTime. With MaxTime 3,
 * every third call resets it.
 */
using DataClass;
namespace MySkill
{
    public class Skill21 : ISkill
    {
        protected int MaxTime = 3;

        protected int currentTime;
        public override void UseSkill()
        {
            
        }
        void AfterAttack(FightData target, int value)
        {
            currentTime++;
            if(currentTime >= MaxTime)
            {
                currentTime = 0;
                
            }
        }
        
    }
}
