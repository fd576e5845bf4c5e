// Stands in for NGUI's inventory example, whose source is not here: written from its callers.
using UnityEngine;

/// <summary>
/// A store with a fixed number of places, one item each.
/// </summary>
public class UIItemStorage : MonoBehaviour
{
	public int maxItemCount = 8;
	InvGameItem[] mItems;

	InvGameItem[] items { get { return mItems ?? (mItems = new InvGameItem[maxItemCount]); } }

	public InvGameItem GetItem(int slot)
	{
		return slot < items.Length ? items[slot] : null;
	}

	/// <summary>
	/// Stores the item and returns the one it replaces; past the last place the item is handed back.
	/// </summary>
	public InvGameItem Replace(int slot, InvGameItem item)
	{
		if (slot >= items.Length) return item;
		InvGameItem prev = items[slot];
		items[slot] = item;
		return prev;
	}
}
