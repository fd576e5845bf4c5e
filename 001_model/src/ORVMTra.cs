/*
 * Toggles the ORVManim clip on DoorFR: the first click plays it forward from time zero, the next
 * plays it backward from its end, and the clicks alternate after that.
 */
using UnityEngine;

public class ORVMTra : MonoBehaviour 
{
	/// <summary>
	/// Only ever 0 or 1, so one of the two branches always runs.
	/// </summary>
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
		
			GameObject.Find("DoorFR").animation["ORVManim"].speed = 1;
    		GameObject.Find("DoorFR").animation["ORVManim"].time = 0;
    		GameObject.Find("DoorFR").animation.Play("ORVManim");
		}
		else if(x==1){
			x=0;
			
			GameObject.Find("DoorFR").animation["ORVManim"].speed = -1;
    		GameObject.Find("DoorFR").animation["ORVManim"].time = GameObject.Find("DoorFR").animation["ORVManim"].length;
    		GameObject.Find("DoorFR").animation.Play("ORVManim");
		}
	}
}
