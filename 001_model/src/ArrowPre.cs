using UnityEngine;

/// <summary>
/// Lowers the lower menu panel; unlike ArrowClick, it leaves target3 active.
/// </summary>
public class ArrowPre : MonoBehaviour {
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
		NGUITools.SetActive(target3, true);

		// Needs an ArrowDown clip on LowerPanel1.
		GameObject.Find("LowerPanel1").animation.Play("ArrowDown");
	}
}
