/*
 * On each UseSkill, waits for the next FightStart, calls AttackPlayer(true) once, then
 * unregisters.
 */
namespace MySkill
{
    public class Skill1 : ISkill
    {
        public override void UseSkill()
        {
            EventManager.RegistEvent(EventType.FightStart, Attack);
        }
        public void Attack(object ob)
        {
            FightManager.Instance().AttackPlayer(true);
            EventManager.UnRegistEvent(EventType.FightStart, Attack);
        }
    }
}
