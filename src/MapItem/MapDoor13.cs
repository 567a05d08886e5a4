/*
 * Init registers for AfterMapCreate. That handler checks the eight cells around the door's x and y
 * on its floor and collects each Monster found, subscribing to its onDie. It then unregisters, so
 * it runs once. Each death removes that monster, and OpenDoor runs when none remain. Touching the
 * door shows a tip that its guards must be beaten first.
 */
using DataClass;
using System.Collections.Generic;

namespace MapItem
{
    public class MapDoor13 : MapDoor
    {
        private MapManager mapM;
        public override void Init(int id)
        {
            mapM = MapManager.Instance();
            base.Init(id);
            EventManager.RegistEvent(EventType.AfterMapCreate, ListenerMonsterDie);
        }
        public void ListenerMonsterDie(object ob)
        {
            IsMonster(x - 1, y + 1);
            IsMonster(x, y + 1);
            IsMonster(x + 1, y + 1);
            IsMonster(x - 1, y);
            IsMonster(x + 1, y);
            IsMonster(x - 1, y - 1);
            IsMonster(x, y - 1);
            IsMonster(x + 1, y - 1);
            // Unregistering here stops a later AfterMapCreate from adding the same monsters and
            // handlers again.
            EventManager.UnRegistEvent(EventType.AfterMapCreate, ListenerMonsterDie);
        }
        private void IsMonster(int x, int y)
        {
            IInteractive i = mapM.GetGrid(x, y, floorNumber);
            if (i is Monster)
            {
                Monster m = i as Monster;
                monsters.Add(m);
                m.onDie += OnMonsterDie;
            }
        }
        private void OnMonsterDie(Monster monster)
        {
            monster.onDie -= OnMonsterDie;
            monsters.Remove(monster);
            // If no neighbour was a Monster, this method never runs, so OpenDoor is not called
            // from here.
            if (monsters.Count == 0)
            {
                OpenDoor();
            }
        }
        public override void BeInteractive()
        {
            ViewManager.Get<WndTips>().ShowTips("只有打败了门口守卫，此门才会打开");
        }
        List<Monster> monsters = new List<Monster>();
    }
}
