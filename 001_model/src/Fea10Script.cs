/*
 * Shows or hides three assigned objects together on each click, keeping the on/off flag in the
 * shared static NGUITools.ExtFea10 instead of a field of its own.
 */
using UnityEngine;

public class Fea10Script : MonoBehaviour {
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	
	public bool state1 = false;
	public bool state2 = false;
	public bool state3 = false;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		// Only switching on writes the shared view values and sets Animate; switching off leaves
		// them as they were.
		if (NGUITools.ExtFea10 ==0) {
			NGUITools.ExtFea10 = 1;
			NGUITools.carRot = new Vector3(0, 110,0);
			NGUITools.camRot = new Vector3(358,0,0);
			NGUITools.camFov = 40;
			NGUITools.Animate = true;
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, true);
			NGUITools.SetActive(target3, true);
		}
		else if (NGUITools.ExtFea10 ==1) {
			NGUITools.ExtFea10 = 0;
			NGUITools.SetActive(target1, false);
			NGUITools.SetActive(target2, false);
			NGUITools.SetActive(target3, false);
		}
	}
}
