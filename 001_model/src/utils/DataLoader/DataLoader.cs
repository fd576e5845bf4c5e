using UnityEngine;
using LitJson;


namespace utils.DataLoader
{
	/// <summary>
	/// Callback with no arguments or result.
	/// </summary>
	public delegate void CallBackFunction ();
	
	
	
}
