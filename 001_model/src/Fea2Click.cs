/*
 * Opens and closes the DoorFR object on alternate clicks with its Open1 and Open2 clips, toggles
 * the assigned objects, and records the door's state in the shared NGUITools.DoorFR. Doorpatch-RH
 * is hidden on opening and shown again only when NGUITools.DoorRR, written by Fea4Click, is also
 * 0.
 */
using UnityEngine;

public class Fea2Click : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	
	public bool state1 = false;
	public bool state2 = false;
	
	/// <summary>
	/// 0 means the next click opens the door with Open1; 1 means it closes it with Open2.
	/// </summary>
	private int x = 0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// An enabled AnimationState means its clip is playing, so the Fea2Button collider stays
		// off and clicks wait until the door stops.
		if (GameObject.Find("DoorFR").animation["Open1"].enabled) {
			GameObject.Find("Fea2Button").GetComponent<BoxCollider>().collider.enabled = false;
		} else if (GameObject.Find("DoorFR").animation["Open2"].enabled) {
			GameObject.Find("Fea2Button").GetComponent<BoxCollider>().collider.enabled = false;
		} else if (!GameObject.Find("DoorFR").animation["Open1"].enabled) {
			GameObject.Find("Fea2Button").GetComponent<BoxCollider>().collider.enabled = true;
		} else if (!GameObject.Find("DoorFR").animation["Open2"].enabled) {
			GameObject.Find("Fea2Button").GetComponent<BoxCollider>().collider.enabled = true;
		}	
	}
	void OnClick(){	
		if (x==0) {
			x=1;
			NGUITools.carRot = new Vector3(0, 260,0);
			NGUITools.camRot = new Vector3(358,0,0);
			NGUITools.camFov = 40;
			NGUITools.Animate = true;
			GameObject.Find("DoorFR").animation.Play("Open1");
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, false);
			NGUITools.DoorFR = 1;
			GameObject.Find("Doorpatch-RH").renderer.enabled = false;
		} else if (x==1) {
			x=0;
			GameObject.Find("DoorFR").animation.Play("Open2");
			NGUITools.SetActive(target1, false);
			NGUITools.DoorFR = 0;
			if ((NGUITools.DoorFR == 0)&&(NGUITools.DoorRR == 0)) {
				GameObject.Find("Doorpatch-RH").renderer.enabled = true;
			}
		}
	}
}
