using UnityEngine;

/// <summary>
/// On click, switches target1, target5, target7 and target9 on and targets 2, 3, 4, 6, 8 and 10
/// off, then plays ColBtn1 on ColButton and FeaBtn1 on FeaButton.
/// </summary>
public class VarClick : MonoBehaviour {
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
	
	
	public bool state1 , state2 ,state3,state4;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnClick () {  
		// Each of the ten targets is set explicitly, so the result does not depend on earlier
		// clicks or on which panel was showing.
		NGUITools.SetActive(target1,true) ;
		NGUITools.SetActive(target2,false) ;
		NGUITools.SetActive(target3,false) ;
		NGUITools.SetActive(target4,false) ;
		
		NGUITools.SetActive(target5,true) ;
		NGUITools.SetActive(target6,false) ;
		NGUITools.SetActive(target7,true) ;
		NGUITools.SetActive(target8,false) ;
		NGUITools.SetActive(target9,true) ;
		NGUITools.SetActive(target10,false) ;
		// Both clips start with whatever speed and time they last had, since neither is reset
		// here.
		GameObject.Find("ColButton").animation.Play("ColBtn1");	
		
		GameObject.Find("FeaButton").animation.Play("FeaBtn1");
	}
}
