using UnityEngine;

/// <summary>
/// Toggles the "Sunroof1" clip on the Sunroof object, using the shared NGUITools.SR flag instead of
/// a click counter, so its state stays in step with SunroofBtn, which also sets SR. Its collider is
/// turned off while that clip runs.
/// </summary>
public class sunroofII : MonoBehaviour {
	public GameObject target1;
	
	int x ;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Taken together, the two checks leave the collider enabled exactly when the "Sunroof1"
		// clip is not playing; SR does not change the outcome.
		if (GameObject.Find ("Sunroof").animation ["Sunroof1"].enabled) {
			GameObject.Find("SunroofIIBtn").GetComponent<BoxCollider>().collider.enabled = false;
			
			
		}
		if (!GameObject.Find ("Sunroof").animation ["Sunroof1"].enabled && NGUITools.SR ==1) {
			GameObject.Find("SunroofIIBtn").GetComponent<BoxCollider>().collider.enabled = true;
			
		}
		else if (!GameObject.Find ("Sunroof").animation ["Sunroof1"].enabled) {
			
			GameObject.Find("SunroofIIBtn").GetComponent<BoxCollider>().collider.enabled = true;
			
			
		}
	}
	
	void OnClick () {
		// SR 0 plays the stage forward at 0.3 and sets SR to 1; SR 1 plays it backward from its
		// end and sets SR to 0.
		if (NGUITools.SR == 0) {
			
			GameObject.Find ("Sunroof").animation ["Sunroof1"].speed = .3f;
			GameObject.Find ("Sunroof").animation ["Sunroof1"].time = 0f;
			
			GameObject.Find ("Sunroof").animation.Play ("Sunroof1");
			
			
			NGUITools.SR = 1;
			
			
		}
		
		else if (NGUITools.SR == 1) {
			
			GameObject.Find ("Sunroof").animation ["Sunroof1"].speed = -0.3f;
			// Starting at length makes speed -0.3 rewind the whole clip.
			GameObject.Find ("Sunroof").animation ["Sunroof1"].time = GameObject.Find ("Sunroof").animation ["Sunroof1"].length;
			
			GameObject.Find ("Sunroof").animation.Play ("Sunroof1");
			
			NGUITools.SR = 0;
			
		}
		
	}
	
	
}
