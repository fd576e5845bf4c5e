/// <summary>
/// Opens the navigation panel by playing "NavBtn" forward from the start.
/// </summary>
public class ExpandClick : UnityEngine.MonoBehaviour
{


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

			// Speed and time are set after Play; this still works because the clip state is only
			// sampled on the next frame.
			UnityEngine.GameObject.Find ("NavigationPanel").animation.Play ("NavBtn");
			UnityEngine.GameObject.Find ("NavigationPanel").animation["NavBtn"].speed = 1.0f;
			
			// Rewinding to 0 ensures a full slide even if a reverse close had left the clip
			// elsewhere.
			UnityEngine.GameObject.Find ("NavigationPanel").animation["NavBtn"].time = 0.0f;
    }
}
