/*
 * Two-state click handler that plays the "throughloading" clip on the object named "through
 * loading" forward, then backward on the next click. It tracks the phase in x and mirrors it in
 * NGUITools.ThruAnim.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
			
	public GameObject target1;
	public GameObject target2;
	public bool state1 = false;
	public bool state2 = false;
	int x = 0;
		
	void Start () 
	{
		
	}
	
	void Update ()
	{

	}
	
	void OnClick()
	{                
		// With state1 left false, every click, forward or back, shows target1 and hides target2.
		if(!state1)
		{
			target1.SetActive(true);
			target2.SetActive(false);
		}

		if(x == 0)
		{
			x = 1;
			GameObject.Find("through loading").animation["throughloading"].speed = 0.8f;
			GameObject.Find("through loading").animation["throughloading"].time = 0;
			GameObject.Find("through loading").animation.Play("throughloading");	
			NGUITools.ThruAnim = 1;
			
			// The colliders on the three RR buttons stay disabled until the reverse click turns
			// them back on.
			GameObject.Find ("RR-CupHolderBtn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find ("RR-ArmrestBtn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find ("RR-TrayBtn").GetComponent<BoxCollider>().collider.enabled = false;
		}
		else if(x == 1) 
		{
			x = 0;
			GameObject.Find("through loading").animation["throughloading"].speed = -0.8f;
			// Starting at the clip's length with speed -0.8 runs it backward to 0, so a 2 s clip
			// takes 2.5 s.
			GameObject.Find("through loading").animation["throughloading"].time =  GameObject.Find("through loading").animation["throughloading"].length;
			GameObject.Find("through loading").animation.Play("throughloading");		
			NGUITools.ThruAnim = 0;
			
			NGUITools.ArmAnim = 1;
			
			GameObject.Find ("RR-CupHolderBtn").GetComponent<BoxCollider>().collider.enabled = true;
			GameObject.Find ("RR-ArmrestBtn").GetComponent<BoxCollider>().collider.enabled = true;
			GameObject.Find ("RR-TrayBtn").GetComponent<BoxCollider>().collider.enabled = true;
		}
      
	}
	
	
}
