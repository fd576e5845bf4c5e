using UnityEngine;

/// <summary>
/// Each click toggles the HL-Washer-RH and HL-Washer-LH clips together. The opening click also
/// stores a camera pose in NGUITools and sets Animate, shows target1 and hides target2. The closing
/// click only hides target1 and reverses both clips.
/// </summary>
public class Washer : MonoBehaviour {
public GameObject target1;
public GameObject target2;
	public bool state1 , state2;
	
	/// <summary>
	/// 0 before an opening click and 1 before a closing one.
	/// </summary>
	int x ;
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	void OnClick () {
		if (x == 0) {
			x = 1;
			
			// A yaw of 325° is the same as -35°, and a pitch of 350° the same as -10°; together
			// with a 10° field of view these are stored in shared static fields with Animate set
			// true.
			NGUITools.carRot = new Vector3 (0, 325, 0);
			NGUITools.camRot = new Vector3 (350, 0, 0);
			NGUITools.camFov = 10;
			NGUITools.Animate = true;
			
			NGUITools.SetActive(target1,true) ;
			// target2 stays hidden after closing, because the closing branch only changes target1.
			NGUITools.SetActive(target2,false) ;
			
			// Each clip's speed and time are set before Play, so it always plays forward from its
			// start.
			GameObject.Find ("HL-Washer-RH").animation ["HL-Washer-RH"].speed = 1f;
			GameObject.Find ("HL-Washer-RH").animation ["HL-Washer-RH"].time = 0f;
			
			GameObject.Find ("HL-Washer-RH").animation.Play ("HL-Washer-RH");
			
			GameObject.Find ("HL-Washer-LH").animation ["HL-Washer-LH"].speed = 1f;
			GameObject.Find ("HL-Washer-LH").animation ["HL-Washer-LH"].time = 0f;
			
			GameObject.Find ("HL-Washer-LH").animation.Play ("HL-Washer-LH");
			
			
		} else if (x == 1) {
			x = 0;
			NGUITools.SetActive(target1,false) ;
			
			GameObject.Find ("HL-Washer-RH").animation ["HL-Washer-RH"].speed = -1f;
			// Starting each clip at its length with speed -1 rewinds it to 0; the camera fields
			// are left as the opening click set them.
			GameObject.Find ("HL-Washer-RH").animation ["HL-Washer-RH"].time =  
				
				GameObject.Find ("HL-Washer-RH").animation ["HL-Washer-RH"].length;
			
			GameObject.Find ("HL-Washer-RH").animation.Play ("HL-Washer-RH");
			
			GameObject.Find ("HL-Washer-LH").animation ["HL-Washer-LH"].speed = -1f;
			GameObject.Find ("HL-Washer-LH").animation ["HL-Washer-LH"].time =  
				
				GameObject.Find ("HL-Washer-LH").animation ["HL-Washer-LH"].length;
			
			GameObject.Find ("HL-Washer-LH").animation.Play ("HL-Washer-LH");
			
		}
	}
}
