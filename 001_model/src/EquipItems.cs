using UnityEngine;

/// <summary>
/// This script can be attached to any object in order to automatically equip some predefined items.
/// After it's finished equipping them, it will self-destruct.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{

			InvEquipment eq = GetComponent<InvEquipment>();
			// InvEquipment is added when missing, so Equip always has a target.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// Random.Range with int arguments excludes the maximum, so quality falls in 0 to 11.
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				// IDs missing from InvDatabase are logged and skipped, and the remaining items are
				// still equipped.
				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// This removes only this component, not the GameObject. It runs even when itemIDs is null
		// or empty.
		Destroy(this);
	}
}
