// Stand-in for the EpicToonFX asset pack's demo button script: not part of the game. It shows the
// name of the projectile that the shooter has selected.
using UnityEngine;
using UnityEngine.UI;

namespace EpicToonFX
{
    public class ETFXButtonScript : MonoBehaviour
    {
        public ETFXFireProjectile shooter;

        public void getProjectileNames()
        {
            GetComponent<Text>().text = shooter.projectiles[shooter.currentProjectile].name;
        }
    }
}
