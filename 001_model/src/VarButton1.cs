using UnityEngine;

/// <summary>
/// On click, switches target1, target5 and target7 on and the other five targets off, then plays
/// FeaBtn6 on both FeaButton1 and FeaButton1Pre.
/// </summary>
public class VarButton1 : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	public bool state1 , state2 ,state3,state4;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {  
		// All eight targets are set on every click, so repeated clicks give the same result.
		NGUITools.SetActive(target1,true) ;
		NGUITools.SetActive(target2,false) ;
		NGUITools.SetActive(target3,false) ;
		NGUITools.SetActive(target4,false) ;
		
		NGUITools.SetActive(target5,true) ;
		NGUITools.SetActive(target6,false) ;
		NGUITools.SetActive(target7,true) ;
		NGUITools.SetActive(target8,false) ;
		
		// The same clip name is played on two different objects, so each needs its own clip called
		// FeaBtn6.
		GameObject.Find("FeaButton1").animation.Play("FeaBtn6");
		GameObject.Find("FeaButton1Pre").animation.Play("FeaBtn6");
		
	}
}
