/*
 * On click, turns target6 on and targets 1 to 5 off, then plays ColBtn2 on ColButton and FeaBtn3
 * on FeaButton.
 */
using UnityEngine;

public class VarBurronPre : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	
public bool state1 , state2 ,state3,state4;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	
	void OnClick () {           
			// All six targets are set on every click, so the result is the same whatever was
			// showing before.
			NGUITools.SetActive(target1,false) ;
			NGUITools.SetActive(target2,false) ;
			NGUITools.SetActive(target3,false) ;
			NGUITools.SetActive(target4,false) ;
			NGUITools.SetActive(target5,false) ;
		
			NGUITools.SetActive(target6,true) ;
		 // Both buttons animate together on each click, with no check on their current state.
		 GameObject.Find("ColButton").animation.Play("ColBtn2");	
		
		GameObject.Find("FeaButton").animation.Play("FeaBtn3");

	}
}
