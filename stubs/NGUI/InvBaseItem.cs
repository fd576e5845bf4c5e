// Stands in for NGUI's inventory example, whose source is not here: written from its callers.
using UnityEngine;

/// <summary>
/// A kind of item in the database: its id and name, the equipment slot it goes in, the range of its
/// level, and the model shown on the character while it is equipped.
/// </summary>
[System.Serializable]
public class InvBaseItem
{
	public enum Slot { None, Head, Body, Legs, LeftHand, RightHand }

	public int id;
	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	public GameObject attachment;
}
