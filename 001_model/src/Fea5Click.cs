/*
 * Plays the umbrella clip on the DoorBL object from its start on each click. While the clip plays,
 * target1 is shown and the Fea5Button collider is turned off.
 */
using UnityEngine;

public class Fea5Click : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	
	public bool state1 = false;
	public bool state2 = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find("DoorBL").animation["umbrella"].enabled) {
			NGUITools.SetActive(target1, true);
			GameObject.Find("Fea5Button").GetComponent<BoxCollider>().collider.enabled = false;
		} else if (!GameObject.Find("DoorBL").animation["umbrella"].enabled) {
			NGUITools.SetActive(target1, false);
			GameObject.Find("Fea5Button").GetComponent<BoxCollider>().collider.enabled = true;
		} 
	}
	void OnClick(){	
		NGUITools.carRot = new Vector3(0, 100,0);
		NGUITools.camRot = new Vector3(358,0,0);
		NGUITools.camFov = 20;
		NGUITools.Animate = true;
		NGUITools.SetActive(target2, false);
		// Speed and time are reset so that every click replays the clip forward from the
		// beginning, whatever state it was left in.
		GameObject.Find("DoorBL").animation["umbrella"].speed = 1;
		GameObject.Find("DoorBL").animation["umbrella"].time = 0;
		GameObject.Find("DoorBL").animation.Play("umbrella");
	}
}
