/*
 * Toggles the "Open" clip on the object named 12motion. The first click hides target1 and target2
 * and plays the clip forward, and the next click plays it backward from its end.
 */
using UnityEngine;

public class Motion : MonoBehaviour {
	
	int x = 0;
	
	public GameObject target1;
	public GameObject target2;
	public bool state1 = false;
	public bool state2 = false;
		
	void Start () 
	{
		
	}
	
	void Update ()
	{
		
	}
	
	void OnClick()
	{                
		if(x == 0)
		{
			
			x = 1;
			
			
			NGUITools.SetActive (target1, false);
			NGUITools.SetActive (target2, false);
			
			GameObject.Find("12motion").animation["Open"].speed = 1f;
			GameObject.Find("12motion").animation["Open"].time = 0;
			GameObject.Find("12motion").animation.Play("Open");	
		
		}
		else if(x == 1) 
		{
			
			
			x = 0;
					
			
			GameObject.Find("12motion").animation["Open"].speed = -1f;
			// Starting at the clip's length lets speed -1 run it back to 0; the targets hidden on
			// open are not shown again.
			GameObject.Find("12motion").animation["Open"].time =  GameObject.Find("12motion").animation["Open"].length;
			GameObject.Find("12motion").animation.Play("Open");	
		}
      
	}
	
	
}
