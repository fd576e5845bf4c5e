/*
 * Applies the third paint option when its widget is clicked. It stores 3 in the static
 * NGUITools.Colour, leaves only target3 of the eight targets active, and shows one swatch picked
 * by NGUITools.Variant. It then puts the White material on a fixed list of body parts, looked up
 * by name, plus two parts that depend on Variant. Finally it writes the four inspector colors onto
 * the four material fields.
 */
using UnityEngine;

public class Col3Click : MonoBehaviour {
	/// <summary>
	/// Each click switches target3 on and the other seven off, whatever their state was before.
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
	/// Sixteen swatch objects. Only Color3 (Variant 1) or Color11 (Variant 0) is ever switched on
	/// here.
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
	/// Only White is put on renderers in this class. All four have their color overwritten at the
	/// end of OnClick.
	/// </summary>
	public Material CarPaint;
	public Material CarPaint1;
	public Material White;
	public Material CarPaint3;
	
	public Color Car;
	public Color Car1;
	public Color Car2;
	public Color Car3;

	void Start () 
	{
	}
	
	void Update () 
	{
	}


	void OnClick ()
	{
	
		// Static state shared with the other click classes. Because it is set just before, the
		// Colour == 3 tests below always hold, so only Variant decides the branch.
		NGUITools.Colour = 3;
		NGUITools.SetActive(target1 ,false);
		NGUITools.SetActive(target2 ,false);
		NGUITools.SetActive(target3 ,true);
		NGUITools.SetActive(target4 ,false);
		NGUITools.SetActive(target5 ,false);
		NGUITools.SetActive(target6 ,false);
		NGUITools.SetActive(target7 ,false);
		NGUITools.SetActive(target8 ,false);


		// Worked case: Variant 1 shows Color3, and Variant 0 shows Color11, which is 3 + 8. Any
		// other Variant value runs neither branch, and the swatches keep their previous state.
		if (NGUITools.Variant == 1 && NGUITools.Colour == 3) 
		{
			NGUITools.SetActive (Color1, false);
			NGUITools.SetActive (Color2, false);
			NGUITools.SetActive (Color3, true);
			NGUITools.SetActive (Color4, false);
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

		else if (NGUITools.Variant == 0 && NGUITools.Colour == 3) 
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
			NGUITools.SetActive (Color11, true);
			NGUITools.SetActive (Color12, false);
			NGUITools.SetActive (Color13, false);
			NGUITools.SetActive (Color14, false);
			NGUITools.SetActive (Color15, false);
			NGUITools.SetActive (Color16, false);
		

		}

		
		
		
		
		// GameObject.Find searches active objects by exact name and returns null if none matches.
		// A missing, renamed or inactive part therefore throws here and skips every later step,
		// including the color writes.
		GameObject.Find ("Fender-LH").renderer.material = White;
		GameObject.Find ("Fender-RH").renderer.material = White;
		GameObject.Find ("Bonnet").renderer.material = White;
		GameObject.Find ("Parts_corrected:body11:polySurface2653").renderer.material = White;
		GameObject.Find ("Parts_corrected:body11:polySurface2655").renderer.material = White;
		GameObject.Find ("Parts_corrected:polySurface2653").renderer.material = White;
		GameObject.Find ("Parts_corrected:polySurface2655").renderer.material = White;
		GameObject.Find ("Bonnet-Rear").renderer.material = White;
		GameObject.Find ("Parts_corrected:body11:polySurface2981").renderer.material = White;
		
		GameObject.Find ("Parts_corrected:body11:polySurface3548").renderer.material = White;
		GameObject.Find ("Parts_corrected:body11:polySurface2654").renderer.material = White;
		GameObject.Find ("Parts_corrected:body11:polySurface2656").renderer.material = White;
		GameObject.Find ("Parts_corrected:polySurface2654").renderer.material = White;
		GameObject.Find ("Parts_corrected:polySurface3529").renderer.material = White;
		GameObject.Find ("polySurface3649").renderer.material = White;
		GameObject.Find ("rear_door_metallic_cover").renderer.material = White;
		GameObject.Find ("rear_door_metallic_cover_rh").renderer.material = White;
		GameObject.Find ("polySurface3649_rh").renderer.material = White;
		GameObject.Find ("ORVMcover:ORVMcover:polySurface3486-R").renderer.material = White;
		GameObject.Find ("ORVMcover:ORVMcover:polySurface3486").renderer.material = White;
	
		// Variant 1 paints the two Elegance parts and Variant 0 paints Roof and Ambiton bumper.
		// Any other value leaves those parts as they were.
		if (NGUITools.Variant == 1) 
		{

			GameObject.Find ("Bumper-Elegance").renderer.material = White;
			GameObject.Find ("Elegance").renderer.material = White;

		} 
		else if (NGUITools.Variant == 0) 
		{
			GameObject.Find ("Roof").renderer.material = White;
			GameObject.Find ("Ambiton bumper").renderer.material = White;
			
		}
		
		// White receives Car2, so every part assigned White above takes that color.
		CarPaint.color = Car;
		CarPaint1.color = Car1;
		White.color = Car2;
		CarPaint3.color = Car3;
		
		


	}

}
