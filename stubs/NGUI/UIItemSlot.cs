// Stands in for NGUI's inventory example, whose source is not here: written from its callers.
using UnityEngine;

/// <summary>
/// A slot that shows an item kept elsewhere. A click swaps the item held on the cursor with the slot's.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour
{
	// The item on the cursor, shared by every slot.
	static InvGameItem mDraggedItem;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		mDraggedItem = Replace(mDraggedItem);
	}
}
