/*
 * Two states, open or closed, with Open as 0 and Close as 1.
 */
using UnityEngine;


namespace utils.OpenClose
{
	public enum EOpenCloseState
	{
		eOpenCloseState_Open, eOpenCloseState_Close
	}
}
