/*
 * On click, shows targets 1, 4, 6 and 8, hides targets 2, 3, 5, 7, 9 and 10, then plays the
 * ColBtn2 clip on the object named ColButton.
 */
using UnityEngine;

public class FeaClick : MonoBehaviour {
	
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
	
	public bool state1 = false;
	public bool state2 = false;
	public bool state3 = false;
	public bool state4 = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnClick(){
		NGUITools.SetActive(target1, true);
		NGUITools.SetActive(target2, false);
		NGUITools.SetActive(target3, false);
		NGUITools.SetActive(target4, true);
		NGUITools.SetActive(target5, false);
		
		NGUITools.SetActive(target6, true);
		NGUITools.SetActive(target7, false);
		NGUITools.SetActive(target8, true);
		NGUITools.SetActive(target9, false);
		NGUITools.SetActive(target10, false);
		// Find returns only an active object, so ColButton must be active in the scene when this
		// runs, or the animation access throws.
		GameObject.Find("ColButton").animation.Play("ColBtn2");
	}
}
