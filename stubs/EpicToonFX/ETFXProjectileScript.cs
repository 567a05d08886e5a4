// Stand-in for the EpicToonFX asset pack's projectile script: not part of the game. It keeps the
// normal of the surface that the projectile was fired at.
using UnityEngine;

namespace EpicToonFX
{
    public class ETFXProjectileScript : MonoBehaviour
    {
        public Vector3 impactNormal;
    }
}
