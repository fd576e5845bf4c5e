/*
 * Each click toggles the "Open" clip on DriverSeat. Only the opening click also switches target1
 * and target2 off, and the closing click leaves them as they are.
 */
using UnityEngine;

public class TraScript : MonoBehaviour {
	/// <summary>
	/// 0 before an opening click and 1 before a closing one.
	/// </summary>
	int x ;
	public GameObject target1;
	public GameObject target2;
	public bool state1,state2;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick () {
		if (x == 0) {
			x = 1;
			
			// Both targets go off here on every opening click; nothing in this script turns them
			// back on.
			NGUITools.SetActive (target1, false);
			NGUITools.SetActive (target2, false);
			
			GameObject.Find ("DriverSeat").animation ["Open"].speed = 1f;
			GameObject.Find ("DriverSeat").animation ["Open"].time = 0f;
			GameObject.Find ("DriverSeat").animation.Play ("Open");
			
			
		} else if (x == 1) {
			x = 0;
			
			GameObject.Find ("DriverSeat").animation ["Open"].speed = -1f;
			// Playing from the end at speed -1 reverses the seat motion.
			GameObject.Find ("DriverSeat").animation ["Open"].time = 
				GameObject.Find ("DriverSeat").animation ["Open"].length;
			
			GameObject.Find ("DriverSeat").animation.Play ("Open");
			
		}
	}
}
