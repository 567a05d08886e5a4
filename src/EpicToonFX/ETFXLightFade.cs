/*
 * Dims the Light on this object linearly to zero over life seconds and, when killAfterLife is set,
 * removes the Light component once its intensity reaches zero.
 */
using UnityEngine;

namespace EpicToonFX
{
	public class ETFXLightFade : MonoBehaviour{

		[Header("Seconds to dim the light")]
		public float life = 0.2f;
		public bool killAfterLife = true;

		Light li;
		float initIntensity;

		void Start () {
			if (gameObject.GetComponent<Light>())
			{
				li = gameObject.GetComponent<Light>();
				initIntensity = li.intensity;
			}
			else
				print("No light object found on " + gameObject.name);
		}
	
		
		void Update () {
			if (gameObject.GetComponent<Light>())
			{
				// For example, with life 0.2, each second takes away five times initIntensity.
				li.intensity -= initIntensity * (Time.deltaTime / life);
				if (killAfterLife)
				{
					if (li.intensity <= 0)
						Destroy(gameObject.GetComponent<Light>());
				}
			}				
		}
	}
}
