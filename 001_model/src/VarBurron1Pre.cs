using UnityEngine;

/// <summary>
/// On click, leaves target5 as the only one of its six targets switched on, then plays the FeaBtn7
/// clip on FeaButton1.
/// </summary>
public class VarBurron1Pre : MonoBehaviour {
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
		// Every target is set explicitly, so the outcome does not depend on which ones were on
		// before the click.
		NGUITools.SetActive(target1,false) ;
		NGUITools.SetActive(target2,false) ;
		NGUITools.SetActive(target3,false) ;
		NGUITools.SetActive(target4,false) ;
		NGUITools.SetActive(target5,true) ;
		
		NGUITools.SetActive(target6,false) ;
		
		// Only the clip is played; no speed or time is set, so it uses whatever values the clip
		// last had.
		GameObject.Find("FeaButton1").animation.Play("FeaBtn7");	
		
	}
}
