/*
 * Drives the Boot_1 open and close clips together with the TrayInt tray clip. It also keeps the
 * boot button colliders off while a clip plays. The open state lives in the shared NGUITools.Boot1
 * flag, which Boot2 also reads, so the two boots gate each other.
 */
using UnityEngine;

public class Boot1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// A clip's state stays enabled while Open1 or Open2 is playing, so both buttons stay
		// unclickable for every frame of the motion.
		if(GameObject.Find("Boot_1").animation["Open1"].enabled)
		{
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = false;
		}
		
		else if(GameObject.Find("Boot_1").animation["Open2"].enabled)
		{
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = false;
		}
		
		else if(!GameObject.Find("Boot_1").animation["Open1"].enabled)
		{
			// Reached once neither clip plays. While Boot2 is 1, neither branch matches, so
			// Boot1Btn stays as Boot2 left it.
			if(	NGUITools.Boot1 == 1 && NGUITools.Boot2 == 0)
			{
				GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = true;
				
			}
			else if(NGUITools.Boot1 == 0 && NGUITools.Boot2 == 0 )
			{
				GameObject.Find("Boot1Btn").GetComponent<BoxCollider>().collider.enabled = true;
				GameObject.Find("Boot_2").GetComponent<BoxCollider>().collider.enabled = true;
			}
		}
	

	}
	void OnClick()
	{

		if(NGUITools.Boot1 == 0)
		{
		   	GameObject.Find("Boot_1").animation.Play("Open1");

			GameObject.Find("TrayInt").animation["Tray"].speed = 1;
			GameObject.Find("TrayInt").animation["Tray"].time = 0;
			GameObject.Find("TrayInt").animation.Play("Tray");
				
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = false;
			GameObject.Find("Boot_2").GetComponent<BoxCollider>().collider.enabled = false;

			NGUITools.Boot1 = 1;

		}

		else if(NGUITools.Boot1 == 1)
		{

			GameObject.Find("Boot_1").animation.Play("Open2");
			
			// Speed -1 with time set to the clip length runs Tray backwards from its end. For
			// example, a 2 s clip plays from 2 s to 0 s, undoing the forward run above.
			GameObject.Find("TrayInt").animation["Tray"].speed = -1;
			GameObject.Find("TrayInt").animation["Tray"].time = GameObject.Find("TrayInt").animation["Tray"].length;
			GameObject.Find("TrayInt").animation.Play("Tray");
			
			GameObject.Find("Boot2Btn").GetComponent<BoxCollider>().collider.enabled = true;

			NGUITools.Boot1 = 0;
		}
		
  
	}
}
