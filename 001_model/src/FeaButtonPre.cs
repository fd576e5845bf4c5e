/*
 * On click, hides targets 1, 2, 3 and 5, shows target4, and plays the FeaBtn5 clip on the object
 * named FeaButton.
 */
using UnityEngine;

public class FeaButtonPre : MonoBehaviour {
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	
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
		NGUITools.SetActive(target1, false);
		NGUITools.SetActive(target2, false);
		NGUITools.SetActive(target3, false);
		
		NGUITools.SetActive(target4, true);
		NGUITools.SetActive(target5, false);
		// GameObject.Find searches only active objects, so FeaButton must be active when this
		// runs.
		GameObject.Find("FeaButton").animation.Play("FeaBtn5");
	}
}
