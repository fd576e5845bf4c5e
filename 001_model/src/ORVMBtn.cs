/*
 * Toggles the UpDown clip on the ORVMInt object: odd-numbered clicks play it forward from the
 * start, and even-numbered clicks play it backward from its end.
 */
using UnityEngine;

public class ORVMBtn : MonoBehaviour 
{
	private int x = 0;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnClick ()
	{
		if(x==0){
			x=1;
		
			GameObject.Find("ORVMInt").animation["UpDown"].speed = 1;
    		GameObject.Find("ORVMInt").animation["UpDown"].time = 0;
    		GameObject.Find("ORVMInt").animation.Play("UpDown");
		}
		else if(x==1){
			x=0;
			
			GameObject.Find("ORVMInt").animation["UpDown"].speed = -1;
    		// Starting at the clip length with speed -1 runs the clip back to frame zero.
    		GameObject.Find("ORVMInt").animation["UpDown"].time = GameObject.Find("ORVMInt").animation["UpDown"].length;
    		GameObject.Find("ORVMInt").animation.Play("UpDown");
		}
	}
}
