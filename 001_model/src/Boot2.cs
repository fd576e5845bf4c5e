/*
 * Works like Boot1 for Boot_2 but has no tray. A click plays Open1 or Open2 and flips
 * NGUITools.Boot2, and Update keeps both button colliders off while either clip plays.
 */
using UnityEngine;

public class Boot2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(GameObject.Find("Boot_2").animation["Open1"].enabled)
		{
			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = false;
		}

		else if(GameObject.Find("Boot_2").animation["Open2"].enabled)
		{
			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = false;
		}
		
		else if(!GameObject.Find("Boot_2").animation["Open1"].enabled)
		{
			// Boot2Btn is re-enabled only when Boot1 is 0. While boot 1 is open, Boot2Btn stays
			// off until Boot1's closing click turns it back on.
			if(NGUITools.Boot2 == 1 && NGUITools.Boot1 == 0)
			{
				GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = true;
				
			}
			else if(NGUITools.Boot2 == 0 && NGUITools.Boot1 == 0)
			{
				GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = true;
				
			}
		}
		
		
	}
	void OnClick()
	{

		if(NGUITools.Boot2 == 0)
		{
		   	GameObject.Find("Boot_2").animation.Play("Open1");
			
			// Boot1's Update re-enables Boot1Btn only once Boot2 is back to 0.
			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = false;

			NGUITools.Boot2 = 1;
			
		}

		else if(NGUITools.Boot2 == 1)
		{
			GameObject.Find("Boot_2").animation.Play("Open2");

			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = true;

			NGUITools.Boot2 = 0;
		}

		
  
	}
}
