// Stands in for NGUI's inventory example, whose source is not here: written from its callers.

/// <summary>
/// One item a character holds: a kind from the database with its own quality and level.
/// </summary>
public class InvGameItem
{
	public enum Quality { Poor, Common, Fine, Good, Sturdy, Superior, Rare, Exquisite, Masterwork, Heroic, Epic, Mythic }

	public int id;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;
	InvBaseItem mBaseItem;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		mBaseItem = baseItem;
	}

	public InvBaseItem baseItem { get { return mBaseItem; } }
}
