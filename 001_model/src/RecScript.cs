/*
 * Toggles the Open clip on the Recline 1 object at half speed; the opening click also hides
 * target1 and target2, while the closing click leaves them as they are.
 */
using UnityEngine;

public class RecScript : MonoBehaviour 
{
	private int x = 0;
	
	
	public GameObject target1;
	public GameObject target2;
	
	
	
	public bool state1;
	public bool state2;
	
	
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
			
			
			
		// Hiding happens only on the opening click, and nothing here shows these targets again.
		NGUITools.SetActive(target1, false);
		NGUITools.SetActive(target2, false);
			
			GameObject.Find("Recline 1").animation["Open"].speed = 0.5f;
    		GameObject.Find("Recline 1").animation["Open"].time = 0;
    		GameObject.Find("Recline 1").animation.Play("Open");
		}
		else if(x==1){
			x=0;
		
			GameObject.Find("Recline 1").animation["Open"].speed = -0.5f;
    		GameObject.Find("Recline 1").animation["Open"].time = GameObject.Find("Recline 1").animation["Open"].length;
    		GameObject.Find("Recline 1").animation.Play("Open");
	}
	}
}
