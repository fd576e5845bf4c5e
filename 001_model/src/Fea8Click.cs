/*
 * Plays the FoglampLH and FoglampRH clips on the two Foglamp objects forward on one click and in
 * reverse on the next. The forward click also writes the shared view values and shows target1.
 */
using UnityEngine;

public class Fea8Click : MonoBehaviour {
	
	public GameObject target1;
	public GameObject target2;
	
	public bool state1 = false;
	public bool state2 = false;
	/// <summary>
	/// 0 means the next click plays the clips forward; 1 means it plays them in reverse.
	/// </summary>
	private int x=0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		if (x==0) {
			x=1;
			NGUITools.carRot = new Vector3(0, 300,0);
			NGUITools.camRot = new Vector3(348,0,0);
			NGUITools.camFov = 40;
			NGUITools.Animate = true;
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, false);
			
			// Speed and time are reset because the reverse branch leaves the speed at -1 and the
			// time at the clip's end.
			GameObject.Find("Foglamp-LH-Ele").animation["FoglampLH"].speed = 1;
			GameObject.Find("Foglamp-LH-Ele").animation["FoglampLH"].time = 0;
			GameObject.Find("Foglamp-LH-Ele").animation.Play("FoglampLH");
			
			GameObject.Find("Foglamp-RH-Ele").animation["FoglampRH"].speed = 1;
			GameObject.Find("Foglamp-RH-Ele").animation["FoglampRH"].time = 0;
			GameObject.Find("Foglamp-RH-Ele").animation.Play("FoglampRH");
			
		} else if (x==1) {
			x=0;
			NGUITools.SetActive(target1, false);
			
			// A speed of -1, with the time set to the clip length, runs the clip from its end back
			// to its start.
			GameObject.Find("Foglamp-LH-Ele").animation["FoglampLH"].speed = -1;
			GameObject.Find("Foglamp-LH-Ele").animation["FoglampLH"].time = GameObject.Find("Foglamp-LH-Ele").animation["FoglampLH"].length;
			GameObject.Find("Foglamp-LH-Ele").animation.Play("FoglampLH");
			
			GameObject.Find("Foglamp-RH-Ele").animation["FoglampRH"].speed = -1;
			GameObject.Find("Foglamp-RH-Ele").animation["FoglampRH"].time = GameObject.Find("Foglamp-RH-Ele").animation["FoglampRH"].length;
			GameObject.Find("Foglamp-RH-Ele").animation.Play("FoglampRH");
		}
	}
}
