using UnityEngine;

/// <summary>
/// Example script showing how to create a storage slot that listens to external inventory changes.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	/// <summary>
	/// Index into storage; the default of 0 is the first slot.
	/// </summary>
	public int slot = 0;

	// Item storage is simple -- it doesn't do any special logic when something changes
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }
	/// <summary>
	/// Without storage, the offered item is handed straight back and nothing is stored.
	/// observedItem is then null, so the slot shows as empty.
	/// </summary>
	protected override InvGameItem Replace (InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
