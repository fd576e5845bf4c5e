/*
 * Toggles the open clip on BR_Win at half speed: one click plays it forward from zero, and the
 * next plays it backward from the clip's length.
 */
using UnityEngine;

public class RR_Script : MonoBehaviour 
{
	/// <summary>
	/// 0 before an opening click, 1 before a closing click.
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
			
			GameObject.Find("BR_Win").animation["open"].speed = 0.5f;
    		GameObject.Find("BR_Win").animation["open"].time = 0;
    		GameObject.Find("BR_Win").animation.Play("open");
		}
		else if(x==1){
			x=0;
		
			GameObject.Find("BR_Win").animation["open"].speed = -0.5f;
    		GameObject.Find("BR_Win").animation["open"].time = GameObject.Find("BR_Win").animation["open"].length;
    		GameObject.Find("BR_Win").animation.Play("open");
	}
	}
}
