/// <summary>
/// Switches the model to variant 1 when clicked. It toggles UI targets and indicators, retextures
/// seat belts and trim, and gives the Hook material to hooks, tugs and buckles found by name. It
/// also hides the amber indicators and stops the tail lamps, then writes NGUITools.Variant = 1 and
/// Park = 0. Last it picks bumper materials and one of sixteen colour indicators from
/// NGUITools.Colour, the shared value the colour handlers such as Col8Click write. Because Variant
/// is written before the indicator block, that block depends only on the last colour chosen.
/// </summary>
public class EleClick : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// target1 and target2 are switched only when state1 is false; the other targets are set on
	/// every click.
	/// </summary>
	public UnityEngine.GameObject target1;
	public UnityEngine.GameObject target2;
	public UnityEngine.GameObject target3;
	public UnityEngine.GameObject target4;
    public UnityEngine.GameObject target7;
    public UnityEngine.GameObject target8;
    public UnityEngine.GameObject target9;
    public UnityEngine.GameObject target10;
    public UnityEngine.GameObject target11;
    public UnityEngine.GameObject target12;
    public UnityEngine.GameObject target13;
    public UnityEngine.GameObject target14;
    public UnityEngine.GameObject target15;
   
    /// <summary>
    /// state1 decides whether target1 and target2 are switched on a click.
    /// </summary>
    public bool state1;
    public bool state2;
    public bool state3;
    public bool state4;

    /// <summary>
    /// Colour indicators: the branches below switch col1 through col8 on one at a time, while col9
    /// through col16 are only ever switched off.
    /// </summary>
    public UnityEngine.GameObject col1;
    public UnityEngine.GameObject col2;
    public UnityEngine.GameObject col3;
    public UnityEngine.GameObject col4;
    public UnityEngine.GameObject col5;
    public UnityEngine.GameObject col6;
    public UnityEngine.GameObject col7;
    public UnityEngine.GameObject col8;
    public UnityEngine.GameObject col9;
    public UnityEngine.GameObject col10;
    public UnityEngine.GameObject col11;
    public UnityEngine.GameObject col12;
    public UnityEngine.GameObject col13;
    public UnityEngine.GameObject col14;
    public UnityEngine.GameObject col15;
    public UnityEngine.GameObject col16;

    /// <summary>
    /// Ind1 and Ind2 are shown and Ind3 and Ind4 hidden on every click.
    /// </summary>
    public UnityEngine.GameObject Ind1;
    public UnityEngine.GameObject Ind2;
    public UnityEngine.GameObject Ind3;
    public UnityEngine.GameObject Ind4;

    /// <summary>
    /// Tex1 goes to the beige_half surfaces, Tex2 to the seat belts and one body part, and Tex to
    /// polySurface31, 32, 35 and 36, always on _MainTex.
    /// </summary>
    public UnityEngine.Texture Tex1;
    public UnityEngine.Texture Tex2;
    public UnityEngine.Texture Tex;

    /// <summary>
    /// Hook is assigned whole to many small parts. EleMaterial is used for Colour 3 or 5,
    /// EleMaterial1 for Colour 1, 2, 4, 6, 7 or 8.
    /// </summary>
    public UnityEngine.Material Hook;
    public UnityEngine.Material EleMaterial;
    public UnityEngine.Material EleMaterial1;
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
        
			NGUITools.SetActive(Ind1, true);
			NGUITools.SetActive(Ind2, true);
			NGUITools.SetActive(Ind3, false);
			NGUITools.SetActive(Ind4, false);
			NGUITools.SetActive(target3, true);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target7, false);
			NGUITools.SetActive(target8, false);
			NGUITools.SetActive(target9, true);
			NGUITools.SetActive(target10, false);
			NGUITools.SetActive(target11, true);
			NGUITools.SetActive(target12, false);
			NGUITools.SetActive(target13, false);
			NGUITools.SetActive(target14, true);
			NGUITools.SetActive(target15, true);

			// Reading renderer.material gives that renderer its own material instance in Unity, so
			// the texture change stays on these surfaces and does not spread to others that shared
			// the material.
			UnityEngine.GameObject.Find ("beige_half:polySurface4213").renderer.material.SetTexture ("_MainTex", Tex1);
			UnityEngine.GameObject.Find ("beige_half:polySurface4214").renderer.material.SetTexture ("_MainTex", Tex1);
            // Assigning Hook itself makes these parts share one material, so any later change to
            // Hook shows on all of them.
            UnityEngine.GameObject.Find("polySurface472").renderer.material = Hook;

			// Seat belts and the tray cover take Tex2 or Hook in the same way as the beige
			// surfaces above.
			UnityEngine.GameObject.Find ("Seatbelt-LH").renderer.material.SetTexture ("_MainTex", Tex2);
			UnityEngine.GameObject.Find ("Seatbelt-RH").renderer.material.SetTexture ("_MainTex", Tex2);
			UnityEngine.GameObject.Find ("Parts_corrected:polySurface4149").renderer.material.SetTexture ("_MainTex", Tex2);
            UnityEngine.GameObject.Find("polySurface40").renderer.material = Hook;
            UnityEngine.GameObject.Find("bulb_belt_lock_tray_cover:polySurface4350").renderer.material = Hook;

            // The hooks, tugs and buckles are found by name one by one; if any name is missing,
            // Find returns null and the rest of the method does not run.
            UnityEngine.GameObject.Find("Hook1").renderer.material = Hook;
            UnityEngine.GameObject.Find("Hook2").renderer.material = Hook;
            UnityEngine.GameObject.Find("Hook3").renderer.material = Hook;

            UnityEngine.GameObject.Find("Belttug1").renderer.material = Hook;
            UnityEngine.GameObject.Find("Belttug2").renderer.material = Hook;
            UnityEngine.GameObject.Find("Belttug3").renderer.material = Hook;

            UnityEngine.GameObject.Find("Buckle1").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle2").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle3").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle4").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle5").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle6").renderer.material = Hook;
            UnityEngine.GameObject.Find("Buckle7").renderer.material = Hook;

            // Only the renderers are disabled, so the indicator objects stay active and can be
            // shown again by enabling the renderer.
            UnityEngine.GameObject.Find ("Indicator-LH-Amb").renderer.enabled = false;
            UnityEngine.GameObject.Find ("Indicator-RH-Amb").renderer.enabled = false;

            // Stops whatever clips the tail lamps were playing.
            UnityEngine.GameObject.Find ("Taillamp-RH").animation.Stop ();
            UnityEngine.GameObject.Find ("Taillamp-LH").animation.Stop ();

            // GetComponent<Light>().light resolves to the Light on the same object; disabling it
            // turns the lamp glow off while the object stays active.
            UnityEngine.GameObject.Find ("Taillamp-RH").GetComponent<UnityEngine.Light>().light.enabled = false;
            UnityEngine.GameObject.Find ("Taillamp-LH").GetComponent<UnityEngine.Light>().light.enabled = false;

            // Same per-renderer instance rule as above: these four surfaces get Tex on their own
            // copies of the material.
            UnityEngine.GameObject.Find ("polySurface32").renderer.material.SetTexture ("_MainTex", Tex);
            UnityEngine.GameObject.Find ("polySurface31").renderer.material.SetTexture ("_MainTex", Tex);
            UnityEngine.GameObject.Find ("polySurface36").renderer.material.SetTexture ("_MainTex", Tex);
            UnityEngine.GameObject.Find ("polySurface35").renderer.material.SetTexture ("_MainTex", Tex);

			// Variant 1 is what Col8Click tests to choose Color8 and to paint the Elegance bumper
			// parts with CarPaint.
			NGUITools.Variant = 1;
			NGUITools.Park = 0;

			// When state1 is true, target1 and target2 are left exactly as they were.
			if (state1 == false) 
			{
				target1.SetActive (true);
				target2.SetActive (false);
			}

			// Example: after Col8Click stores Colour 8, the second branch gives both Elegance
			// parts EleMaterial1. A Colour outside 1 to 8 leaves their materials unchanged.
			if (NGUITools.Colour == 3 || NGUITools.Colour == 5) 
			{
				UnityEngine.GameObject.Find ("Bumper-Elegance").renderer.material = EleMaterial;
				UnityEngine.GameObject.Find ("Elegance").renderer.material = EleMaterial;
			}
			else if (NGUITools.Colour == 1 || NGUITools.Colour == 2 || NGUITools.Colour == 4 || NGUITools.Colour == 6 || NGUITools.Colour == 7 || NGUITools.Colour == 8) 
			{
				UnityEngine.GameObject.Find ("Bumper-Elegance").renderer.material = EleMaterial1;
				UnityEngine.GameObject.Find ("Elegance").renderer.material = EleMaterial1;
			}

        #region Indicators for various colours

			// Variant was set to 1 above, so each test reduces to Colour. For n from 1 to 8,
			// Colour n turns col n on and the other fifteen off; any other Colour leaves all
			// sixteen as they were.
			if (NGUITools.Variant == 1 && NGUITools.Colour == 1) 
			{
					NGUITools.SetActive (col1, true);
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
					NGUITools.SetActive (col16, false);		
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 2)
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, true);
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
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 3) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, true);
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
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 4) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, false);
					NGUITools.SetActive (col4, true);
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
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 5) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, false);
					NGUITools.SetActive (col4, false);
					NGUITools.SetActive (col5, true);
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
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 6) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, false);
					NGUITools.SetActive (col4, false);
					NGUITools.SetActive (col5, false);
					NGUITools.SetActive (col6, true);
					NGUITools.SetActive (col7, false);
					NGUITools.SetActive (col8, false);
					NGUITools.SetActive (col9, false);
					NGUITools.SetActive (col10, false);
					NGUITools.SetActive (col11, false);
					NGUITools.SetActive (col12, false);
					NGUITools.SetActive (col13, false);
					NGUITools.SetActive (col14, false);
					NGUITools.SetActive (col15, false);
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 7) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, false);
					NGUITools.SetActive (col4, false);
					NGUITools.SetActive (col5, false);
					NGUITools.SetActive (col6, false);
					NGUITools.SetActive (col7, true);
					NGUITools.SetActive (col8, false);
					NGUITools.SetActive (col9, false);
					NGUITools.SetActive (col10, false);
					NGUITools.SetActive (col11, false);
					NGUITools.SetActive (col12, false);
					NGUITools.SetActive (col13, false);
					NGUITools.SetActive (col14, false);
					NGUITools.SetActive (col15, false);
					NGUITools.SetActive (col16, false);	
			}
			else if (NGUITools.Variant == 1 && NGUITools.Colour == 8) 
			{
					NGUITools.SetActive (col1, false);
					NGUITools.SetActive (col2, false);
					NGUITools.SetActive (col3, false);
					NGUITools.SetActive (col4, false);
					NGUITools.SetActive (col5, false);
					NGUITools.SetActive (col6, false);
					NGUITools.SetActive (col7, false);
					NGUITools.SetActive (col8, true);
					NGUITools.SetActive (col9, false);
					NGUITools.SetActive (col10, false);
					NGUITools.SetActive (col11, false);
					NGUITools.SetActive (col12, false);
					NGUITools.SetActive (col13, false);
					NGUITools.SetActive (col14, false);
					NGUITools.SetActive (col15, false);
					NGUITools.SetActive (col16, false);	
			}

        #endregion
    }
 

}
