using UnityEngine;

/// <summary>
/// Raises the lower menu panel; pairs with ArrowPre, which lowers it.
/// </summary>
public class ArrowClick : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		NGUITools.SetActive(target1, true);
		NGUITools.SetActive(target2, false);
		NGUITools.SetActive(target3, false);
		
		// Play with a clip name needs a clip named ArrowUp on LowerPanel1's Animation component.
		GameObject.Find("LowerPanel1").animation.Play("ArrowUp");
	}
}
