/*
 * Each click toggles the "open" clip on SteeringEncline, playing it forward from 0 and then
 * backward from its end.
 */
using UnityEngine;

public class SteerRotBtn : MonoBehaviour {
	/// <summary>
	/// Toggle flag: 0 before an opening click, 1 before a closing one.
	/// </summary>
	int x ;
	void Start () {
		
	}
	void Update () {
		
	}
	
	void OnClick () {
		if (x == 0) {
			x = 1;
			GameObject.Find ("SteeringEncline").animation ["open"].speed = 1f;
			GameObject.Find ("SteeringEncline").animation ["open"].time = 0f;
			
			GameObject.Find ("SteeringEncline").animation.Play ("open");
			
			
		}
		else if (x == 1) {
			x = 0;
			
			GameObject.Find ("SteeringEncline").animation ["open"].speed = -1f;
			// With negative speed the clip must start at its length so it has somewhere to rewind
			// from.
			GameObject.Find ("SteeringEncline").animation ["open"].time = GameObject.Find ("SteeringEncline").animation ["open"].length;
			GameObject.Find ("SteeringEncline").animation.Play ("open");
			
		}
	}
}
