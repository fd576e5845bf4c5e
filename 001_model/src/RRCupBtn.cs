/*
 * Opens and closes the rear cup holder and its cover, coordinating with the armrest through
 * NGUITools.CupAnim and NGUITools.ArmAnim. A click from the closed state opens both only while
 * ArmAnim is 0; while ArmAnim is 1 it plays both backward instead. Closing from the open state
 * reverses only the holder, and Update then runs the cover backward.
 */
using UnityEngine;

public class RRCupBtn : MonoBehaviour 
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
	// Each frame, while the holder's open clip is enabled and CupAnim reads 0, the cover's open
	// clip is restarted backward from its end.
	if(GameObject.Find("CupHolder").animation["open"].enabled){
		if(NGUITools.CupAnim == 0){
			
		GameObject.Find("Cupholdercover").animation["open"].speed = -1;
		GameObject.Find("Cupholdercover").animation["open"].time = GameObject.Find("Cupholdercover").animation["open"].length;
		GameObject.Find("Cupholdercover").animation.Play("open");
		}
	}
		
	}
	
	void OnClick ()
	{
		
		
		
		if (!state1)
		{	
			target1.SetActive(true);
			target2.SetActive(false);
				
		}
		
		
			
			if (NGUITools.CupAnim == 0){	
			
			

			
				if (NGUITools.ArmAnim == 1)
				{
				GameObject.Find("CupHolder").animation["open"].speed = -1;
    			GameObject.Find("CupHolder").animation["open"].time = GameObject.Find("CupHolder").animation["open"].length;
    			GameObject.Find("CupHolder").animation.Play("open");
				
				GameObject.Find("Cupholdercover").animation["open"].speed = -1;
    			GameObject.Find("Cupholdercover").animation["open"].time = GameObject.Find("Cupholdercover").animation["open"].length;
    			GameObject.Find("Cupholdercover").animation.Play("open");
				
    			NGUITools.CupAnim = 0;
				}
				
				else if (NGUITools.ArmAnim == 0)
				{
				// The holder opens at half speed while the cover runs at full speed, so a cover
				// clip as long as the holder's finishes in half the time.
				GameObject.Find("CupHolder").animation["open"].speed = .5f;
    			GameObject.Find("CupHolder").animation["open"].time = 0;
    			GameObject.Find("CupHolder").animation.Play("open");
				
				GameObject.Find("Cupholdercover").animation["open"].speed = 1;
    			GameObject.Find("Cupholdercover").animation["open"].time = 0;
    			GameObject.Find("Cupholdercover").animation.Play("open");
				
    			NGUITools.CupAnim = 1;
				}
			}
		else if (NGUITools.CupAnim == 1)
		{
			GameObject.Find("CupHolder").animation["open"].speed = -.5f;
    		GameObject.Find("CupHolder").animation["open"].time = GameObject.Find("CupHolder").animation["open"].length;
    		GameObject.Find("CupHolder").animation.Play("open");
			
    		NGUITools.CupAnim = 0;
			
			
		}
	}
}
