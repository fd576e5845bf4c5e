/*
 * Toggles the car's headlamp display on each click, alternating between an opened and a closed
 * state held in the private counter x. Opening writes a fixed car rotation, camera rotation, field
 * of view and animate flag into static NGUITools fields, shows target1 and hides target2, plays
 * four headlamp clips forward and puts Tex1 on four surfaces. Closing hides target1, plays the
 * same clips backward and puts Tex2 back. Each named scene object must exist and be active,
 * because GameObject.Find returns null otherwise.
 */
using UnityEngine;

public class Headlamps : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	public bool state1 = false;
	public bool state2 = false;
	/// <summary>
	/// 0 means the next click opens and 1 means it closes; the counter belongs to each instance, so
	/// two Headlamps components toggle independently.
	/// </summary>
	private int x =0;
	
	public Texture Tex1;
	public Texture Tex2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Runs when NGUI sends this object a click message.
	/// </summary>
	void OnClick()
	{	
		if(x==0)
		{
			x=1;
			// Only the opening branch writes these camera values, so closing leaves them at the
			// opened view.
			NGUITools .carRot = new Vector3(0, 310, 0);
	        NGUITools .camRot = new Vector3(345, 0, 0);
	        NGUITools .camFov = 40;
	        NGUITools .Animate = true;
	        NGUITools.SetActive(target1,true);
			NGUITools.SetActive(target2,false);
			GameObject.Find("Headlamp-LH-Ele").animation["HeadlampLH"].speed = 1f;
			// Rewinding to 0 with speed 1 makes the clip start from its first frame even if an
			// earlier reverse play stopped partway.
			GameObject.Find("Headlamp-LH-Ele").animation["HeadlampLH"].time = 0;
			GameObject.Find("Headlamp-LH-Ele").animation.Play("HeadlampLH");
			GameObject.Find("Headlamp-RH-Ele").animation["HeadlampRH"].speed = 1f;
			GameObject.Find("Headlamp-RH-Ele").animation["HeadlampRH"].time = 0;
			GameObject.Find("Headlamp-RH-Ele").animation.Play("HeadlampRH");
			GameObject.Find("Headlamp1-LH-Ele").animation["HeadlampLH"].speed = 1f;
			GameObject.Find("Headlamp1-LH-Ele").animation["HeadlampLH"].time = 0;
			GameObject.Find("Headlamp1-LH-Ele").animation.Play("HeadlampLH");
			GameObject.Find("Headlamp1-RH-Ele").animation["HeadlampRH"].speed = 1f;
			GameObject.Find("Headlamp1-RH-Ele").animation["HeadlampRH"].time = 0;
			GameObject.Find("Headlamp1-RH-Ele").animation.Play("HeadlampRH");
			GameObject.Find("polySurface32").renderer.material.SetTexture("_MainTex", Tex1);//for selected
			GameObject.Find("polySurface31").renderer.material.SetTexture("_MainTex", Tex1);//for selected
			GameObject.Find("polySurface36").renderer.material.SetTexture("_MainTex", Tex1);//for selected
			GameObject.Find("polySurface35").renderer.material.SetTexture("_MainTex", Tex1);//for selected	
		}
		else if(x==1)
		{
			
			x=0;
			// target2, hidden on opening, is not shown again here.
			NGUITools.SetActive(target1,false);
			GameObject.Find("Headlamp-LH-Ele").animation["HeadlampLH"].speed = -1f;
			// Starting at the clip's end with speed -1 plays it backwards; for a 2-second clip,
			// time is set to 2 and runs down to 0, undoing the opening motion.
			GameObject.Find("Headlamp-LH-Ele").animation["HeadlampLH"].time = GameObject.Find("Headlamp-LH-Ele").animation["HeadlampLH"].length;
			GameObject.Find("Headlamp-LH-Ele").animation.Play("HeadlampLH");
			GameObject.Find("Headlamp-RH-Ele").animation["HeadlampRH"].speed = -1f;
			GameObject.Find("Headlamp-RH-Ele").animation["HeadlampRH"].time = GameObject.Find("Headlamp-RH-Ele").animation["HeadlampRH"].length;
			GameObject.Find("Headlamp-RH-Ele").animation.Play("HeadlampRH");
			GameObject.Find("Headlamp1-LH-Ele").animation["HeadlampLH"].speed = -1f;
			GameObject.Find("Headlamp1-LH-Ele").animation["HeadlampLH"].time = GameObject.Find("Headlamp1-LH-Ele").animation["HeadlampLH"].length;
			GameObject.Find("Headlamp1-LH-Ele").animation.Play("HeadlampLH");
			GameObject.Find("Headlamp1-RH-Ele").animation["HeadlampRH"].speed = -1f;
			GameObject.Find("Headlamp1-RH-Ele").animation["HeadlampRH"].time = GameObject.Find("Headlamp1-RH-Ele").animation["HeadlampRH"].length;
			GameObject.Find("Headlamp1-RH-Ele").animation.Play("HeadlampRH");
			GameObject.Find("polySurface32").renderer.material.SetTexture("_MainTex", Tex2);//for selected
			GameObject.Find("polySurface31").renderer.material.SetTexture("_MainTex", Tex2);//for selected
			GameObject.Find("polySurface36").renderer.material.SetTexture("_MainTex", Tex2);//for selected
			GameObject.Find("polySurface35").renderer.material.SetTexture("_MainTex", Tex2);//for selected	
		}    
	}
}
