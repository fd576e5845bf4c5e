/*
 * Opens and closes the RRArmrest clip on RearArmrest, sharing state with RRCupBtn and RRTrayBtn
 * through the static NGUITools flags ArmAnim, CupAnim and TrayAnim. Before playing the armrest
 * forward, it closes the cup holder and the tray if their flags read 1 and resets those flags to
 * 0.
 */
using UnityEngine;

public class RRArmrest : MonoBehaviour 
{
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
		// With state1 false, every click also shows target1 and hides target2.
		if (!state1)
		{	
			target1.SetActive(true);
			target2.SetActive(false);
		}
		
			if (NGUITools.ArmAnim == 0){
				
				if(NGUITools.CupAnim == 1){
					// The cup holder closes at speed -1 here, twice the -0.5 rate that RRCupBtn
					// uses for its own closing click.
					GameObject.Find("CupHolder").animation["open"].speed = -1;
    				GameObject.Find("CupHolder").animation["open"].time = GameObject.Find("CupHolder").animation["open"].length;
    				GameObject.Find("CupHolder").animation.Play("open");
					NGUITools.CupAnim = 0;
					
				}
				
				if(NGUITools.TrayAnim == 1){
					GameObject.Find("Open_1").animation["ArmrestTray"].speed = -1;
				 	GameObject.Find("Open_1").animation["ArmrestTray"].time = GameObject.Find("Open_1").animation["ArmrestTray"].length;
				 	GameObject.Find("Open_1").animation.Play("ArmrestTray");
				 	NGUITools.TrayAnim = 0;
					
				}
			
				
				GameObject.Find("RearArmrest").animation["RRArmrest"].speed = .5f;
    			GameObject.Find("RearArmrest").animation["RRArmrest"].time = 0;
    			GameObject.Find("RearArmrest").animation.Play("RRArmrest");
				
    			NGUITools.ArmAnim = 1;
				
				
				
			}
		else if (NGUITools.ArmAnim == 1)
		{
			GameObject.Find("RearArmrest").animation["RRArmrest"].speed = -.5f;
    		GameObject.Find("RearArmrest").animation["RRArmrest"].time = GameObject.Find("RearArmrest").animation["RRArmrest"].length;
    		GameObject.Find("RearArmrest").animation.Play("RRArmrest");
			
    		NGUITools.ArmAnim = 0;
			
			
		}
	}
}
