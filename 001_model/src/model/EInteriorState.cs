using UnityEngine;

namespace model
{
	/// <summary>
	/// enum that represents interior state
	/// </summary>
	/// <remarks>
	/// This enum contains the possible states in which the car can be in.
	/// Many methods in various classes respond according to each state.
	/// </remarks>
	public enum EInteriorState
	{	eInteriorState_Free, eInteriorState_Window, eInteriorState_Seat, eInteriorState_Orvm,
		/// <summary>
		/// Each value names a part the interior view can focus on; Free is the default with value
		/// 0.
		/// </summary>
		eInteriorState_Steering, eInteriorState_Glove, eInteriorState_RearArmRest, eInteriorState_JumboBox,
		eInteriorState_ReadingLamp, eInteriorState_SunRoof, eInteriorState_RearWindscreen,
		/// <summary>
		/// None is last, after every focusable part.
		/// </summary>
		eInteriorState_SpecHolder, eInteriorState_LamelaHolder, eInteriorState_WindowWindscreen,eInteriorState_None}
	
}
