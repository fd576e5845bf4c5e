/*
 * Opens and closes the DoorBR object on alternate clicks with its Open1 and Open2 clips and
 * records the state in the shared NGUITools.DoorRR. Opening hides both Doorpatch-RH and
 * DoorLight-RH; closing restores the light at once but restores the patch only when
 * NGUITools.DoorFR, written by Fea2Click, is also 0.
 */
using UnityEngine;

public class Fea4Click : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	
	public bool state1 = false;
	public bool state2 = false;
	
	/// <summary>
	/// 0 means the next click opens the door; 1 means it closes it.
	/// </summary>
	private int x=0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// While Open1 or Open2 is playing on DoorBR, the Fea4Button collider is turned off, so a
		// click cannot land mid-animation.
		if (GameObject.Find("DoorBR").animation["Open1"].enabled) {
			GameObject.Find("Fea4Button").GetComponent<BoxCollider>().collider.enabled = false;
		} else if (GameObject.Find("DoorBR").animation["Open2"].enabled) {
			GameObject.Find("Fea4Button").GetComponent<BoxCollider>().collider.enabled = false;
		} else if (!GameObject.Find("DoorBR").animation["Open1"].enabled) {
			GameObject.Find("Fea4Button").GetComponent<BoxCollider>().collider.enabled = true;
		} else if (!GameObject.Find("DoorBR").animation["Open2"].enabled) {
			GameObject.Find("Fea4Button").GetComponent<BoxCollider>().collider.enabled = true;
		}	
	}
	void OnClick(){		
		if (x==0) {
			x=1;
			NGUITools.carRot = new Vector3(0, 260,0);
			NGUITools.camRot = new Vector3(358,0,0);
			NGUITools.camFov = 40;
			NGUITools.Animate = true;
			GameObject.Find("DoorBR").animation.Play("Open1");
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, false);
			NGUITools.DoorRR = 1;
			GameObject.Find("Doorpatch-RH").renderer.enabled = false;
			GameObject.Find("DoorLight-RH").renderer.enabled = false;
		} else if (x==1) {
			x=0;
			GameObject.Find("DoorBR").animation.Play("Open2");
			NGUITools.SetActive(target1, false);
			NGUITools.DoorRR = 0;
			GameObject.Find("DoorLight-RH").renderer.enabled = true;
			if ((NGUITools.DoorFR == 0)&&(NGUITools.DoorRR == 0)) {
				GameObject.Find("Doorpatch-RH").renderer.enabled = true;
			}
		}
	}
}
