/*
 * After each owner attack, attack becomes attack plus 1% plus 1, truncated: 150 becomes 152 and 10
 * becomes 11.
 */
using DataClass;

namespace MySkill
{
    public class Skill7 : ISkill
    {
        WndFight wnd = ViewManager.Get<WndFight>();
        public override void UseSkill()
        {
            owner.afterAttack += AfterAttack;
        }

        private void AfterAttack(FightData target, int value)
        {
            owner.attack = (int)(owner.attack + owner.attack * 0.01f + 1);
            wnd.UpdateMonsterAttack(owner);
        }
    }
}
