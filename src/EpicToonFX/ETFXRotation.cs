/*
 * Spins the object every frame by rotateVector degrees per second, scaled by frame time, around
 * its own axes for Local or around the world axes for World.
 */
using UnityEngine;

namespace EpicToonFX
{
	public class ETFXRotation : MonoBehaviour{

		[Header("Rotate axises by degrees per second")]
		public Vector3 rotateVector = Vector3.zero;
		public enum spaceEnum
		{
			Local,
			World
		}
		public spaceEnum rotateSpace;
		

		
		void Start () {
		}
		
		
		void Update () {

			if (rotateSpace == spaceEnum.Local)
				transform.Rotate(rotateVector * Time.deltaTime);
			if (rotateSpace == spaceEnum.World)
				transform.Rotate(rotateVector * Time.deltaTime, Space.World);
	
		} 
	} 
}
