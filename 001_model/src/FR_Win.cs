/// <summary>
/// Toggles the front-right window on each click by playing its Open clip at half speed. It plays
/// forward from the start when x is 0 and backward from the end when x is 1, flipping x each time.
/// </summary>
public class FR_Win : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Starts at 0 (closed) and alternates 0, 1, 0 with each click.
    /// </summary>
    private int x;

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

        if (x == 0)
        {
            x = 1;
            UnityEngine.GameObject.Find("FR_Win").animation["Open"].speed=0.5f;
            UnityEngine.GameObject.Find("FR_Win").animation["Open"].time=0f;
            UnityEngine.GameObject.Find("FR_Win").animation.Play("Open");
        }
        else if (x == 1)
        {
            x = 0;
            UnityEngine.GameObject.Find("FR_Win").animation["Open"].speed = -0.5f;
            // Starting at the clip length with speed -0.5 runs the clip backwards. A click during
            // playback jumps to the clip's start or end rather than reversing from the current
            // frame.
            UnityEngine.GameObject.Find ("FR_Win").animation["Open"].time=UnityEngine.GameObject.Find("FR_Win").animation["Open"].length;
            UnityEngine.GameObject.Find("FR_Win").animation.Play("Open");
        }

    }
}
