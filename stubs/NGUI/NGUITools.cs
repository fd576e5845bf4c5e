// Stands in for NGUI (NGUITools), whose source is not here: the helpers the scripts call. The state
// fields are the project's own, in 001_model/src/NGUITools.cs.
using UnityEngine;

public static partial class NGUITools
{
	/// <summary>Shows or hides the object; nothing for null.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	/// <summary>An int from min to max, both included.</summary>
	public static int RandomRange(int min, int max)
	{
		return Random.Range(min, max + 1);
	}
}
