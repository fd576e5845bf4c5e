/// <summary>
/// Plays the NavBtn clip on NavigationPanel backwards from its end, undoing the forward play that
/// ExpandClick starts from time 0.
/// </summary>
public class CrossBtn : UnityEngine.MonoBehaviour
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

			UnityEngine.GameObject.Find ("NavigationPanel").animation["NavBtn"].speed = -1.0f;
            // With speed -1 and time set to the clip length, the clip runs from its last frame
            // back to its first.
            UnityEngine.GameObject.Find ("NavigationPanel").animation["NavBtn"].time=UnityEngine.GameObject.Find("NavigationPanel").animation["NavBtn"].length;
            UnityEngine.GameObject.Find("NavigationPanel").animation.Play("NavBtn");

    }
}
