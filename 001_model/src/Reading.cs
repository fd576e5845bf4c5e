/*
 * Toggles two spotlight clips as a pair: each click plays Spotlight-LH and Spotlight-RH on their
 * objects in the same direction, either forward from zero or backward from their ends.
 */
using UnityEngine;

public class Reading : MonoBehaviour 
{
	/// <summary>
	/// One flag drives both clips, so this script never sends them in opposite directions.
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
			GameObject.Find("Spotlight-LH").animation["Spotlight-LH"].speed = 1;
    		GameObject.Find("Spotlight-LH").animation["Spotlight-LH"].time = 0;
    		GameObject.Find("Spotlight-LH").animation.Play("Spotlight-LH");
			
			
			GameObject.Find("Spotlight-RH").animation["Spotlight-RH"].speed = 1;
    		GameObject.Find("Spotlight-RH").animation["Spotlight-RH"].time = 0;
    		GameObject.Find("Spotlight-RH").animation.Play("Spotlight-RH");
		}
		else if(x==1){
			x=0;
			// Each clip reverses from its own length at speed -1, so both return to their first
			// frame at the normal rate.
			GameObject.Find("Spotlight-LH").animation["Spotlight-LH"].speed = -1;
			GameObject.Find("Spotlight-LH").animation["Spotlight-LH"].time = GameObject.Find("Spotlight-LH").animation["Spotlight-LH"].length;
			GameObject.Find("Spotlight-LH").animation.Play("Spotlight-LH");
			
			
			GameObject.Find("Spotlight-RH").animation["Spotlight-RH"].speed = -1;
    		GameObject.Find("Spotlight-RH").animation["Spotlight-RH"].time = GameObject.Find("Spotlight-RH").animation["Spotlight-RH"].length;
    		GameObject.Find("Spotlight-RH").animation.Play("Spotlight-RH");
	}
	}
}
