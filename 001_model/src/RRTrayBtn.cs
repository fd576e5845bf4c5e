/*
 * Opens and closes the ArmrestTray clip on Open_1 and records its state in NGUITools.TrayAnim,
 * which RRArmrest reads.
 */
using UnityEngine;

public class RRTrayBtn : MonoBehaviour 
{
	
	
	
	public GameObject target1;
	public GameObject target2;
	
	
	
	public bool state1;
	public bool state2;
	
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		
	}
	
	void OnClick ()
	{
		if (!state1)
		{	
			target1.SetActive(true);
			target2.SetActive(false);
				
		}
		
			if (NGUITools.TrayAnim == 0){
				// With ArmAnim at 1, the tray stays shut and TrayAnim stays 0, so the click only
				// changes the target visibility above.
				if (NGUITools.ArmAnim == 1)
				{
				}
				
				else if (NGUITools.ArmAnim == 0)
				{
				GameObject.Find("Open_1").animation["ArmrestTray"].speed = .5f;
    			GameObject.Find("Open_1").animation["ArmrestTray"].time = 0;
    			GameObject.Find("Open_1").animation.Play("ArmrestTray");
				
    			NGUITools.TrayAnim = 1;
				}
			}
		else if (NGUITools.TrayAnim == 1)
		{
			// Closing needs no ArmAnim check and always reverses from the clip's end at half
			// speed.
			GameObject.Find("Open_1").animation["ArmrestTray"].speed = -.5f;
    		GameObject.Find("Open_1").animation["ArmrestTray"].time = GameObject.Find("Open_1").animation["ArmrestTray"].length;
    		GameObject.Find("Open_1").animation.Play("ArmrestTray");
			
    		NGUITools.TrayAnim = 0;
			
			
		}
	}
}
