/*
 * Switches the scene into its interior view when clicked. It resets pTarget's rotation, turns on
 * the start and interior cameras and the interior lights, and turns off the exterior camera and
 * lights. It then applies a fixed show/hide pattern to nine targets and chk1, clears
 * NGUITools.ExtFea10, turns off the colliders on the four doors and two boot objects, sets Tex1 on
 * the front windshield and hides the wipers' renderer. It keeps no state of its own, so repeated
 * clicks reapply the same settings.
 */
using UnityEngine;

public class IntClick : MonoBehaviour {

	public GameObject pTarget;
	public GameObject pStartCamera;
	public GameObject pExteriorCamera;
	public GameObject pInteriorCamera;
	public GameObject interior_lights;
	public GameObject exterior_lights;
	public Texture Tex1;
	
	public  GameObject target1;
	public  GameObject target2;
	public  GameObject target3;
	public  GameObject target4;
	public  GameObject target5;
	public  GameObject target6;
	public  GameObject target7;
	public  GameObject target8;
	public  GameObject target9;
	
	public  GameObject chk1;
	
	public  bool state1 = false;
	public  bool state2 = false;
	public  bool state3 = false;
	public  bool state4 = false;
	
	public  int z =0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		// Euler (0,0,0) is the identity rotation, so the model returns to its default facing
		// however it was turned before.
		pTarget.transform.rotation = Quaternion.Euler(new Vector3 (0,0,0));
		
        NGUITools.SetActive (pStartCamera, true);
        NGUITools.SetActive (pExteriorCamera, false);
		NGUITools.SetActive (exterior_lights, false);
        NGUITools.SetActive (pInteriorCamera, true);
        NGUITools.SetActive (interior_lights, true);

		
		
		NGUITools.SetActive(target1,true);
		NGUITools.SetActive(target2,false);
		NGUITools.SetActive (target3, false);
		NGUITools.SetActive (target4, false);
		NGUITools.SetActive (target5, false);
		NGUITools.SetActive (target6, true);
		NGUITools.SetActive (target7, false);
		NGUITools.SetActive (target8, true);
		NGUITools.SetActive (target9, false);
		
		NGUITools.SetActive (chk1, false);
		NGUITools.ExtFea10 = 0;
		// With these colliders off, the doors and boot stop receiving clicks in the interior view.
		// GetComponent("BoxCollider") must find a component, or the chained .collider access
		// throws.
		GameObject.Find("DoorBL").GetComponent("BoxCollider").collider.enabled=false;
		GameObject.Find("DoorBR").GetComponent("BoxCollider").collider.enabled=false;
		GameObject.Find("DoorFL").GetComponent("BoxCollider").collider.enabled=false;
		GameObject.Find("DoorFR").GetComponent("BoxCollider").collider.enabled=false;
		GameObject.Find("Boot_1").GetComponent("BoxCollider").collider.enabled=false;
		GameObject.Find("Boot_2").GetComponent("BoxCollider").collider.enabled=false;

		 GameObject.Find("Windshield-FR").renderer.material.SetTexture("_MainTex", Tex1);//for selected
		 GameObject.Find("Superb4hierarchy:wipers").renderer.enabled=false;
	}
}
