// Stands in for NGUI's inventory example, whose source is not here: written from its callers.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A database of item kinds in the scene; every database registers itself in list.
/// </summary>
public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake()
	{
		list.Add(this);
	}

	/// <summary>
	/// The item kind with that id in any database, else null.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}
