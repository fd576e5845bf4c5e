/*
 * Tests the car's doors, boot, sunroof, screenshot object and moving window, and the inventory
 * example's equipment and storage slots. Each test drives the scene by frames and clicks and then
 * checks animation states, files on disk, item slots and attached models. The shared equipment is
 * read off the Character object, and attached models are found by their clone names under the
 * attachment points.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Part 2 (Door, Screenshot, WindowOpen) and NGUI's inventory example.</summary>
public class PartTwoTests : Scene
{
	/// <summary>
	/// Passing true has the base constructor build the stage with the button scene, which the
	/// inventory clicks below need.
	/// </summary>
	public PartTwoTests() : base(true) { }

	/// <summary>
	/// Looked up on every access, so each test reads the component from the scene that its
	/// constructor built.
	/// </summary>
	static InvEquipment Equipment { get { return Stage.Obj("Character").GetComponent<InvEquipment>(); } }

	/// <summary>The model attached at that attachment point, else null.</summary>
	static GameObject Attached(string point, string model)
	{
		// An instantiated model is found by its clone name; it counts as attached only if its
		// parent is the named point's transform.
		GameObject go = GameObject.Find(model + "(Clone)");
		return go != null && go.transform.parent == Stage.Obj(point).transform ? go : null;
	}

	[Fact]
	public void ClickOnADoorTheBootOrTheSunroofOpensAndClosesIt()
	{
		Stage.Frames(1);
		GameObject door = Stage.Obj("DoorFL");
		ClickOnCar("DoorFL");
		// The first click starts the opening clip and the second click switches to the closing
		// clip, which must also stop the first.
		Assert.True(door.animation["Open1"].enabled);
		ClickOnCar("DoorFL");
		Assert.True(door.animation["Open2"].enabled);
		Assert.False(door.animation["Open1"].enabled);

		ClickOnCar("DoorBL");
		Assert.True(Stage.Obj("DoorBL").animation["Open1"].enabled);
		// For the back door, the test expects the door light to turn off while the door is open
		// and back on once it closes.
		Assert.False(Stage.Obj("DoorLight-LH").renderer.enabled);
		ClickOnCar("DoorBL");
		Assert.True(Stage.Obj("DoorLight-LH").renderer.enabled);

		ClickOnCar("Boot_2");
		Assert.True(Stage.Obj("Boot_2").animation["Open1"].enabled);
		// While the boot is open, the test expects the other boot part's collider to be off.
		Assert.False(Stage.Obj("Boot_1").collider.enabled);
		ClickOnCar("Boot_2");
		Assert.True(Stage.Obj("Boot_2").animation["Open2"].enabled);
		Assert.True(Stage.Obj("Boot_1").collider.enabled);

		ClickOnCar("Sunroof1");
		Assert.True(Stage.Obj("Sunroof1").animation["Sunroof"].enabled);
		ClickOnCar("Sunroof1");
		AnimationState back = Stage.Obj("Sunroof1").animation["Sunroof"];
		// The second click plays the same clip backwards, which shows as a negative speed and a
		// time above zero.
		Assert.True(back.enabled && back.speed < 0 && back.time > 0);
		Assert.True(Stage.Obj("Sunroof").animation["sunroof2"].enabled);
		NoErrors();
	}

	[Fact]
	public void ClickOnTheScreenshotObjectWritesAPng()
	{
		string dir = Path.Combine(Application.dataPath, "screenshots");
		string[] before = Directory.GetFiles(dir, "*.png");
		Stage.Frames(1);
		ClickOnCar("Screenshot");
		// Except drops the files that were already there, so only the PNGs written by this click
		// count.
		string[] written = Directory.GetFiles(dir, "screen*.png").Except(before).ToArray();
		try
		{
			Assert.Single(written);
			byte[] png = File.ReadAllBytes(written[0]);
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
			// The second comparison reads the big-endian width and height fields of the PNG header
			// chunk, which start at byte 16.
			Assert.Equal(new byte[] { 0, 0, 16, 0, 0, 0, 8, 184 }, png.Skip(16).Take(8)); // 4096 x 2232
			Assert.Null(Stage.Obj("ExteriorCamera").camera.targetTexture);
		}
		finally
		{
			// Deleting in finally clears the new files even when an assertion fails, so later runs
			// don't count them.
			foreach (string f in written) File.Delete(f);
		}
		NoErrors();
	}

	[Fact]
	public void WindowOpenMovesItsObjectEveryFrame()
	{
		Transform t = Stage.Obj("WindowOpen").transform;
		Vector3 start = t.position;
		Stage.Frames(3);
		// Three frames give a total offset of (3, 3, 0), which is (1, 1, 0) per frame.
		Assert.Equal(start + new Vector3(3, 3, 0), t.position);
	}

	[Fact]
	public void EquipItemsEquipsItsItemsAtStartAndAttachesTheirModels()
	{
		Stage.Frames(1);
		InvGameItem helmet = Equipment.GetItem(InvBaseItem.Slot.Head);
		Assert.Equal("Helmet", helmet.baseItem.name);
		Assert.InRange(helmet.itemLevel, 1, 10);
		Assert.Equal("Armour", Equipment.GetItem(InvBaseItem.Slot.Body).baseItem.name);
		Assert.Null(Equipment.GetItem(InvBaseItem.Slot.RightHand));
		Assert.NotNull(Attached("HeadPoint", "HelmetModel"));
		Assert.NotNull(Attached("BodyPoint", "ArmourModel"));
		Assert.Null(GameObject.Find("SwordModel(Clone)"));
		// The test expects EquipItems to be gone from Character after the first frame.
		Assert.Null(Stage.Obj("Character").GetComponent<EquipItems>());
		NoErrors();
	}

	[Fact]
	public void EquipRandomItemEquipsOneItemOfTheDatabase()
	{
		Stage.Frames(1);
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Head, InvBaseItem.Slot.Body, InvBaseItem.Slot.RightHand, InvBaseItem.Slot.LeftHand };
		InvGameItem[] before = slots.Select(s => Equipment.GetItem(s)).ToArray();
		Assert.True(Stage.Click("EquipRandomItem"));
		// Slots are compared by reference against the snapshot; exactly one should hold a
		// different item after the click.
		InvBaseItem.Slot[] changed = slots.Where((s, i) => Equipment.GetItem(s) != before[i]).ToArray();
		Assert.Single(changed);
		InvGameItem item = Equipment.GetItem(changed[0]);
		Assert.Equal(changed[0], item.baseItem.slot);
		Assert.InRange(item.itemLevel, item.baseItem.minItemLevel, item.baseItem.maxItemLevel);
		// The point name is built from the slot's enum name, so Head gives "HeadPoint".
		Assert.NotNull(Attached(changed[0] + "Point", item.baseItem.attachment.name));
		NoErrors();
	}

	[Fact]
	public void ClickOnASlotSwapsTheHeldItemWithTheSlots()
	{
		Stage.Frames(1);
		UIItemStorage storage = Stage.Obj("UIStorageSlot").GetComponent<UIItemStorage>();
		InvGameItem armour = Equipment.GetItem(InvBaseItem.Slot.Body);

		// The first click picks the armour up off the body, which also removes its model; the
		// click on the storage slot then puts it into slot 0.
		Assert.True(Stage.Click("UIEquipmentSlot"));
		Assert.Null(Equipment.GetItem(InvBaseItem.Slot.Body));
		Assert.Null(GameObject.Find("ArmourModel(Clone)"));
		Assert.True(Stage.Click("UIStorageSlot"));
		Assert.Same(armour, storage.GetItem(0));

		Assert.True(Stage.Click("UIStorageSlot"));
		Assert.Null(storage.GetItem(0));
		Assert.True(Stage.Click("UIEquipmentSlot"));
		Assert.Same(armour, Equipment.GetItem(InvBaseItem.Slot.Body));
		Assert.NotNull(Attached("BodyPoint", "ArmourModel"));
		NoErrors();
	}

	// Mistake: an item ID the database does not hold
	[Fact]
	public void AnUnknownItemIdIsLoggedAndTheOtherItemsAreStillEquipped()
	{
		GameObject other = new GameObject("OtherCharacter");
		// ID 99 is unknown and ID 3 is expected to resolve to the sword, so the test checks that
		// one bad ID doesn't stop the rest.
		other.AddComponent<EquipItems>().itemIDs = new[] { 99, 3 };
		Stage.Frames(1);
		Assert.Contains("Warning: Can't resolve the item ID of 99", Engine.log);
		Assert.Equal("Sword", other.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.RightHand).baseItem.name);
		Assert.Equal("Armour", Equipment.GetItem(InvBaseItem.Slot.Body).baseItem.name);
		NoErrors();
	}
}
