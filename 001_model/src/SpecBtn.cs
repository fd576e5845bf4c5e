/*
 * Each click toggles the SpecHolder clip: one click plays it forward from the start, the next
 * plays it backward from its end.
 */
using UnityEngine;

public class SpecBtn : MonoBehaviour{
	/// <summary>
	/// 0 means the next click opens and 1 means it closes; it starts at 0 as a field default.
	/// </summary>
	int x ;
	void Start () {
	
	}
	void Update () {
	
	}

	void OnClick () {
		if (x == 0) {
			x = 1;
			GameObject.Find ("SpecHolder").animation ["SpecHolder"].speed = 1f;
			GameObject.Find ("SpecHolder").animation ["SpecHolder"].time = 0f;
			
			GameObject.Find ("SpecHolder").animation.Play ("SpecHolder");
			
			
		}
		else if (x == 1) {
			x = 0;
			
			GameObject.Find ("SpecHolder").animation ["SpecHolder"].speed = -1f;
			// Starting at the clip's length with speed -1 runs it back to time 0, which undoes the
			// forward play.
			GameObject.Find ("SpecHolder").animation ["SpecHolder"].time = GameObject.Find ("SpecHolder").animation ["SpecHolder"].length;
			
			GameObject.Find ("SpecHolder").animation.Play ("SpecHolder");
			
		}
	}

}
