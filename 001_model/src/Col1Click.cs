/*
 * Applies paint colour 1. It records Colour 1 in the shared NGUITools state, shows target1 among
 * eight target objects, picks which of sixteen Color objects to show from NGUITools.Variant, and
 * puts CarPaint and CarPaint2 on a fixed list of named body meshes. Variant 1 also paints
 * Bumper-Elegance and Elegance, while Variant 0 paints Roof and Ambiton bumper. Last, the three
 * materials take the inspector colours Car, Car1 and Car2. AmbClick reads the Colour value set
 * here.
 */
using UnityEngine;

public class Col1Click : MonoBehaviour {
	
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;

	/// <summary>
	/// For colour 1, Variant 1 shows Color1 and Variant 0 shows Color9, eight further on. This
	/// matches AmbClick, which shows col9 for Colour 1.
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
	/// CarPaint covers most panels. CarPaint2 covers the rear door covers, the ORVM covers and a
	/// few surfaces. CarPaint1 is given a colour but is assigned to no renderer in this class.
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
	/// Colour is set before the checks below, so the Colour == 1 tests always pass and Variant
	/// alone decides. A Variant other than 0 or 1 leaves all Color objects and the Roof, bumper and
	/// Elegance materials unchanged.
	/// </summary>
	void OnClick()
	{
		NGUITools.Colour = 1;
		
		NGUITools.SetActive(target1, true);
		NGUITools.SetActive(target2, false);
		NGUITools.SetActive(target3, false);
		NGUITools.SetActive(target4, false);
		NGUITools.SetActive(target5, false);
		NGUITools.SetActive(target6, false);
		NGUITools.SetActive(target7, false);
		NGUITools.SetActive(target8, false);

		if(NGUITools.Variant == 1 && NGUITools.Colour == 1)
		{
			NGUITools.SetActive(Color1, true);
			NGUITools.SetActive(Color2, false);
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
		else if(NGUITools.Variant == 0 && NGUITools.Colour == 1)
		{
			NGUITools.SetActive(Color1, false);
			NGUITools.SetActive(Color2, false);
			NGUITools.SetActive(Color3, false);
			NGUITools.SetActive (Color4, false);
			NGUITools.SetActive(Color5, false);
			NGUITools.SetActive(Color6, false);
			NGUITools.SetActive(Color7, false);
			NGUITools.SetActive (Color8, false);
			NGUITools.SetActive(Color9, true);
			NGUITools.SetActive(Color10, false);
			NGUITools.SetActive(Color11, false);
			NGUITools.SetActive(Color12, false);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive(Color14, false);
			NGUITools.SetActive(Color15, false);
			NGUITools.SetActive(Color16, false);
		}
		
		// Each GameObject.Find must reach an active object with a Renderer. Otherwise the access
		// throws, and the remaining assignments and colour updates are skipped.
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
			// For Variant 0, the roof and bumper take CarPaint here. A later AmbClick click
			// replaces them with AmbMaterial or AmbMaterial1.
			GameObject.Find("Roof").renderer.material = CarPaint;
			GameObject.Find("Ambiton bumper").renderer.material = CarPaint;
		}

		// Colours are set last, after every lookup above has succeeded. If any lookup throws, the
		// materials keep their previous colours.
		CarPaint.color = Car;
		CarPaint1.color = Car1;
		CarPaint2.color = Car2;
	}
}
