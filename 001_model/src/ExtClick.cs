/// <summary>
/// Returns the view to the exterior when clicked. It resets pTarget's rotation, makes the exterior
/// camera and lights the only active camera and light set, and shows target1, target19, target20
/// and target22 while hiding the other targets. It also hides all thirteen chk objects and resets
/// the shared flags NGUITools.x1 to x13. Last it re-enables the door and boot colliders, puts Tex1
/// on the front windshield and turns the wiper renderer back on.
/// </summary>
public class ExtClick : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Object whose rotation is reset to zero on every click.
    /// </summary>
    public UnityEngine.GameObject pTarget;
    public UnityEngine.GameObject pStartCamera;
    public UnityEngine.GameObject pExteriorCamera;
    public UnityEngine.GameObject pInteriorCamera;
    public UnityEngine.GameObject interior_lights;
    public UnityEngine.GameObject exterior_lights;

    public UnityEngine.Texture Tex1;

    public UnityEngine.GameObject target1;
    public UnityEngine.GameObject target2;
    public UnityEngine.GameObject target3;
    public UnityEngine.GameObject target4;
    public UnityEngine.GameObject target5;
    public UnityEngine.GameObject target6;
    public UnityEngine.GameObject target7;
    public UnityEngine.GameObject target8;
    public UnityEngine.GameObject target9;
    public UnityEngine.GameObject target10;

    public UnityEngine.GameObject target11;
    public UnityEngine.GameObject target12;
    public UnityEngine.GameObject target13;
    public UnityEngine.GameObject target14;
    public UnityEngine.GameObject target15;
    public UnityEngine.GameObject target16;
    public UnityEngine.GameObject target17;
    public UnityEngine.GameObject target18;
    public UnityEngine.GameObject target19;
    public UnityEngine.GameObject target20;
    public UnityEngine.GameObject target21;

    public UnityEngine.GameObject target22;
    public UnityEngine.GameObject target23;

    /// <summary>
    /// Thirteen check markers, all hidden on every click.
    /// </summary>
    public UnityEngine.GameObject chk1;
    public UnityEngine.GameObject chk2;
    public UnityEngine.GameObject chk3;
    public UnityEngine.GameObject chk4;
    public UnityEngine.GameObject chk5;
    public UnityEngine.GameObject chk6;
    public UnityEngine.GameObject chk7;
    public UnityEngine.GameObject chk8;
    public UnityEngine.GameObject chk9;
    public UnityEngine.GameObject chk10;
    public UnityEngine.GameObject chk11;
    public UnityEngine.GameObject chk12;
    public UnityEngine.GameObject chk13;
    public int z;

    // Use this for initialization
    void Start()
    {
        
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }

    void OnClick()
    {
        	// Euler(0,0,0) is the identity rotation, so any turn previously applied to pTarget is
        	// discarded at once rather than animated back.
        	pTarget.transform.rotation= UnityEngine.Quaternion.Euler (new UnityEngine.Vector3(0,0,0));
			// The start and interior cameras go off and the exterior camera comes on, with the
			// matching light groups following, so only one of the three views stays active.
			NGUITools.SetActive(pStartCamera, false);
			NGUITools.SetActive(pExteriorCamera, true);
            NGUITools.SetActive(exterior_lights, true);
			NGUITools.SetActive(pInteriorCamera, false);
            NGUITools.SetActive(interior_lights, false);
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, false);
			NGUITools.SetActive(target3, false);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target5, false);
			NGUITools.SetActive(target6, false);
			NGUITools.SetActive(target7, false);
			NGUITools.SetActive(target8, false);
			NGUITools.SetActive(target9, false);
			NGUITools.SetActive(target10, false);
			NGUITools.SetActive(target11, false);
			NGUITools.SetActive(target12, false);
			NGUITools.SetActive(target13, false);
			NGUITools.SetActive(target14, false);
			NGUITools.SetActive(target15, false);
			NGUITools.SetActive(target16, false);
			NGUITools.SetActive(target17, false);
			NGUITools.SetActive(target18, false);
			NGUITools.SetActive(target19, true);
			NGUITools.SetActive(target20, true);
			NGUITools.SetActive(target21, false);
			NGUITools.SetActive(target22, true);
			NGUITools.SetActive(target23, false);

			NGUITools.SetActive(chk1, false);
			NGUITools.SetActive(chk2, false);
			NGUITools.SetActive(chk3, false);
			NGUITools.SetActive(chk4, false);
			NGUITools.SetActive(chk5, false);
			NGUITools.SetActive(chk6, false);
			NGUITools.SetActive(chk7, false);
			NGUITools.SetActive(chk8, false);
			NGUITools.SetActive(chk9, false);
			NGUITools.SetActive(chk10, false);
			NGUITools.SetActive(chk11, false);
			NGUITools.SetActive(chk12, false);
			NGUITools.SetActive(chk13, false);

			// x1 is set to 1 and x2 to x13 to 0 on every click, regardless of their earlier
			// values.
			NGUITools.x1=1;
			NGUITools.x2=0;
			NGUITools.x3=0;
			NGUITools.x4=0;
			NGUITools.x5=0;
			NGUITools.x6=0;
			NGUITools.x7=0;
			NGUITools.x8=0;
			NGUITools.x9=0;
			NGUITools.x10=0;
			NGUITools.x11=0;
			NGUITools.x12=0;
			NGUITools.x13=0;
			
			// The colliders on the four doors and two boot parts are turned back on so those
			// objects can receive clicks again. If any of them is not found by name, the call
			// throws and the later lines do not run.
			UnityEngine.GameObject.Find("DoorBL").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;
			UnityEngine.GameObject.Find("DoorBR").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;
			UnityEngine.GameObject.Find("DoorFL").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;
			UnityEngine.GameObject.Find("DoorFR").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;
			
			UnityEngine.GameObject.Find("Boot_1").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;
			UnityEngine.GameObject.Find("Boot_2").GetComponent<UnityEngine.BoxCollider>().collider.enabled=true;

            // Reading renderer.material gives the windshield its own material instance, so Tex1
            // only affects this renderer.
            UnityEngine.GameObject.Find("Windshield-FR").renderer.material.SetTexture("_MainTex",Tex1);
            // Only the renderer is enabled; the wipers object itself is not activated here.
            UnityEngine.GameObject.Find("Superb4hierarchy:wipers").renderer.enabled =true;
    }
 

}
