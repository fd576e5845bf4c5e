using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script should be attached to a UI element that will be clicked to equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Items are drawn only from the first database.
		List<InvBaseItem> list = InvDatabase.list[0].items;
		// The guard is needed because Random.Range(0, 0) returns 0, and list[0] would then throw
		// on an empty list.
		if (list.Count == 0) return;

		int maxQuality = 12;
		// This gives an index from 0 to Count - 1. For example, 5 items give 0 to 4.
		int randomItem = Random.Range(0, list.Count);

		InvBaseItem baseItem = list[randomItem];
		InvGameItem item = new InvGameItem(randomItem, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
