/*
 * When its particle system stops, hands this GameObject to WndFight's SaveEffect.
 */
using UnityEngine;

public class OnEffectStop : MonoBehaviour
{
    public void OnParticleSystemStopped()
    {
        ViewManager.Get<WndFight>().SaveEffect(this.gameObject);
    }
}
