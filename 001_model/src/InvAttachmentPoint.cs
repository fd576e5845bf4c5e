using UnityEngine;

/// <summary>
/// Attachment points are used by equipment to determine where to place equipped items.
/// For example you can have a "Hand_Right" gameObject as a child of your character, and
/// a "Hand_Left" gameObject as another child, then attach each one's corresponding Hand
/// Attachment script to them, and when a player equips something to be equipped in the left
/// hand, it will be attached to the appropriate object. Likewise for the right hand.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// Attach the specified item to the character.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the existing instance and returns it without
		// making a new one.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;
			// The old instance is destroyed before the new one is created. Passing null therefore
			// only removes the current child.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				// Add the created model as a child of this transform
				Transform t = transform;

				// Instantiate the new prefab
				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;

				// Add the object to the monster's character collection
				Transform ct = mChild.transform;
				// Parenting after instantiation keeps the world pose, so the local values are
				// reset afterwards. This puts the child exactly on this point and makes it take on
				// the point's scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		// This is the current instance, or null if no prefab has ever been attached.
		return mChild;
	}
}
