/*
 * Applies the fifth paint option when clicked. It sets the static NGUITools.Colour to 5, leaves
 * target5 as the only active target, and picks a swatch from NGUITools.Variant. It then assigns
 * the White material to every named body part, plus the Elegance or Roof/bumper parts for Variant
 * 1 or 0. It ends by copying the four inspector colors into the four materials.
 */
using UnityEngine;

public class Col5Click : MonoBehaviour {
	/// <summary>
	/// On each click target5 is switched on and all seven other targets are switched off.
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
	/// Only Color5 (Variant 1) or Color13 (Variant 0) can be switched on here.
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
	/// White is the one material put on renderers. CarPaint, CarPaint1 and CarPaint3 only have
	/// their colors changed.
	/// </summary>
	public Material CarPaint;
	public Material CarPaint1;
	public Material White;
	public Material CarPaint3;
	
	/// <summary>
	/// Copied in order into CarPaint, CarPaint1, White and CarPaint3 at the end of OnClick.
	/// </summary>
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
		
		// Stored before the checks below, so Colour == 5 is always true there and Variant alone
		// selects the branch.
		NGUITools.Colour = 5;
		NGUITools.SetActive(target1 ,false);
		NGUITools.SetActive(target2 ,false);
		NGUITools.SetActive(target3 ,false);
		NGUITools.SetActive(target4 ,false);
		NGUITools.SetActive(target5 ,true);
		NGUITools.SetActive(target6 ,false);
		NGUITools.SetActive(target7 ,false);
		NGUITools.SetActive(target8 ,false);


		// Worked case: Variant 1 shows Color5, and Variant 0 shows Color13, which is 5 + 8. Other
		// Variant values touch no swatch.
		if (NGUITools.Variant == 1 && NGUITools.Colour == 5) 
		{
			NGUITools.SetActive (Color1, false);
			NGUITools.SetActive (Color2, false);
			NGUITools.SetActive (Color3, false);
			NGUITools.SetActive (Color4, false);
			NGUITools.SetActive (Color5, true);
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

		else if (NGUITools.Variant == 0 && NGUITools.Colour == 5) 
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
			NGUITools.SetActive (Color12, false);
			NGUITools.SetActive (Color13, true);
			NGUITools.SetActive (Color14, false);
			NGUITools.SetActive (Color15, false);
			NGUITools.SetActive (Color16, false);
		
		
		}

		
		
		
		
		// GameObject.Find only sees active objects and returns null when none matches. The
		// .renderer access then throws, and every later assignment and the color writes are
		// skipped.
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
		
		// Variant 1 paints Bumper-Elegance and Elegance. Variant 0 paints Roof and Ambiton bumper.
		// Other values paint neither pair.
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
		
		// The parts assigned White above end up in Car2, because that is the color White receives
		// here.
		CarPaint.color = Car;
		CarPaint1.color = Car1;
		White.color = Car2;
		CarPaint3.color = Car3;
		
		
		
		
		
	}
	
}
