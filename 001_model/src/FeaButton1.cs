/*
 * On click, shows targets 1, 4 and 6 and hides targets 2, 5, 7 and 8.
 */
using UnityEngine;

public class FeaButton1 : MonoBehaviour {
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	
	public bool state1 = false;
	public bool state2 = false;
	public bool state3 = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// No state is kept between clicks, so repeated clicks give the same result.
	/// </summary>
	void OnClick(){
		NGUITools.SetActive(target1, true);
		NGUITools.SetActive(target2, false);
		
		NGUITools.SetActive(target4, true);
		NGUITools.SetActive(target5, false);
		NGUITools.SetActive(target6, true);
		NGUITools.SetActive(target7, false);
		NGUITools.SetActive(target8, false);
	}
}
