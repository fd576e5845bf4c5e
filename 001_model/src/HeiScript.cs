/*
 * Opens and closes the FrontBack object's open clip on alternate clicks, playing it forward from 0
 * when x is 0 and backward from its end when x is 1. Opening also hides target1 and target2, and
 * closing does not show them again.
 */
using UnityEngine;

public class HeiScript : MonoBehaviour {
	
	private int x =0;
	public GameObject target1;
	public GameObject target2;

	public bool state1 = false;
	public bool state2 = false;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		if(x == 0)
		{
			x = 1;
			NGUITools.SetActive (target1, false);
			NGUITools.SetActive (target2, false);
			GameObject.Find("FrontBack").animation["open"].speed = 1f;
			GameObject.Find("FrontBack").animation["open"].time = 0;
			GameObject.Find("FrontBack").animation.Play("open");
		}
		else if(x == 1)
		{
			x = 0;
			
			GameObject.Find("FrontBack").animation["open"].speed = -1f; 
			GameObject.Find("FrontBack").animation["open"].time = GameObject.Find("FrontBack").animation["open"].length;
			GameObject.Find("FrontBack").animation.Play("open");
		}
	}
	
}
