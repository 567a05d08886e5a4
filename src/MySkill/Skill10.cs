/*
 * After UseSkill, the next FightStart raises the owner's attack by half the player's attack,
 * truncated (player 25 adds 12). It refreshes the window and unregisters.
 */
using DataClass;

namespace MySkill
{
    public class Skill10 : ISkill
    {
        WndFight wnd = ViewManager.Get<WndFight>();
        public override void UseSkill()
        {
            EventManager.RegistEvent(EventType.FightStart, UpAttack);
        }

        void UpAttack(object o)
        {
            owner.attack += (int)(PlayerControl.instance.fightData.attack * 0.5f);
            wnd.UpdateMonsterAttack(owner);
            EventManager.UnRegistEvent(EventType.FightStart, UpAttack);
        }

    }
}
