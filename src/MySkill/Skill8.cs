/*
 * Keeps Skill4's afterAttack subscription but replaces its handler. Each owner attack cuts owner
 * hp to 95%, truncated, so 19 becomes 18.
 */
using DataClass;
using UnityEngine;
namespace MySkill
{
    public class Skill8 : Skill4
    {
        WndFight wnd = ViewManager.Get<WndFight>();

        public override void AfterAttack(FightData target, int value)
        {
            owner.hp = (int)(owner.hp*0.95f);
            wnd.UpdateMonsterHpView(owner);
        }
    }
}
