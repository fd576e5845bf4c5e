/// <summary>
/// Raises or lowers the front armrest, using NGUITools.FirstArm2 as the shared state. When the flag
/// is 0 it first reverses the front back slide on polySurface669 if NGUITools.FirstArm1 shows it
/// out, then plays FrontArmRest forward and disables its own collider. Update re-enables that
/// collider once the clip's state is no longer enabled. When the flag is 1 it plays the clip
/// backward from its end and re-enables the collider at once. FRTransScript handles the opposite
/// case with the same two flags.
/// </summary>
public class FRArmrestBtn : UnityEngine.MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
    }
    
    // Update is called once per frame
    void Update()
    {
        // The button takes clicks again once the armrest has risen.
        if (!UnityEngine.GameObject.Find("FrontArmRest").animation["FrontArmRest"].enabled)
            UnityEngine.GameObject.Find ("FR-ArmrestBtn").GetComponent<UnityEngine.BoxCollider>().collider.enabled = true;
    }

    void OnClick()
    {

        // FirstArm2 0 plays the armrest forward and 1 plays it back; any other value makes the
        // click do nothing.
        if (NGUITools.FirstArm2 == 0)
        {
            // FirstArm1 is owned jointly with FRTransScript. Clearing it and reversing the slide
            // here means the slide is not left out while the armrest rises.
            if (NGUITools.FirstArm1 == 1)
            {
                NGUITools.FirstArm1 = 0;

                UnityEngine.GameObject.Find ("polySurface669").animation["front back"].speed = -1f;
                UnityEngine.GameObject.Find ("polySurface669").animation["front back"].time=UnityEngine.GameObject.Find("polySurface669").animation["front back"].length;
                UnityEngine.GameObject.Find("polySurface669").animation.Play("front back");


            }

            // Set before playing so a click that arrives while the clip runs takes the reverse
            // branch.
            NGUITools.FirstArm2 = 1;

            UnityEngine.GameObject.Find ("FrontArmRest").animation["FrontArmRest"].speed = 1f;
            UnityEngine.GameObject.Find ("FrontArmRest").animation["FrontArmRest"].time=0f;
            UnityEngine.GameObject.Find("FrontArmRest").animation.Play("FrontArmRest");


            // Disables this button's own collider while the armrest rises; Update turns it back on
            // once the clip has ended.
            UnityEngine.GameObject.Find ("FR-ArmrestBtn").GetComponent<UnityEngine.BoxCollider>().collider.enabled = false;

        }
        else if (NGUITools.FirstArm2 == 1)
        {
            // Runs the clip backwards from its last frame to bring the armrest down.
            UnityEngine.GameObject.Find ("FrontArmRest").animation["FrontArmRest"].speed = -1f;
            UnityEngine.GameObject.Find ("FrontArmRest").animation["FrontArmRest"].time=UnityEngine.GameObject.Find("FrontArmRest").animation["FrontArmRest"].length;
            UnityEngine.GameObject.Find("FrontArmRest").animation.Play("FrontArmRest");



            NGUITools.FirstArm2 = 0;

            // No wait on the lowering path: the button accepts clicks again immediately.
            UnityEngine.GameObject.Find ("FR-ArmrestBtn").GetComponent<UnityEngine.BoxCollider>().collider.enabled = true;
        }
    }
}
