/*
 * Handles a click that puts the displayed model into the state tied to NGUITools.Variant 0. It
 * toggles a fixed set of UI objects, restyles named scene meshes with the textures and materials
 * set in the inspector, stops and unlights the Taillamp objects, and resets the shared Variant and
 * Park values. The material on Roof and Ambiton bumper, and which col object is shown, are then
 * chosen from NGUITools.Colour, the value that colour buttons such as Col1Click and Col2Click
 * write. All scene lookups go through GameObject.Find by name, so every named object must exist
 * and be active when the click arrives.
 */
using UnityEngine;

public class AmbClick : MonoBehaviour {
	/// <summary>
	/// target1 and target2 are switched directly, and only when state1 is false. target3, target4
	/// and target7 to target15 are toggled on every click.
	/// </summary>
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target7;
	public GameObject target8;
	public GameObject target9;
	public GameObject target10;
	public GameObject target11;
	public GameObject target12;
	public GameObject target13;
	public GameObject target14;
	public GameObject target15;
	public GameObject Ind1;
	public GameObject Ind2;
	public GameObject Ind3;
	public GameObject Ind4;

	/// <summary>
	/// Of col1 to col16, the Colour block at the end of OnClick switches on col9 to col16 for
	/// Colour 1 to 8. col1 to col8 are only ever switched off here.
	/// </summary>
	public GameObject col1;
	public GameObject col2;
	public GameObject col3;
	public GameObject col4;
	public GameObject col5;
	public GameObject col6;
	public GameObject col7;
	public GameObject col8;
	public GameObject col9;
	public GameObject col10;
	public GameObject col11;
	public GameObject col12;
	public GameObject col13;
	public GameObject col14;
	public GameObject col15;
	public GameObject col16;

	/// <summary>
	/// Each is set as _MainTex: Tex1 on the beige_half surfaces, Tex2 on the seatbelt surfaces, and
	/// Tex on polySurface31, 32, 35 and 36.
	/// </summary>
	public Texture Tex1;
	public Texture Tex2;
	public Texture Tex;
	

