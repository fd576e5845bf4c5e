/*
 * Toggles the open clip on Lamella cover at half speed, forward from time zero on one click and
 * backward from the clip's length on the next.
 */
using UnityEngine;

public class RectraBtn : MonoBehaviour 
{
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
		if(x ==0){
			GameObject.Find("Lamella cover").animation["open"].speed =  0.5f;
    		GameObject.Find("Lamella cover").animation["open"].time = 0;
    		GameObject.Find("Lamella cover").animation.Play("open");
			
			// x flips to 1 here, so the following click takes the reverse branch.
			x = 1;	
		}
		else if(x ==1){
			GameObject.Find("Lamella cover").animation["open"].speed = -0.5f;
    		GameObject.Find("Lamella cover").animation["open"].time = GameObject.Find("Lamella cover").animation["open"].length;
    		GameObject.Find("Lamella cover").animation.Play("open");
			
			x = 0;	
		}
	}
}
