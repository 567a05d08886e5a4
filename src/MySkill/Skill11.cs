/*
 * After UseSkill, the next FightEnd passes -300 to the player's SetHp and shows a tip about 300
 * self-destruct damage. It then unregisters.
 */
using DataClass;

namespace MySkill
{
    public class Skill11 : ISkill
    {
        public override void UseSkill()
        {
            EventManager.RegistEvent(EventType.FightEnd, OnFightEnd);
        }

        private void OnFightEnd(object o)
        {
            PlayerControl.instance.SetHp(-300);
            ViewManager.Get<WndTips>().ShowTips("怪物自爆对你造成了300点伤害");
            EventManager.UnRegistEvent(EventType.FightEnd, OnFightEnd);
        }
    }
}
