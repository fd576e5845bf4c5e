/*
 * Drives two clips from one toggle: rearscreen on RearScreen and ScreenHandle on screenHandle both
 * play forward on one click and backward from their ends on the next, at normal speed.
 */
using UnityEngine;

public class RRArmrestBtn : MonoBehaviour 
{
	
	/// <summary>
	/// One flag serves both clips, so they always switch direction together; 0 means the next click
	/// plays forward.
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
			GameObject.Find("RearScreen").animation["rearscreen"].speed = 1;
    		GameObject.Find("RearScreen").animation["rearscreen"].time = 0;
    		GameObject.Find("RearScreen").animation.Play("rearscreen");
			
			
			GameObject.Find("screenHandle").animation["ScreenHandle"].speed = 1;
    		GameObject.Find("screenHandle").animation["ScreenHandle"].time = 0;
    		GameObject.Find("screenHandle").animation.Play("ScreenHandle");
		}
		else if(x==1){
			x=0;
			// Each clip's time is set from its own length, so clips of different lengths each
			// start reversing from their last frame.
			GameObject.Find("RearScreen").animation["rearscreen"].speed = -1;
    		GameObject.Find("RearScreen").animation["rearscreen"].time = GameObject.Find("RearScreen").animation["rearscreen"].length;
    		GameObject.Find("RearScreen").animation.Play("rearscreen");
			
			GameObject.Find("screenHandle").animation["ScreenHandle"].speed = -1;
    		GameObject.Find("screenHandle").animation["ScreenHandle"].time = GameObject.Find("screenHandle").animation["ScreenHandle"].length;
    		GameObject.Find("screenHandle").animation.Play("ScreenHandle");
		}
	}
}
