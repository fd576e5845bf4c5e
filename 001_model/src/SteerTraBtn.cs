/*
 * Each click toggles the "Open" clip on Steeringtelescopy, playing it forward and then backward,
 * the same way SteerRotBtn does.
 */
using UnityEngine;

public class SteerTraBtn : MonoBehaviour {
		/// <summary>
		/// Zero by default, so the first click plays the clip forward.
		/// </summary>
		int x ;
		void Start () {
		
		}
		void Update () {
		
		}
		
		void OnClick () {
			if (x == 0) {
				x = 1;
				GameObject.Find ("Steeringtelescopy").animation ["Open"].speed = 1f;
				GameObject.Find ("Steeringtelescopy").animation ["Open"].time = 0f;
			
				GameObject.Find ("Steeringtelescopy").animation.Play ("Open");
			
			
			}
			else if (x == 1) {
				x = 0;

				GameObject.Find ("Steeringtelescopy").animation ["Open"].speed = -1f;
				// Jumping to the end before playing at speed -1 runs the clip back to its start.
				GameObject.Find ("Steeringtelescopy").animation ["Open"].time = GameObject.Find ("Steeringtelescopy").animation ["Open"].length;
				GameObject.Find ("Steeringtelescopy").animation.Play ("Open");

			}
		}
}
