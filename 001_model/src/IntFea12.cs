/*
 * Toggles target1 and target2 for the WindowWindscreen interior state, using NGUITools.x12 as its
 * slot in the shared x1 to x13 flags. If x12 is 0, a click stores eInteriorState_WindowWindscreen
 * in model.AppModel.eInteriorState, shows the pair, hides target3 to target15 and chk1 to chk12,
 * and sets x12 to 1 with every other flag at 0. If x12 is 1, the click hides the pair and sets x12
 * to 0.
 */
using UnityEngine;

public class IntFea12 : MonoBehaviour {
	
	
	
	
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	public GameObject target9;
	public GameObject target10;
	public GameObject target11;
	public GameObject target12;
	public GameObject target13;
	public GameObject target14;
	public GameObject target15;
	
	
	
	public GameObject chk1;
	public GameObject chk2;
	public GameObject chk3;
	public GameObject chk4;
	public GameObject chk5;
	public GameObject chk6;
	public GameObject chk7;
	public GameObject chk8;
	public GameObject chk9;
	public GameObject chk10;
	public GameObject chk11;
	public GameObject chk12;
	
	public bool chk1ST = false;
	public bool chk2ST = false;
	public bool chk3ST = false;
	public bool chk4ST = false;
	public bool chk5ST = false;
	public bool chk6ST = false;
	public bool chk7ST = false;
	public bool chk8ST = false;
	public bool chk9ST = false;
	public bool chk10ST = false;
	public bool chk11ST = false;
	public bool chk12ST = false;
	
	/// <summary>
	/// Not the value OnClick updates; that is model.AppModel.eInteriorState.
	/// </summary>
	public static model.EInteriorState eInteriorState = model.EInteriorState.eInteriorState_None;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
	
	    if(NGUITools.x12 == 0){
			
				
				model.AppModel.eInteriorState = model.EInteriorState.eInteriorState_WindowWindscreen;
				NGUITools.SetActive(target1,true);
				NGUITools.SetActive(target2,true);
				NGUITools.SetActive(target3,false);
				NGUITools.SetActive(target4,false);
				NGUITools.SetActive(target5,false);
				NGUITools.SetActive(target6,false);
				NGUITools.SetActive(target7,false);
				NGUITools.SetActive(target8,false);
				NGUITools.SetActive(target9,false);
				NGUITools.SetActive(target10,false);
				NGUITools.SetActive(target11,false);
				NGUITools.SetActive(target12,false);
				NGUITools.SetActive(target13,false);
				NGUITools.SetActive(target14,false);
				NGUITools.SetActive(target15,false);
			
				NGUITools.SetActive(chk1,false);
				NGUITools.SetActive(chk2,false);
				NGUITools.SetActive(chk3,false);
				NGUITools.SetActive(chk4,false);
				NGUITools.SetActive(chk5,false);
				NGUITools.SetActive(chk6,false);
				NGUITools.SetActive(chk7,false);
				NGUITools.SetActive(chk8,false);
				NGUITools.SetActive(chk9,false);
				NGUITools.SetActive(chk10,false);
				NGUITools.SetActive(chk11,false);
				NGUITools.SetActive(chk12,false);
				
			     // Zeroing the other flags leaves x12 as the only one at 1; for example, x11 at 1
			     // from IntFea11 drops to 0, so that button reopens on its next click.
			     NGUITools.x1=0;
		        NGUITools.x2=0;
		        NGUITools.x3=0;
		        NGUITools.x4=0;
		        NGUITools.x5=0;
		        NGUITools.x6=0;
		        NGUITools.x7=0; 
		        NGUITools.x8=0;
		        NGUITools.x9=0;
		        NGUITools.x10=0;
		        NGUITools.x11=0;
		        NGUITools.x12=1;
		        NGUITools.x13=0;
		
				
			}
			else if (NGUITools.x12 == 1)
			{
				// The other targets and chk objects are not shown again, and the app model stays
				// at WindowWindscreen.
				NGUITools.SetActive(target1,false);
				NGUITools.SetActive(target2,false);
				NGUITools.x12=0;
				
			}
		
		
	}
}
