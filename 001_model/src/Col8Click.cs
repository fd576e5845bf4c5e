/// <summary>
/// Applies the eighth paint choice when clicked. It stores 8 in the shared static NGUITools.Colour,
/// leaves target8 as the only active one of its eight targets, and turns on one of sixteen colour
/// indicators chosen by NGUITools.Variant. It then assigns CarPaint, CarPaint1 and CarPaint2 to
/// body parts looked up by name, and last sets each material's colour from Car, Car1 and Car2.
/// Variant is written by other handlers such as EleClick, which sets it to 1. EleClick in turn
/// reads Colour to pick its bumper materials, so the handlers cooperate only through these static
/// fields.
/// </summary>
public class Col8Click : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject target1;
    public UnityEngine.GameObject target2;
    public UnityEngine.GameObject target3;
    public UnityEngine.GameObject target4;
    public UnityEngine.GameObject target5;
    public UnityEngine.GameObject target6;
    public UnityEngine.GameObject target7;
    public UnityEngine.GameObject target8;

    /// <summary>
    /// Sixteen indicator objects; this handler only ever switches on Color8 (variant 1) or Color16
    /// (variant 0) and switches the rest off.
    /// </summary>
    public UnityEngine.GameObject Color1;
    public UnityEngine.GameObject Color2;
    public UnityEngine.GameObject Color3;
    public UnityEngine.GameObject Color4;
    public UnityEngine.GameObject Color5;
    public UnityEngine.GameObject Color6;
    public UnityEngine.GameObject Color7;
    public UnityEngine.GameObject Color8;
    public UnityEngine.GameObject Color9;
    public UnityEngine.GameObject Color10;
    public UnityEngine.GameObject Color11;
    public UnityEngine.GameObject Color12;
    public UnityEngine.GameObject Color13;
    public UnityEngine.GameObject Color14;
    public UnityEngine.GameObject Color15;
    public UnityEngine.GameObject Color16;

    /// <summary>
    /// CarPaint covers most body panels and CarPaint2 the door covers, mirror covers and a few
    /// surfaces. CarPaint1 is given only to the variant-0 roof and bumper.
    /// </summary>
    public UnityEngine.Material CarPaint;
    public UnityEngine.Material CarPaint1;
    public UnityEngine.Material CarPaint2;

    /// <summary>
    /// Tint values copied onto CarPaint, CarPaint1 and CarPaint2 respectively at the end of
    /// OnClick.
    /// </summary>
    public UnityEngine.Color Car;
    public UnityEngine.Color Car1;
    public UnityEngine.Color Car2;
    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// NGUI sends OnClick to this component when the collider on its object is clicked.
    /// </summary>
    void OnClick()
    {

			// Written first so the checks below see 8. EleClick reads this value later: Colour 8
			// makes it give the Elegance bumper parts EleMaterial1.
			NGUITools.Colour = 8;

			NGUITools.SetActive(target1, false);
			NGUITools.SetActive(target2, false);
			NGUITools.SetActive(target3, false);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target5, false);
			NGUITools.SetActive(target6, false);
			NGUITools.SetActive(target7, false);
			// Exactly one of the eight targets ends up active, target8, whatever was active
			// before.
			NGUITools.SetActive(target8, true);
		
			// Colour was just set to 8, so only Variant picks the branch: 1 shows Color8, 0 shows
			// Color16, and any other value leaves all sixteen indicators as they were.
			if (NGUITools.Variant == 1 && NGUITools.Colour == 8) 
			{
				NGUITools.SetActive (Color1, false);
				NGUITools.SetActive (Color2, false);
				NGUITools.SetActive (Color3, false);
				NGUITools.SetActive (Color4, false);
				NGUITools.SetActive (Color5, false);
				NGUITools.SetActive (Color6, false);
				NGUITools.SetActive (Color7, false);
				NGUITools.SetActive (Color8, true);
				NGUITools.SetActive (Color9, false);
				NGUITools.SetActive (Color10, false);
				NGUITools.SetActive (Color11, false);
				NGUITools.SetActive (Color12, false);
				NGUITools.SetActive (Color13, false);
				NGUITools.SetActive (Color14, false);
				NGUITools.SetActive (Color15, false);
				NGUITools.SetActive (Color16, false);
			}
			else if (NGUITools.Variant == 0 && NGUITools.Colour == 8) 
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
				NGUITools.SetActive (Color13, false);
				NGUITools.SetActive (Color14, false);
				NGUITools.SetActive (Color15, false);
				NGUITools.SetActive (Color16, true);
			}

			// GameObject.Find returns null when no active object has that name, and reading
			// renderer from null throws, which ends the method before the remaining parts are
			// painted and before the colours are set.
			UnityEngine.GameObject.Find ("Fender-LH").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Fender-RH").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Bonnet").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface2653").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface2655").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:polySurface2653").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:polySurface2655").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Bonnet-Rear").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface2981").renderer.material = CarPaint;
			// A few surfaces take CarPaint2 instead of CarPaint, so they follow Car2 rather than
			// Car.
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface3548").renderer.material = CarPaint2;
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface2654").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:body11:polySurface2656").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:polySurface2654").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("Parts_corrected:polySurface3529").renderer.material = CarPaint;
			UnityEngine.GameObject.Find ("polySurface3649").renderer.material = CarPaint2;
			UnityEngine.GameObject.Find ("rear_door_metallic_cover").renderer.material = CarPaint2;
			UnityEngine.GameObject.Find ("rear_door_metallic_cover_rh").renderer.material = CarPaint2;
			UnityEngine.GameObject.Find ("polySurface3649_rh").renderer.material = CarPaint2;
			
			UnityEngine.GameObject.Find ("ORVMcover:ORVMcover:polySurface3486-R").renderer.material = CarPaint2;
			UnityEngine.GameObject.Find ("ORVMcover:ORVMcover:polySurface3486").renderer.material = CarPaint2;
			
			// Variant 1 paints the Elegance bumper parts with CarPaint. Variant 0 paints Roof and
			// the Ambiton bumper with CarPaint1, so Car1 only shows on variant 0.
			if (NGUITools.Variant == 1) 
			{
				UnityEngine.GameObject.Find ("Bumper-Elegance").renderer.material = CarPaint;
				UnityEngine.GameObject.Find ("Elegance").renderer.material = CarPaint;
			} 
			else if (NGUITools.Variant == 0) 
			{
				UnityEngine.GameObject.Find ("Roof").renderer.material = CarPaint1;
				UnityEngine.GameObject.Find ("Ambiton bumper").renderer.material = CarPaint1;
			}

			// Colours are set on the Material objects themselves, so every renderer assigned one
			// of them above shows Car, Car1 or Car2.
			CarPaint.color = Car;
			CarPaint1.color = Car1;
			CarPaint2.color = Car2;

    }
 

}
