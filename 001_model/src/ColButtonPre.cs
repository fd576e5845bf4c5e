/// <summary>
/// On click, leaves target5 as the only active one of six targets and plays the FeaBtn4 clip on
/// FeaButton and ColBtn2 on ColButton, both objects found by name.
/// </summary>
public class ColButtonPre : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject target1;
	public UnityEngine.GameObject target2;
	public UnityEngine.GameObject target3;
	public UnityEngine.GameObject target4;
	public UnityEngine.GameObject target5;
	public UnityEngine.GameObject target6;

	public bool state1;
	public bool state2;
	public bool state3;
	public bool state4;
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

			NGUITools.SetActive(target1, false);
			NGUITools.SetActive(target2, false);
			NGUITools.SetActive(target3, false);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target5, true);
			NGUITools.SetActive(target6, false);

            // If either object is not found, Find returns null and the call throws, so ColBtn2
            // would not play.
            UnityEngine.GameObject.Find ("FeaButton").animation.Play ("FeaBtn4");
            UnityEngine.GameObject.Find ("ColButton").animation.Play ("ColBtn2");
    }
 

}
