/*
 * Switches the interior view to free mode on click. It sets model.AppModel.eInteriorState to
 * eInteriorState_Free, deactivates all thirteen chk objects and all sixteen targets, and resets
 * the shared values NGUITools.x1 through x13 to 0.
 */
using UnityEngine;

public class FreeCamScript : MonoBehaviour {
	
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
	
	public GameObject target16;
	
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
	public GameObject chk13;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		// Setting the mode is the only change here that is not a reset; everything after it
		// returns objects and shared values to their off or zero state.
		model.AppModel.eInteriorState = model.EInteriorState.eInteriorState_Free;
		
		// Every chk object is switched off without checking its current state, so clicking again
		// has no further effect.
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
		NGUITools.SetActive(chk13, false);
		
		// The sixteen targets are likewise all hidden, whichever of them were showing.
		NGUITools.SetActive(target1, false);
		NGUITools.SetActive(target2, false);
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
		
		NGUITools.SetActive(target16, false);
		
		// Each of the thirteen shared values goes back to 0, the same reset value for all of them.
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
		NGUITools.x13= 0;
	}
}
