/*
 * Applies the fourth paint option on click. It records 4 in the static NGUITools.Colour, keeps
 * only target4 active, and shows one of sixteen swatches according to NGUITools.Variant. It then
 * repaints named body parts with two materials: CarPaint for the main panels and CarPaint2 for a
 * set of trim surfaces and covers. Variant-specific parts get CarPaint or CarPaint1. The three
 * inspector colors are written onto those materials last.
 */
using UnityEngine;

public class Col4Click : MonoBehaviour {
	/// <summary>
	/// Only target4 stays active after a click; the other seven are switched off.
	/// </summary>
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;
	public GameObject target7;
	public GameObject target8;
	

	
	/// <summary>
	/// Variant 1 shows Color4 and Variant 0 shows Color12; every other swatch is switched off.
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
	/// CarPaint covers the main panels, CarPaint1 the Variant 0 roof and bumper, and CarPaint2 the
	/// trim surfaces and covers.
	/// </summary>
	public Material CarPaint;
	public Material CarPaint1;
	public Material CarPaint2;

	/// <summary>
	/// Written onto CarPaint, CarPaint1 and CarPaint2, in that order, at the end of OnClick.
	/// </summary>
	public Color Car;
	public Color Car1;
	public Color Car2;
	
	void Start () 
	{
	}
	
	void Update () 
	{
	}
	
	void OnClick ()
	{
		
		// Set before the tests below, so the Colour == 4 checks always pass and the branch is
		// chosen by Variant alone.
		NGUITools.Colour = 4;
		NGUITools.SetActive(target1 ,false);
		NGUITools.SetActive(target2 ,false);
		NGUITools.SetActive(target3 ,false);
		NGUITools.SetActive(target4 ,true);
		NGUITools.SetActive(target5 ,false);
		NGUITools.SetActive(target6 ,false);
		NGUITools.SetActive(target7 ,false);
		NGUITools.SetActive(target8 ,false);

		// Worked case: Variant 0 shows Color12, which is 4 + 8. A Variant other than 0 or 1
		// changes no swatch.
		if (NGUITools.Variant == 1 && NGUITools.Colour == 4) 
		{
			NGUITools.SetActive (Color1, false);
			NGUITools.SetActive (Color2, false);
			NGUITools.SetActive (Color3, false);
			NGUITools.SetActive (Color4, true);
			NGUITools.SetActive (Color5, false);
			NGUITools.SetActive (Color6, false);
			NGUITools.SetActive (Color7, false);
			NGUITools.SetActive (Color8, false);
			NGUITools.SetActive (Color9, false);
			NGUITools.SetActive (Color10, false);
			NGUITools.SetActive (Color11, false);
			NGUITools.SetActive (Color12, false);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive (Color14, false);
			NGUITools.SetActive (Color15, false);
			NGUITools.SetActive (Color16, false);
		
		}

		else if (NGUITools.Variant == 0 && NGUITools.Colour == 4) 
		{
			NGUITools.SetActive (Color1, false);
			NGUITools.SetActive (Color2, false);
			NGUITools.SetActive (Color3, false);
			NGUITools.SetActive (Color4, false);
			NGUITools.SetActive (Color5, false);
			NGUITools.SetActive (Color6, false);
			NGUITools.SetActive (Color7, false);
			NGUITools.SetActive (Color8, false);
			NGUITools.SetActive (Color9, false);
			NGUITools.SetActive (Color10, false);
			NGUITools.SetActive (Color11, false);
			NGUITools.SetActive (Color12, true);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive (Color14, false);
			NGUITools.SetActive (Color15, false);
			NGUITools.SetActive (Color16, false);
		
		
		}

		
		
		
		
		// Each lookup returns null if no active object has that name, and the following .renderer
		// access then throws. That stops the rest of the method, so neither the later parts nor
		// the colors are updated.
		GameObject.Find ("Fender-LH").renderer.material = CarPaint;
		GameObject.Find ("Fender-RH").renderer.material = CarPaint;
		GameObject.Find ("Bonnet").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:body11:polySurface2653").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:body11:polySurface2655").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:polySurface2653").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:polySurface2655").renderer.material = CarPaint;
		GameObject.Find ("Bonnet-Rear").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:body11:polySurface2981").renderer.material = CarPaint;
		
		// This surface, the rear door covers, both polySurface3649 parts and both ORVMcover parts
		// take CarPaint2 instead of CarPaint.
		GameObject.Find ("Parts_corrected:body11:polySurface3548").renderer.material = CarPaint2;
		GameObject.Find ("Parts_corrected:body11:polySurface2654").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:body11:polySurface2656").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:polySurface2654").renderer.material = CarPaint;
		GameObject.Find ("Parts_corrected:polySurface3529").renderer.material = CarPaint;
		GameObject.Find ("polySurface3649").renderer.material = CarPaint2;
		GameObject.Find ("rear_door_metallic_cover").renderer.material = CarPaint2;
		GameObject.Find ("rear_door_metallic_cover_rh").renderer.material = CarPaint2;
		GameObject.Find ("polySurface3649_rh").renderer.material = CarPaint2;
		GameObject.Find ("ORVMcover:ORVMcover:polySurface3486-R").renderer.material = CarPaint2;
		GameObject.Find ("ORVMcover:ORVMcover:polySurface3486").renderer.material = CarPaint2;
		
		// With Variant 1 the Elegance parts share the body's CarPaint. With Variant 0 Roof and
		// Ambiton bumper use CarPaint1, so they can carry a separate color.
		if (NGUITools.Variant == 1) 
		{
			
			GameObject.Find ("Bumper-Elegance").renderer.material = CarPaint;
			GameObject.Find ("Elegance").renderer.material = CarPaint;
			
		} 
		else if (NGUITools.Variant == 0) 
		{
			GameObject.Find ("Roof").renderer.material = CarPaint1;
			GameObject.Find ("Ambiton bumper").renderer.material = CarPaint1;
			
			
		}
		
		// Colors are applied after the assignments. A part given CarPaint1 therefore shows Car1.
		CarPaint.color = Car;
		CarPaint1.color = Car1;
		CarPaint2.color = Car2;
		
		
		
		
	}
	
}
