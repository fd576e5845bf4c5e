/// <summary>
/// Slides the front armrest part polySurface669 forward or back on each click, using
/// NGUITools.FirstArm1 as the shared state. When it slides forward while FRArmrestBtn's flag
/// FirstArm2 is 1, it first snaps FrontArmRest to the identity rotation and clears that flag.
/// </summary>
public class FRTransScript : UnityEngine.MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {

    }
	
	// Update is called once per frame
	void Update ()
	{

	}



    void OnClick()
    {
        if (NGUITools.FirstArm1 == 0)
        {
            if (NGUITools.FirstArm2 == 1)
            {
                // Snaps the armrest instantly instead of playing its clip back as FRArmrestBtn
                // does.
                UnityEngine.GameObject.Find("FrontArmRest").transform.rotation = UnityEngine.Quaternion.identity;
                NGUITools.FirstArm2 = 0;
            }

            // Set to 1 so the next click, here or in FRArmrestBtn, knows the part is slid out.
            NGUITools.FirstArm1 = 1;

            UnityEngine.GameObject.Find ("polySurface669").animation["front back"].speed = 1f;
            UnityEngine.GameObject.Find ("polySurface669").animation["front back"].time=0f;
            UnityEngine.GameObject.Find ("polySurface669").animation.Play("front back");

        }
        else if (NGUITools.FirstArm1 == 1)
        {
            NGUITools.FirstArm1 = 0;

            // Backward play starts from the clip length, so a click mid-slide jumps to the end
            // before reversing.
            UnityEngine.GameObject.Find ("polySurface669").animation["front back"].speed = -1f;
            UnityEngine.GameObject.Find ("polySurface669").animation["front back"].time=UnityEngine.GameObject.Find("polySurface669").animation["front back"].length;
            UnityEngine.GameObject.Find("polySurface669").animation.Play("front back");


        }


    }
 
  
}
