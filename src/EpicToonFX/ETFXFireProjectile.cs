/*
 * Lets the player cycle through projectile prefabs with the arrow keys or A and D, and fire the
 * selected one with a left click toward where a camera ray through the mouse hits within 100
 * units, unless the pointer is over a UI element. Start must find a GameObject named Button that
 * carries ETFXButtonScript, because every index change calls its getProjectileNames.
 */
using UnityEngine;

namespace EpicToonFX
{
	public class ETFXFireProjectile : MonoBehaviour{

		public GameObject[] projectiles;
		public Transform spawnPosition;
		[HideInInspector]
		public int currentProjectile;
		public float speed = 1000f;

		RaycastHit hit;
		ETFXButtonScript selectedProjectileButton;

	
		void Start () {		
			selectedProjectileButton = GameObject.Find("Button").GetComponent<ETFXButtonScript>();
		}

		

	
		void Update () {
			
			if(Input.GetKeyDown(KeyCode.RightArrow)){
				nextEffect();
			}
			if(Input.GetKeyDown(KeyCode.D)){
				nextEffect();
			}
			if(Input.GetKeyDown(KeyCode.A)){
				previousEffect();
			}
			else if(Input.GetKeyDown(KeyCode.LeftArrow)){
				previousEffect();
			}

			if(Input.GetKeyDown(KeyCode.Mouse0) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()){
				if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100)){
					var clone = Instantiate(projectiles[currentProjectile], spawnPosition.position, Quaternion.identity);
					clone.transform.LookAt(hit.point);
					// Each prefab needs a Rigidbody and an ETFXProjectileScript; the force pushes
					// it along the direction that LookAt just set.
					clone.GetComponent<Rigidbody>().AddForce(clone.transform.forward * speed);
					clone.GetComponent<ETFXProjectileScript>().impactNormal = hit.normal;
				}
			}

			Debug.DrawRay(Camera.main.ScreenPointToRay(Input.mousePosition).origin, Camera.main.ScreenPointToRay(Input.mousePosition).direction * 100, Color.yellow);
		}

		public void nextEffect(){
			// Wraps around: with three prefabs, index 2 steps to 0, and previousEffect takes 0
			// back to 2.
			if(currentProjectile < projectiles.Length-1){
				currentProjectile++;
			}
			else{
				currentProjectile = 0;
			}
			selectedProjectileButton.getProjectileNames();
		}


		public void previousEffect(){
			if(currentProjectile > 0){
				currentProjectile--;
			}
			else{
				currentProjectile = projectiles.Length-1;
			}
			selectedProjectileButton.getProjectileNames();
		}
		

		public void AdjustSpeed(float newSpeed){
			speed = newSpeed;
		}
	}
}
