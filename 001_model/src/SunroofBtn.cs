/*
 * Opens and closes the "Sunroof" clip on Sunroof1 on alternate clicks, and keeps the button's
 * collider off while that clip runs so it can't be clicked mid-motion. Opening also plays the
 * "Sunroof1" stage on the Sunroof object when NGUITools.SR is 0, and the SR flag it sets and
 * clears is read by sunroofII.
 */
using UnityEngine;

public class SunroofBtn : MonoBehaviour {

	public GameObject target1;
	
	/// <summary>
	/// 0 means the next click opens and 1 means it closes.
	/// </summary>
	int x ;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The four branches together leave the collider enabled only while the "Sunroof" clip is
		// not running, whatever x is.
		if (!GameObject.Find ("Sunroof1").animation ["Sunroof"].enabled && x == 1) {
			GameObject.Find("SunroofBtn").GetComponent<BoxCollider>().collider.enabled = true;
			
			
		}
		
		
		else if (GameObject.Find ("Sunroof1").animation ["Sunroof"].enabled && x == 0 ) {
			
			// While the clip plays backward after a close (x is 0), this branch runs every frame
			// and plays "sunroof2" on the Sunroof object from its start.
			GameObject.Find ("Sunroof").animation ["sunroof2"].speed = 1f;
			GameObject.Find ("Sunroof").animation ["sunroof2"].time = 0f;
			
			GameObject.Find ("Sunroof").animation.Play ("sunroof2");
			GameObject.Find("SunroofBtn").GetComponent<BoxCollider>().collider.enabled = false;
		}
		
		else if (GameObject.Find ("Sunroof1").animation ["Sunroof"].enabled) {
			GameObject.Find("SunroofBtn").GetComponent<BoxCollider>().collider.enabled = false;
			
			
		}
		
		else if (!GameObject.Find ("Sunroof1").animation ["Sunroof"].enabled && x == 0) {
			GameObject.Find("SunroofBtn").GetComponent<BoxCollider>().collider.enabled = true;
			
			
		}
	}
	
	void OnClick () {
		if (x == 0) {
			x = 1;
			
			// The first stage only plays forward when SR shows it isn't already open, so it is not
			// replayed from 0 on top of an open state.
			if (NGUITools.SR == 0) {
				GameObject.Find ("Sunroof").animation ["Sunroof1"].speed = .2f;
				GameObject.Find ("Sunroof").animation ["Sunroof1"].time = 0f;
				
				GameObject.Find ("Sunroof").animation.Play ("Sunroof1");
			}
			
			// Opening runs at 0.195 and closing at 0.3, so a clip of length L takes about L/0.195
			// ≈ 5.1·L seconds to open and L/0.3 ≈ 3.3·L to close.
			GameObject.Find ("Sunroof1").animation ["Sunroof"].speed = .195f;
			GameObject.Find ("Sunroof1").animation ["Sunroof"].time = 0f;
			
			GameObject.Find ("Sunroof1").animation.Play ("Sunroof");
			
			// SR tells sunroofII whether the first stage is open.
			NGUITools.SR = 1;
			
			
		}
		
		else if (x == 1) {
			x = 0;
			
			GameObject.Find ("Sunroof1").animation ["Sunroof"].speed = -0.3f;
			// The reverse play starts from the clip's end so that speed -0.3 runs it back to 0.
			GameObject.Find ("Sunroof1").animation ["Sunroof"].time = GameObject.Find ("Sunroof1").animation ["Sunroof"].length;
			
			GameObject.Find ("Sunroof1").animation.Play ("Sunroof");
			NGUITools.SR = 0;
			
		}
		
	}
	
	
}
