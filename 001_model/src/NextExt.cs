/*
 * Each click on its widget shows target1 and hides target2, target3 and target4.
 */
using UnityEngine;


public class NextExt : MonoBehaviour 
{
	
	
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	
	
	
	public bool state1;
	public bool state2;
	
	
	
	public int y = 0;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		

		
	}
	
	void OnClick ()
	{
	// The calls run in order, so if target1 is also assigned to a later slot, it ends up hidden.
	NGUITools.SetActive(target1, true);
	NGUITools.SetActive(target2, false);
	NGUITools.SetActive(target3, false); 
	NGUITools.SetActive(target4, false); 
	}
	
}
