/*
 * Toggles the Open clip on the BL_Win object at half speed, opening it on one click and reversing
 * it from the clip's end on the next.
 */
using UnityEngine;

public class RL_Win : MonoBehaviour 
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
			
			// Speed 0.5 stretches playback to twice the clip length, so a 2-second clip takes 4
			// seconds.
			GameObject.Find("BL_Win").animation["Open"].speed = 0.5f;
    		GameObject.Find("BL_Win").animation["Open"].time = 0;
    		GameObject.Find("BL_Win").animation.Play("Open");
		}
		else if(x==1){
			x=0;
		
			GameObject.Find("BL_Win").animation["Open"].speed = -0.5f;
    		GameObject.Find("BL_Win").animation["Open"].time = GameObject.Find("BL_Win").animation["Open"].length;
    		GameObject.Find("BL_Win").animation.Play("Open");
	}
	}
}
