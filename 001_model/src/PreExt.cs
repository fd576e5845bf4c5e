using UnityEngine;


public class PreExt : MonoBehaviour 
{
	
	
	
	public GameObject target1;
	public GameObject target2;
	
	
	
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
	
	/// <summary>
	/// Shows target1 and hides target2; clicking again has no further effect.
	/// </summary>
	void OnClick ()
	{
	NGUITools.SetActive(target1, true);
	NGUITools.SetActive(target2, false);
	}
	
}
