/// <summary>
/// On click, shows target1, target5, target7 and target9, hides the other six targets, then plays
/// FeaBtn2 on the FeaButton object found by name.
/// </summary>
public class ColClick : UnityEngine.MonoBehaviour
{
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

			// Each target is set explicitly, so the result is the same whatever was active before
			// the click.
			NGUITools.SetActive(target1, true);
			NGUITools.SetActive(target2, false);
			NGUITools.SetActive(target3, false);
			NGUITools.SetActive(target4, false);
			NGUITools.SetActive(target5, true);
			NGUITools.SetActive(target6, false);
			NGUITools.SetActive(target7, true);
			NGUITools.SetActive(target8, false);
			NGUITools.SetActive(target9, true);
			NGUITools.SetActive(target10, false);

            // Play restarts the clip. If FeaButton is not found, Find returns null and this line
            // throws after the targets have already been switched.
            UnityEngine.GameObject.Find("FeaButton").animation.Play("FeaBtn2");

    }
 

}
