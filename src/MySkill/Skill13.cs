/*
 * Keeps Skill12's subscription but replaces its handler without unsubscribing. Every hurt passes
 * minus half the damage, truncated, to the player's SetHp (45 gives 22).
 */
using DataClass;
using UnityEngine;

namespace MySkill
{
    public class Skill13 : Skill12
    {
        public override void AfterGetHurt(FightData origin, int value)
        {
            int realValue = (int)(value * 0.5f);
            PlayerControl.instance.SetHp(-realValue);
            ViewManager.Get<WndFight>().ShowPlayerFightInfoView(realValue.ToString(), Color.yellow, 1.5f, 150);
            ViewManager.Get<WndFight>().UpdatePlayerHpView();
        }
    }
}
