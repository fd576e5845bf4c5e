/*
 * Eight directions, straight and diagonal, plus eDirection_None for no direction.
 */
using UnityEngine;

namespace utils.Direction
{
	public enum EDirection
	{
		eDirection_Left, eDirection_Right, eDirection_Up, eDirection_Down, eDirection_UpLeft, eDirection_DownRight, eDirection_UpRight, eDirection_DownLeft, eDirection_None
	}
	
}
