/*
 * Each click activates target1 and restarts the "open" clip on Lumber_Arrow from time 0 at 0.8
 * speed, so repeated clicks replay it.
 */
using UnityEngine;

public class Lumb1Script : MonoBehaviour {
	
	
	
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
		
		
		GameObject.Find("Lumber_Arrow").animation["open"].speed = 0.8f;
		GameObject.Find("Lumber_Arrow").animation["open"].time = 0;
		GameObject.Find("Lumber_Arrow").animation.Play("open");	
		
	}
	
	
}
