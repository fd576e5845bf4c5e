/*
 * Every click shows target1 and replays the "open" clip on Lumber_Verticle from its start at 0.8
 * speed, so it never runs backward.
 */
using UnityEngine;

public class LumbScript : MonoBehaviour {
	
	
	
	public GameObject target1;
	public bool state1 = false;
		
	void Start () 
	{
		
	}
	
	void Update ()
	{
	
	}
	
	void OnClick()
	{            
		NGUITools.SetActive(target1, true);
		
		
		GameObject.Find("Lumber_Verticle").animation["open"].speed = 0.8f;
		GameObject.Find("Lumber_Verticle").animation["open"].time = 0;
		GameObject.Find("Lumber_Verticle").animation.Play("open");
		
	}
	
	
}
