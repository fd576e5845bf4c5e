/*
 * Applies paint colour 2 in the same way Col1Click applies colour 1. It sets NGUITools.Colour to
 * 2, shows target2 of eight targets, chooses a Color object from NGUITools.Variant, and assigns
 * CarPaint and CarPaint2 to the named body meshes. It differs in the Variant 0 case, where Roof
 * and Ambiton bumper get CarPaint1 rather than CarPaint. The inspector colours Car, Car1 and Car2
 * are written to the three materials at the end.
 */
using UnityEngine;

public class Col2Click : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	
	/// <summary>
	/// Variant 1 shows Color2 and Variant 0 shows Color10, eight further on. This matches AmbClick,
	/// which shows col10 for Colour 2.
	/// </summary>
	public GameObject Color1;
	public GameObject Color2;
	public GameObject Color3;
	public GameObject Color4;
	public GameObject Color5;
	public GameObject Color6;
	public GameObject Color7;
	public GameObject Color8;
	public GameObject Color9;
	public GameObject Color10;
	public GameObject Color11;
	public GameObject Color12;
	public GameObject Color13;
	public GameObject Color14;
	public GameObject Color15;
	public GameObject Color16;

	
	/// <summary>
	/// CarPaint1 is used here only for Roof and Ambiton bumper under Variant 0. CarPaint2 goes on
	/// the same trim surfaces as in Col1Click.
	/// </summary>
	public Material CarPaint;
	public Material CarPaint1;
	public Material CarPaint2;

	public Color Car;
	public Color Car1;
	public Color Car2;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Because Colour is set to 2 first, only Variant decides the Color branch. A Variant outside 0
	/// and 1 changes no Color object and none of the Variant-specific meshes.
	/// </summary>
	void OnClick()
	{
		
		NGUITools.Colour = 2;
		
		NGUITools.SetActive(target1, false);
		NGUITools.SetActive(target2, true);
		NGUITools.SetActive(target3, false);
		NGUITools.SetActive(target4, false);
		NGUITools.SetActive(target5, false);
		NGUITools.SetActive(target6, false);
		NGUITools.SetActive(target7, false);
		NGUITools.SetActive(target8, false);
		
		if(NGUITools.Variant == 1 && NGUITools.Colour == 2)
		{
			NGUITools.SetActive(Color1, false);
			NGUITools.SetActive(Color2, true);
			NGUITools.SetActive(Color3, false);
			NGUITools.SetActive (Color4, false);
			NGUITools.SetActive(Color5, false);
			NGUITools.SetActive(Color6, false);
			NGUITools.SetActive(Color7, false);
			NGUITools.SetActive (Color8, false);
			NGUITools.SetActive(Color9, false);
			NGUITools.SetActive(Color10, false);
			NGUITools.SetActive(Color11, false);
			NGUITools.SetActive(Color12, false);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive(Color14, false);
			NGUITools.SetActive(Color15, false);
			NGUITools.SetActive(Color16, false);
		}
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 2)
		{
			NGUITools.SetActive(Color1, false);
			NGUITools.SetActive(Color2, false);
			NGUITools.SetActive(Color3, false);
			NGUITools.SetActive (Color4, false);
			NGUITools.SetActive(Color5, false);
			NGUITools.SetActive(Color6, false);
			NGUITools.SetActive(Color7, false);
			NGUITools.SetActive (Color8, false);
			NGUITools.SetActive(Color9, false);
			NGUITools.SetActive(Color10, true);
			NGUITools.SetActive(Color11, false);
			NGUITools.SetActive(Color12, false);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive(Color14, false);
			NGUITools.SetActive(Color15, false);
			NGUITools.SetActive(Color16, false);
		}


		
		// This body mesh list matches Col1Click's. If the two lists differ, switching colours
		// leaves some panels with the previous button's material.
		GameObject.Find("Fender-LH").renderer.material = CarPaint;
		GameObject.Find("Fender-RH").renderer.material = CarPaint;
		GameObject.Find("Bonnet").renderer.material = CarPaint;
		
		GameObject.Find("Parts_corrected:body11:polySurface2653").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:body11:polySurface2655").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:polySurface2653").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:polySurface2655").renderer.material = CarPaint;
		
		GameObject.Find("Bonnet-Rear").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:body11:polySurface2981").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:body11:polySurface3548").renderer.material = CarPaint2;
		GameObject.Find("Parts_corrected:body11:polySurface2654").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:body11:polySurface2656").renderer.material = CarPaint;
		
		GameObject.Find("Parts_corrected:polySurface2654").renderer.material = CarPaint;
		GameObject.Find("Parts_corrected:polySurface3529").renderer.material = CarPaint;
		
		GameObject.Find("polySurface3649").renderer.material = CarPaint2;
		GameObject.Find("rear_door_metallic_cover").renderer.material = CarPaint2;
		GameObject.Find("rear_door_metallic_cover_rh").renderer.material = CarPaint2;
		GameObject.Find("polySurface3649_rh").renderer.material = CarPaint2;
		
		GameObject.Find("ORVMcover:ORVMcover:polySurface3486-R").renderer.material = CarPaint2;
		GameObject.Find("ORVMcover:ORVMcover:polySurface3486").renderer.material = CarPaint2;
		
		if(NGUITools.Variant == 1)
		{
			
			GameObject.Find("Bumper-Elegance").renderer.material = CarPaint;
			GameObject.Find("Elegance").renderer.material = CarPaint;
		}

		else if(NGUITools.Variant == 0)
		{
			// Unlike Col1Click, this uses CarPaint1 here. A later AmbClick click sets these two
			// meshes to its own materials based on Colour.
			GameObject.Find("Roof").renderer.material = CarPaint1;
			GameObject.Find("Ambiton bumper").renderer.material = CarPaint1;
		}

		// Written last, so a lookup that throws above leaves all three colours unchanged.
		CarPaint.color = Car;
		CarPaint1.color = Car1;
		CarPaint2.color = Car2;
		
		
	}
}
