/*
 * Runs two clips in step from one toggle: window_screen on RetractableWindow and Rectbar on
 * polySurface53, both at half speed, forward from zero on one click and backward from their
 * lengths on the next.
 */
using UnityEngine;

public class RetractBtn1 : MonoBehaviour 
{
	/// <summary>
	/// 0 means both clips are next played forward; 1 means both are next played in reverse.
	/// </summary>
	private int x = 0;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnClick ()
	{
		if(x == 0){
			GameObject.Find("RetractableWindow").animation["window_screen"].speed =  0.5f;
    		GameObject.Find("RetractableWindow").animation["window_screen"].time = 0;
    		GameObject.Find("RetractableWindow").animation.Play("window_screen");
			
			GameObject.Find("polySurface53").animation["Rectbar"].speed =  0.5f;
    		GameObject.Find("polySurface53").animation["Rectbar"].time = 0;
    		GameObject.Find("polySurface53").animation.Play("Rectbar");
			
			
			x = 1;	
		}
	
		else if(x == 1){
			GameObject.Find("RetractableWindow").animation["window_screen"].speed = -0.5f;
    		GameObject.Find("RetractableWindow").animation["window_screen"].time = GameObject.Find("RetractableWindow").animation["window_screen"].length;
    		GameObject.Find("RetractableWindow").animation.Play("window_screen");
			
			
			// Rectbar reverses from its own length, so if its clip is shorter than window_screen,
			// it reaches frame zero first.
			GameObject.Find("polySurface53").animation["Rectbar"].speed =  -0.5f;
    		GameObject.Find("polySurface53").animation["Rectbar"].time = 	GameObject.Find("polySurface53").animation["Rectbar"].length;
    		GameObject.Find("polySurface53").animation.Play("Rectbar");
			
			
			
			x = 0;	
		}
	}
}