	/// <summary>
	/// When state1 is false, a click shows target1 and hides target2; when it is true, both keep
	/// whatever active state they had.
	/// </summary>
	public bool state1 = false;
	public bool state2 = false;
	public bool state3 = false;
	public bool state4 = false;
	/// <summary>
	/// Hook replaces the entire material on the hook, belt tug, buckle and several polySurface
	/// objects, rather than swapping a texture.
	/// </summary>
	public Material Hook;
	/// <summary>
	/// Set as a whole material on Roof and Ambiton bumper, replacing whatever they held, including
	/// the CarPaint a colour button may have put there.
	/// </summary>
	public Material AmbMaterial;
	public Material AmbMaterial1;
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// NGUI sends OnClick when this object's collider is clicked. The Colour-driven steps come last
	/// because they test Variant, which this method first forces to 0.
	/// </summary>
	void OnClick()
	{	

		NGUITools.SetActive(Ind1, true);
		NGUITools.SetActive(Ind2, true);
		NGUITools.SetActive(Ind3, false);
		NGUITools.SetActive(Ind4, false);


		NGUITools.SetActive(target3, true);
		NGUITools.SetActive(target4, false);
		
		NGUITools.SetActive(target7, false);
		NGUITools.SetActive(target8, false);
		NGUITools.SetActive(target9, false);
		NGUITools.SetActive(target10, false);
		NGUITools.SetActive(target11, true);
		NGUITools.SetActive(target12, false);
		NGUITools.SetActive(target13, false);
		NGUITools.SetActive(target14, false);
		NGUITools.SetActive(target15, false);

		// Reading renderer.material gives the renderer its own material instance, so this
		// SetTexture changes that object only and not the shared asset.
		GameObject.Find("beige_half:polySurface4213").renderer.material.SetTexture("_MainTex", Tex1);
		GameObject.Find("beige_half:polySurface4214").renderer.material.SetTexture("_MainTex", Tex1);
		GameObject.Find("polySurface472").renderer.material = Hook;

	   	GameObject.Find("Seatbelt-LH").renderer.material.SetTexture("_MainTex",Tex2);
		GameObject.Find("Seatbelt-RH").renderer.material.SetTexture("_MainTex",Tex2);
		GameObject.Find("Parts_corrected:polySurface4149").renderer.material.SetTexture("_MainTex",Tex2);
		
		GameObject.Find("polySurface40").renderer.material = Hook;
		GameObject.Find("bulb_belt_lock_tray_cover:polySurface4350").renderer.material = Hook;

		GameObject.Find("Hook1").renderer.material = Hook;
		GameObject.Find("Hook2").renderer.material = Hook;
		GameObject.Find("Hook3").renderer.material = Hook;
		GameObject.Find("Belttug1").renderer.material = Hook;
		GameObject.Find("Belttug2").renderer.material = Hook;
		GameObject.Find("Belttug3").renderer.material = Hook;
		GameObject.Find("Buckle1").renderer.material = Hook;
		GameObject.Find("Buckle2").renderer.material = Hook;
		GameObject.Find("Buckle3").renderer.material = Hook;
		GameObject.Find("Buckle4").renderer.material = Hook;
		GameObject.Find("Buckle5").renderer.material = Hook;
		GameObject.Find("Buckle6").renderer.material = Hook;
		GameObject.Find("Buckle7").renderer.material = Hook;
		// Disabling just the renderer hides the mesh while the object stays active, so later
		// GameObject.Find calls can still reach it by name.
		GameObject.Find("polySurface4307").renderer.enabled = false;

		// Animation.Stop halts and rewinds all clips on each lamp. The lights are then turned off
		// separately, so they end unlit whatever the clips last set.
		GameObject.Find("Taillamp-RH").animation.Stop();
		GameObject.Find("Taillamp-LH").animation.Stop();
		// Each lamp needs a Light component. Without one, GetComponent<Light>() yields null and
		// the following access throws, skipping every later step.
		GameObject.Find("Taillamp-RH").GetComponent<Light>().light.enabled = false;
		GameObject.Find("Taillamp-LH").GetComponent<Light>().light.enabled = false;

		GameObject.Find("polySurface32").renderer.material.SetTexture("_MainTex", Tex);
		GameObject.Find("polySurface31").renderer.material.SetTexture("_MainTex",Tex);
		GameObject.Find("polySurface36").renderer.material.SetTexture("_MainTex", Tex);
		GameObject.Find("polySurface35").renderer.material.SetTexture("_MainTex",Tex);

		// Forcing Variant to 0 before the checks below makes every Variant == 0 test in this
		// method hold, so Colour alone picks the branch. Park is reset too but is not read here.
		NGUITools.Variant = 0;
		NGUITools.Park = 0;

		// state1 is not changed by this class, so repeated clicks make the same choice.
		if(state1 == false)
		{
			target1.SetActive(true);
			target2.SetActive(false);
		}
		
		// Colour 3 or 5 selects AmbMaterial, and 1, 2, 4, 6, 7 or 8 selects AmbMaterial1. Any
		// other value, such as 0, leaves both materials as they were.
		if(NGUITools.Colour == 3)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial;
			
		}
		else if(NGUITools.Colour == 5)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial;

		}
		else if(NGUITools.Colour == 1)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}
		else if(NGUITools.Colour == 2)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}
		else if(NGUITools.Colour == 4)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}
		else if(NGUITools.Colour == 6)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}
		else if(NGUITools.Colour == 7)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}
		else if(NGUITools.Colour == 8)
		{
			GameObject.Find("Roof").renderer.material = AmbMaterial1;
			GameObject.Find("Ambiton bumper").renderer.material = AmbMaterial1;
		}






		// Colour n from 1 to 8 switches on col(n+8) and the other fifteen off. For example, Colour
		// 3 leaves col11 as the only one on. For a Colour outside 1 to 8, none are touched.
		if(NGUITools.Variant == 0 && NGUITools.Colour == 1)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive (col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive (col8, false);
			NGUITools.SetActive(col9, true);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive (col13, false);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 2)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive (col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive (col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, true);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive (col13, false);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 3)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive(col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive(col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, true);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive(col13, false);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 4)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive (col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive (col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, true);
			NGUITools.SetActive(col13, false);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 5)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive(col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive(col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive(col13, true);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 6)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive (col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive (col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive (col13, false);
			NGUITools.SetActive(col14, true);
			NGUITools.SetActive(col15, false);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 7)
		{
			NGUITools.SetActive(col1, false);
			NGUITools.SetActive(col2, false);
			NGUITools.SetActive(col3, false);
			NGUITools.SetActive(col4, false);
			NGUITools.SetActive(col5, false);
			NGUITools.SetActive(col6, false);
			NGUITools.SetActive(col7, false);
			NGUITools.SetActive(col8, false);
			NGUITools.SetActive(col9, false);
			NGUITools.SetActive(col10, false);
			NGUITools.SetActive(col11, false);
			NGUITools.SetActive(col12, false);
			NGUITools.SetActive(col13, false);
			NGUITools.SetActive(col14, false);
			NGUITools.SetActive(col15, true);
			NGUITools.SetActive(col16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 8)
		{
			// Colour 8 maps to col16, the end of the range. A higher Colour falls through every
			// branch.
			NGUITools.SetActive (col1, false);
			NGUITools.SetActive (col2, false);
			NGUITools.SetActive (col3, false);
			NGUITools.SetActive (col4, false);
			NGUITools.SetActive (col5, false);
			NGUITools.SetActive (col6, false);
			NGUITools.SetActive (col7, false);
			NGUITools.SetActive (col8, false);
			NGUITools.SetActive (col9, false);
			NGUITools.SetActive (col10, false);
			NGUITools.SetActive (col11, false);
			NGUITools.SetActive (col12, false);
			NGUITools.SetActive (col13, false);
			NGUITools.SetActive (col14, false);
			NGUITools.SetActive (col15, false);
			NGUITools.SetActive (col16, true);
		}

	}
	

}
