using UnityEngine;
using model;

/// <summary>
/// Reading lamp button. Its open or closed state is kept in the shared static NGUITools.x13 rather
/// than in this component, so every instance of this script reads and writes the same flag.
/// </summary>
public class IntFea13 : MonoBehaviour 
{
	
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
	public bool state1 = false;
	public bool state2 = false;
	public bool state3 = false;
	public bool state4 = false;
	public bool state5 = false;
	public bool state6 = false;
	public bool state7 = false;
	public bool state8 = false;
	public bool state9 = false;
	public bool state10 = false;
	public bool state11 = false;
	public bool state12 = false;
	public bool state13 = false;
	public bool state14 = false;
	public bool state15 = false;
	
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

	public static EInteriorState eInteriorState = EInteriorState.eInteriorState_None;
	// Use this for initialization
	
	void Start () 
	{
	
	}// Start
	
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}//Update
	
	/// <summary>
	/// NGUI calls this when this object's collider is clicked. Each click toggles: x13 of 0 opens,
	/// 1 closes, and any other value leaves everything unchanged.
	/// </summary>
	void OnClick()
	{
		if (NGUITools.x13==0)
		{
			// Closing does not reset this, so it keeps naming the reading lamp until another
			// feature opens.
			AppModel.eInteriorState = EInteriorState.eInteriorState_ReadingLamp;

			// target1 and target2 are this feature's own objects. They are shown on open and are
			// the only ones hidden again on close.
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, true);
	
			// All other panels and markers are hidden so that only one feature's details are
			// visible at a time.
			NGUITools.SetActive(target3, false);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target5, false);
			NGUITools.SetActive(target6, false);
			NGUITools.SetActive(target7, false);
			NGUITools.SetActive(target8, false);
			NGUITools.SetActive(target9, false);
			NGUITools.SetActive(target10, false);
			NGUITools.SetActive(target11, false);
			NGUITools.SetActive(target12, false);
			NGUITools.SetActive(target13, false);
			NGUITools.SetActive(target14, false);
			NGUITools.SetActive(target15, false);
			
			NGUITools.SetActive(chk1, false);
			NGUITools.SetActive(chk2, false);
			NGUITools.SetActive(chk3, false);
			NGUITools.SetActive(chk4, false);
			NGUITools.SetActive(chk5, false);
			NGUITools.SetActive(chk6, false);
			NGUITools.SetActive(chk7, false);
			NGUITools.SetActive(chk8, false);
			NGUITools.SetActive(chk9, false);
			NGUITools.SetActive(chk10, false);
			NGUITools.SetActive(chk11, false);
			NGUITools.SetActive(chk12, false);

			// Every shared flag is zeroed and only x13 is set to 1. A button whose flag stayed 1
			// from an earlier open would close on its next click instead of opening.
			NGUITools.x1 = 0;
			NGUITools.x2 = 0;
			NGUITools.x3 = 0;
			NGUITools.x4 = 0;
			NGUITools.x5 = 0;
			NGUITools.x6 = 0;
			NGUITools.x7 = 0;
			NGUITools.x8 = 0;
			NGUITools.x9 = 0;
			NGUITools.x10 = 0;
			NGUITools.x11 = 0;
			NGUITools.x12 = 0;
			NGUITools.x13 = 1;
		}
		
		else if (NGUITools.x13==1)
		{
			// Only this feature's two objects are hidden. Panels hidden on open stay hidden, and
			// no other flag changes.
			NGUITools.SetActive(target1, false);
			NGUITools.SetActive(target2, false);

			NGUITools.x13 = 0;
		}
	}

}//IntFea13
