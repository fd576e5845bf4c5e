/*
 * Opens and closes the GloveBox object on alternate clicks by playing its Open clip forward, then
 * backward.
 */
using UnityEngine;

public class GloveBtn : MonoBehaviour {

	private int x=0;
	public GameObject target;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		if (x==0) {
			x=1;
			GameObject.Find("GloveBox").animation["Open"].speed = 1;
			GameObject.Find("GloveBox").animation["Open"].time = 0;
			GameObject.Find("GloveBox").animation.Play("Open");	
		}
		else if (x==1) {
			x=0;
			GameObject.Find("GloveBox").animation["Open"].speed = -1;
			// Starting at the clip's length with speed -1 runs the clip from its end back to its
			// start.
			GameObject.Find("GloveBox").animation["Open"].time = GameObject.Find("GloveBox").animation["Open"].length;
			GameObject.Find("GloveBox").animation.Play("Open");
		}
	}
}
