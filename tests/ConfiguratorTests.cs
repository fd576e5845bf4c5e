/*
 * Drives the catalogue configurator with simulated clicks and key presses, then checks the model,
 * the scene objects and the GUI draw calls that result. Each test opens a tab, finds tiles by
 * reading the labels recorded in GUI.drawn, and clicks at pixel offsets from their rectangles. The
 * strip is taken to be the labels drawn below y 600 that do not start with "Rs ". Prices are
 * checked on AppModel.fNetPrice as sums of a variant's base price, the 150 that every price here
 * carries, and the paid extras. Every test but the catalogue one ends with NoErrors.
 */
using System.Linq;
using components;
using model;
using UnityEngine;
using utils.OpenClose;
using Xunit;

/// <summary>The catalogue configurator and the rules it rests on.</summary>
public class ConfiguratorTests : Scene
{
	/// <summary>
	/// xUnit builds a new instance for each fact, so Started runs once before every test.
	/// </summary>
	public ConfiguratorTests()
	{
		Started();
	}

	/// <summary>
	/// Returns the rectangle of the first recorded draw call with this kind and text. First throws
	/// when nothing matches, so a control that was not drawn fails the test at this point.
	/// </summary>
	static Rect Drawn(string kind, string text)
	{
		return GUI.drawn.First(d => d.kind == kind && d.text == text).rect;
	}

	/// <summary>
	/// Offsets are measured from the rectangle's top-left corner, and dy may be negative to reach
	/// above a label.
	/// </summary>
	static void At(Rect r, float dx, float dy)
	{
		Stage.Mouse(r.x + dx, r.y + dy);
	}

	/// <summary>Scrolls the strip until the tile of that label shows.</summary>
	static Rect Visible(string label)
	{
		// Presses P up to six times and then N up to six times, stopping as soon as the label is
		// drawn. A label that never appears makes Drawn throw.
		for (int i = 0; i < 6 && !Tiles().Contains(label); i++) Stage.Key("P");
		for (int i = 0; i < 6 && !Tiles().Contains(label); i++) Stage.Key("N");
		return Drawn("Label", label);
	}

	/// <summary>A tile of the strip, found by its label: variant, exterior and interior tiles draw it in their lower half.</summary>
	static void Tile(string label)
	{
		// The label sits in the tile's lower half, so a point 10 px right of its corner and 10 px
		// above it still lands on the tile.
		At(Visible(label), 10, -10);
	}

	/// <summary>The add/remove box beside an accessory or summary tile.</summary>
	static void AddRemove(string label)
	{
		Rect tile = Visible(label);
		// The add/remove box is 9 px past the label's right edge and 17 px below its top. The
		// magnifier, 20 px lower, is clicked at 37.
		At(tile, tile.width + 9, 17);
	}

	static void Variant(string label)
	{
		Tab("VARIANTS");
		Tile(label);
		// Two frames run after the click, and callers read scene objects straight after, so they
		// rely on this wait.
		Stage.Frames(2);
	}

	static OpenCloseObject Part(string name)
	{
		// MainScript on BaseObject holds the open/close parts, keyed by the same names the tests
		// use for scene objects.
		return Stage.Obj("BaseObject").GetComponent<MainScript>().GetOpenCloseScriptRef().GetOpenCloseObjects()[name];
	}

	static bool Open(string name)
	{
		return Part(name).State == EOpenCloseState.eOpenCloseState_Open;
	}

	static string[] Tiles()
	{
		// Order follows draw order, so the tests can compare strips as arrays.
		return GUI.drawn.Where(d => d.kind == "Label" && d.rect.y > 600 && !d.text.StartsWith("Rs ")).Select(d => d.text).ToArray();
	}

	/// <summary>Every tile of the strip, scrolled through.</summary>
	static string[] AllTiles()
	{
		// Unions the visible tiles over five N presses. Union keeps first-seen order and drops
		// labels that stay on screen between pages.
		string[] all = Tiles();
		for (int i = 0; i < 5; i++)
		{
			Stage.Key("N");
			all = all.Union(Tiles()).ToArray();
		}
		return all;
	}

	[Fact]
	public void TabOpensItsStripAndTheCloseButtonShutsThePanel()
	{
		Tab("COLOURS");
		// The toolbar's recorded text ends with the selected index: [1] after COLOURS, [-1] once
		// the cross closes the panel.
		Assert.EndsWith("[1]", GUI.drawn.First(d => d.kind == "Toolbar").text);
		Assert.Equal(new[] { "Candy White", "Magic Black", "Flash Red" }, Tiles());
		Stage.Frames(1);
		At(Drawn("Texture", "Cross"), 5, 5);
		Assert.EndsWith("[-1]", GUI.drawn.First(d => d.kind == "Toolbar").text);
		Assert.DoesNotContain(GUI.drawn, d => d.text == "Candy White");
		NoErrors();
	}

	[Fact]
	public void VariantShowsItsTrimResetsThePriceAndPaints()
	{
		Tab("COLOURS");
		Tile("Flash Red");
		Variant("Elegance\n2.0 Petrol (AT)");
		Assert.Equal("Elegance", AppModel.pCurrentVariant.Model);
		// After the switch the price is the Elegance base plus the common 150, with Flash Red's
		// 500 dropped.
		Assert.Equal(1250000 + 150, AppModel.fNetPrice);
		Assert.True(Stage.Obj("Leds_Elegance").activeSelf);
		Assert.True(Stage.Obj("GearLever_Auto").activeSelf);
		Assert.False(Stage.Obj("Gearlever_Active").activeSelf);
		Assert.False(Stage.Obj("Bonet_Active").activeSelf);
		Assert.True(AppModel.pCurrentVariant.GetSupportedAccessories()[0].Equipped);
		Assert.NotNull(GameObject.Find("Mud Flaps"));
		// The colour picked before the switch is still on the body: red 1 on the door's _Color and
		// green 1 in the bonnet's _paintColor2.
		Assert.Equal(1f, Stage.Obj("backDoor_L2").renderer.sharedMaterial.GetColor("_Color").r);
		Assert.Equal(1f, Stage.Obj("Bonet_Elegance").renderer.sharedMaterial.GetColor("_paintColor2").g);
		// Back on the first variant, its paid colour still counts.
		Variant("Active\n1.2 Petrol (MT)");
		// 800000 + 500 + 150 is the Active base, plus Flash Red's 500 from before the switch, plus
		// the common 150.
		Assert.Equal(800000 + 500 + 150, AppModel.fNetPrice);
		NoErrors();
	}

	[Fact]
	public void ColourSwapsItsPriceAndPaintsEachBranch()
	{
		Tab("COLOURS");
		Tile("Magic Black");
		Material paint = Stage.Obj("backDoor_L2").renderer.sharedMaterial;
		// Magic Black adds 300 to the 800150 start. Its catalogue RGB of 15, 15, 15 gives 15/255,
		// about 0.059, on both the main colour and _paintColor2.
		Assert.Equal(800150 + 300, AppModel.fNetPrice);
		Assert.Equal(15 / 255f, paint.color.r, 3);
		Assert.Equal(0.059f, paint.GetColor("_paintColor2").r, 3);
		Tile("Flash Red");
		Assert.Equal(800150 + 500, AppModel.fNetPrice);
		Assert.Equal(0.51f, paint.GetColor("_paintColor2").r, 3);
		Assert.Equal(0.5f, paint.GetFloat("_FlakePower"));
		Tile("Candy White");
		// Returning to Candy White restores the plain 800150, so that colour adds nothing.
		Assert.Equal(800150, AppModel.fNetPrice);
		Assert.Equal(0.7f, paint.GetFloat("_FlakePower"));
		NoErrors();
	}

	[Fact]
	public void AlloyPickBecomesCurrent()
	{
		Tab("ALLOYS");
		Assert.Equal(new[] { "Standard Alloy", "Sport Alloy" }, Tiles());
		Tile("Sport Alloy");
		Assert.Equal("Sport Alloy", AppModel.pCurrentVariant.CurrentAlloy.Name);
		// The 20-wide selection box starts 5 px past the right edge of the picked tile's label.
		Assert.Equal(Drawn("Label", "Sport Alloy").x + Drawn("Label", "Sport Alloy").width + 5, GUI.drawn.First(d => d.kind == "Box" && d.rect.width == 20).rect.x);
		NoErrors();
	}

	[Fact]
	public void AccessoryIsFittedUnderItsParentAndRemoved()
	{
		Tab("ACCESSORIES");
		AddRemove("Roof Rails");
		Stage.Frames(1);
		GameObject rails = GameObject.Find("Roof Rails");
		Assert.Same(Stage.Obj("Accessories").transform, rails.transform.parent);
		// Roof Rails adds 900, and the fitted object is parented under the Accessories object.
		Assert.Equal(800150 + 900, AppModel.fNetPrice);
		AddRemove("Roof Rails");
		Stage.Frames(1);
		Assert.Null(GameObject.Find("Roof Rails"));
		Assert.Equal(800150, AppModel.fNetPrice);
		Assert.False(AppModel.pCurrentVariant.GetSupportedAccessories()[1].Equipped);
		NoErrors();
	}

	[Fact]
	public void OneWheelSetAtATime()
	{
		Tab("ACCESSORIES");
		AddRemove("Star Wheels");
		Stage.Frames(1);
		// Fitting any wheel set hides both the stock Alloys and WheelCaps renderers.
		Assert.False(Stage.Obj("Alloys").renderer.enabled);
		Assert.False(Stage.Obj("WheelCaps").renderer.enabled);
		AddRemove("Blade Wheels");
		Stage.Frames(2);
		Assert.Null(GameObject.Find("Star Wheels"));
		Assert.NotNull(GameObject.Find("Blade Wheels"));
		Assert.False(Stage.Obj("WheelCaps").renderer.enabled);
		// Picking a second set removes the first, so the price carries only Blade Wheels' 1800,
		// and only the set fitted last stays equipped.
		Assert.Equal(800150 + 1800, AppModel.fNetPrice);
		var wheels = AppModel.pCurrentVariant.GetSupportedAccessories().Where(a => a.Category == "Wheels");
		Assert.Equal(new[] { false, true }, wheels.Select(a => a.Equipped));
		// Removing the one fitted set brings back the first variant's stock wheel caps.
		AddRemove("Blade Wheels");
		Stage.Frames(1);
		Assert.True(Stage.Obj("WheelCaps").renderer.enabled);
		// Alloys stays hidden after removal, because the first variant's WheelType is WheelCap.
		Assert.False(Stage.Obj("Alloys").renderer.enabled);
		NoErrors();
	}

	[Fact]
	public void MagnifierZoomsTheImageAndItsCrossClosesIt()
	{
		Tab("ACCESSORIES");
		Rect tile = Drawn("Label", "Door Visors");
		At(tile, tile.width + 9, 37);
		// The zoomed image is drawn at a fifth of the screen width, and its recorded text is the
		// image file name.
		Assert.Equal("door_visors.png", GUI.drawn.First(d => d.kind == "Texture" && d.rect.width == Screen.width * 0.2f).text);
		ClickDrawn("Button", "x");
		Stage.Frames(1);
		Assert.DoesNotContain(GUI.drawn, d => d.text == "Image");
		NoErrors();
	}

	[Fact]
	public void ExteriorFeaturesToggleTheirPartsAndTakeTheirPose()
	{
		Tab("EXTERIOR");
		Tile("Left Front Door");
		Assert.True(Open("FrontLeftDoorCntrl"));
		Assert.True(Stage.Obj("FrontLeftDoorCntrl").animation["FrontLeftDoorCntrl"].enabled);
		// Opening the door turns Target to yaw 25, tilts the camera to pitch 358 (that is, -2
		// wrapped into 0–360) and sets a field of view of 49.
		Assert.Equal(25f, Stage.Obj("Target").transform.eulerAngles.y, 2);
		Assert.Equal(358f, Stage.Obj("ExteriorCamera").transform.eulerAngles.x, 2);
		Assert.Equal(49f, Stage.Obj("ExteriorCamera").camera.fieldOfView);
		Tile("Front Headlamps");
		Assert.True(Open("HeadLight_L") && Open("HeadLight_R"));
		// The headlamp tile also switches the tail lamp's texture to its illuminated one.
		Assert.Equal("Tail_Light_illumination", Stage.Obj("tailLamp").renderer.material.mainTexture.name);
		Tile("Fog Lamps");
		Assert.True(Open("FOG_Light_L") && Open("FOG_Light_R"));
		Tile("Boot");
		Assert.True(Open("BootCntrl"));
		Tile("Parking / Warning Lights");
		Assert.True(Stage.Obj("Indicatr").activeSelf && Stage.Obj("Indicator_MidLeft").activeSelf);
		Tile("Left Front Door");
		Assert.False(Open("FrontLeftDoorCntrl"));
		// A second click closes the door by replaying its clip at speed -1, and Target turns to
		// yaw 167.
		Assert.Equal(-1f, Stage.Obj("FrontLeftDoorCntrl").animation["FrontLeftDoorCntrl"].speed);
		Assert.Equal(167f, Stage.Obj("Target").transform.eulerAngles.y, 2);
		NoErrors();
	}

	[Fact]
	public void ClickOnTheCarTogglesThePartAndItsButtonFollows()
	{
		// A click on the car opens a part even before any tab is open.
		ClickOnCar("BackDoorL");
		Assert.True(Open("BackDoorL"));
		Tab("EXTERIOR");
		// The Boot tile must be on screen so the box drawn after the car click can be located
		// relative to its label.
		Visible("Boot");
		ClickOnCar("BootCntrl");
		Assert.True(Open("BootCntrl"));
		Rect boot = Drawn("Label", "Boot");
		Assert.Contains(GUI.drawn, d => d.kind == "Box" && d.rect.x == boot.x + boot.width / 2);
		Assert.Equal(167f, Stage.Obj("Target").transform.eulerAngles.y, 2);
		// Clicking the tile after the car click closes the boot, so the tile and the car share one
		// state.
		At(boot, 10, -10);
		Assert.False(Open("BootCntrl"));
		NoErrors();
	}

	[Fact]
	public void InteriorViewSwapsCamerasAndItsStopsFollowTheChoice()
	{
		Tab("INTERIOR");
		Stage.Frames(1);
		Assert.Equal(ECurrentView.eCurrentView_Interior, AppModel.eView);
		Assert.True(Stage.Obj("InteriorCameraHolder").activeSelf && Stage.Obj("Lights_Interior").activeSelf);
		Assert.False(Stage.Obj("ExteriorCameraHolder").activeSelf || Stage.Obj("Exterior_Light").activeSelf);
		// The interior sets ambient red to 0.27 and the environment colour to 0.82. Leaving it
		// restores 0.2 and 0.53.
		Assert.Equal(0.27f, RenderSettings.ambientLight.r);
		Assert.Equal(0.82f, Stage.Obj("Evnmt_Merc").renderer.sharedMaterial.color.r);
		Tile("Seat");
		Assert.Equal(EInteriorState.eInteriorState_Seat, AppModel.eInteriorState);
		Assert.Contains(GUI.drawn, d => d.kind == "Texture" && d.text == "Active_Seat_Buttons");
		Tile("Glove Box");
		Assert.Contains(GUI.drawn, d => d.kind == "Texture" && d.text == "glove");
		// A stop's overlay may be set up before its Start has run.
		new GameObject("Overlay").AddComponent<GUI_InteriorCameraBtn>().Initialize((int)EInteriorState.eInteriorState_Orvm);
		Tab("VARIANTS");
		Stage.Frames(1);
		Assert.True(Stage.Obj("ExteriorCameraHolder").activeSelf);
		Assert.Equal(0.53f, Stage.Obj("Evnmt_Merc").renderer.sharedMaterial.color.r);
		Assert.Equal(0.2f, RenderSettings.ambientLight.r);
		NoErrors();
	}

	[Fact]
	public void InteriorControlsToggleTheirParts()
	{
		Variant("Elegance\n2.0 Petrol (AT)");
		Tab("INTERIOR");
		Stage.Frames(1);
		// Each row holds the tile label, the overlay texture to click, and every part that click
		// must open. ORVM opens both mirror controls.
		string[][] stops = {
			new[] { "Electric Window", "Switch", "FrontWindw_L" }, new[] { "ORVM", "orvm", "SideMrrCntrlRight", "SideMrrCntrlLeft" },
			new[] { "Steering Wheel", "HMovement", "SteeringCntrlTelscopy" }, new[] { "Glove Box", "glove", "GLoveBoxCntrl" },
			new[] { "Rear Arm Rest", "Rotation", "handrestCntrlBack" }, new[] { "Jumbo Box", "Rotation", "JumboboxCntrl" },
			new[] { "Reading Lamp", "Reading_light", "ReadingLamp" }, new[] { "Sunroof", "Sunroof", "SunRoof_Ambition" },
			new[] { "Retractable Sunscreen", "base2", "VisorNetCntrl" } };
		foreach (string[] stop in stops)
		{
			Tile(stop[0]);
			At(Drawn("Texture", stop[1]), 4, 4);
			foreach (string part in stop.Skip(2))
				Assert.True(Open(part), stop[0]);
		}
		Tile("Seat");
		Rect seat = Drawn("Texture", "Seat_button");
		// Offsets are positions inside the Seat_button texture, each plus 5 to land inside a
		// button. 91,92 opens fore-aft and 154,39 opens recline.
		At(seat, 91 + 5, 92 + 5);
		At(seat, 154 + 5, 39 + 5);
		Assert.True(Open("SeatCntrlBckFrnt") && Open("SeatCntrlRecline"));
		At(seat, 22 + 5, 92 + 5);
		Assert.True(Stage.Obj("Lumber_Arrow").activeSelf);
		At(seat, 22 + 5, 92 + 5);
		Assert.False(Stage.Obj("Lumber_Arrow").activeSelf);
		// 22,92 toggles Lumber_Arrow on and off. 5,62 shows Lumber_Verticle but leaves the height
		// control shut.
		At(seat, 5 + 5, 62 + 5);
		Assert.True(Stage.Obj("Lumber_Verticle").activeSelf);
		Assert.False(Open("SeatCntrUpDwn"));
		NoErrors();
	}

	[Fact]
	public void SeatPresetsRecallWhatSetSaved()
	{
		Variant("Elegance\n2.0 Petrol (AT)");
		Tab("INTERIOR");
		Stage.Frames(1);
		Tile("Seat");
		Rect seat = Drawn("Texture", "Seat_button");
		At(seat, 91 + 5, 92 + 5);
		At(seat, 65 + 5, 62 + 5);
		At(seat, 31 + 5, 13 + 5);
		At(seat, 59 + 5, 13 + 5);
		At(seat, 88 + 5, 13 + 5);
		// After the five clicks, fore-aft and rear rotation both read shut.
		Assert.False(Open("SeatCntrlBckFrnt") || Open("SeatBaseRotateRear"));
		At(seat, 136 + 5, 62 + 5);
		At(seat, 59 + 5, 13 + 5);
		// After 136,62, the 59,13 button brings back fore-aft and rear rotation but not height or
		// recline.
		Assert.True(Open("SeatCntrlBckFrnt") && Open("SeatBaseRotateRear"));
		Assert.False(Open("SeatCntrUpDwn") || Open("SeatCntrlRecline"));
		NoErrors();
	}

	[Fact]
	public void SummaryShowsThePaidColourAndFittedAccessoriesAndRemovesThem()
	{
		Tab("COLOURS");
		Tile("Flash Red");
		Tab("ACCESSORIES");
		AddRemove("Seat Covers");
		Tab("SUMMARY");
		// The summary lists the paid colour first, then the fitted accessories, including the Mud
		// Flaps that come equipped.
		Assert.Equal(new[] { "Flash Red", "Mud Flaps", "Seat Covers" }, Tiles());
		AddRemove("Flash Red");
		// Removing the colour falls back to Candy White, which is not listed.
		Assert.Equal("Candy White", AppModel.pCurrentVariant.CurrentColor.Name);
		Assert.Equal(new[] { "Mud Flaps", "Seat Covers" }, Tiles());
		AddRemove("Seat Covers");
		Stage.Frames(1);
		Assert.Null(GameObject.Find("Seat Covers"));
		Assert.Equal(800150, AppModel.fNetPrice);
		Assert.Equal(new[] { "Mud Flaps" }, Tiles());
		NoErrors();
	}

	[Fact]
	public void StripScrollsWithinItsBounds()
	{
		// An N press before any strip is open does not carry over: ACCESSORIES still opens on its
		// first six tiles.
		Stage.Key("N");
		Tab("ACCESSORIES");
		Assert.Equal(6, Tiles().Length);
		Stage.Key("N");
		Stage.Key("N");
		Stage.Key("N");
		Assert.Equal("Door Visors", Tiles()[0]);
		Assert.Equal("Blade Wheels", Tiles()[5]);
		Rect prev = GUI.drawn.Where(d => d.kind == "Button").Last().rect;
		// The last drawn Button steps the window back by one. Two P presses then stop at Mud Flaps
		// and go no further.
		At(prev, 2, 2);
		Assert.Equal("Roof Rails", Tiles()[0]);
		Stage.Key("P");
		Stage.Key("P");
		Assert.Equal("Mud Flaps", Tiles()[0]);
		Tab("COLOURS");
		Stage.Key("N");
		// The three colours fit on one page, so N leaves Candy White first.
		Assert.Equal("Candy White", Tiles()[0]);
		NoErrors();
	}

	[Fact]
	public void TrimFiltersTheExteriorAndInteriorLists()
	{
		string[] models = { "Active\n1.2 Petrol (MT)", "Ambition\n1.6 Diesel (MT)", "Elegance\n2.0 Petrol (AT)" };
		// Rows follow the models. The columns are Head Lamp Washers on the exterior, ORVM on the
		// interior, and then Sunroof and Retractable Sunscreen, which share one column.
		bool[][] shown = { new[] { false, false, false }, new[] { false, true, false }, new[] { true, true, true } };
		for (int m = 0; m < models.Length; m++)
		{
			// The first model is already current, so only the later ones are picked.
			if (m > 0) Variant(models[m]);
			Tab("EXTERIOR");
			Assert.Equal(shown[m][0], AllTiles().Contains("Head Lamp Washers"));
			Tab("INTERIOR");
			string[] stops = AllTiles();
			Assert.Equal(shown[m][1], stops.Contains("ORVM"));
			Assert.Equal(shown[m][2], stops.Contains("Sunroof"));
			Assert.Equal(shown[m][2], stops.Contains("Retractable Sunscreen"));
		}
		NoErrors();
	}

	[Fact]
	public void CatalogueFieldsReachTheVariant()
	{
		// The fields are compared as one array so that a mismatch shows them all together.
		Variant v = AppModel.aVariants[2];
		Assert.Equal(new object[] { "Ambition", "Ambition 1.6 AT", "1.6", "Diesel", "AT", 1050000f, "/images/ambition_16_at.png" },
			new object[] { v.Model, v.Name, v.Engine, v.Fuel, v.Transmission, v.Price, v.Image });
		Assert.Equal(EWheels.eWheels_Alloys, v.WheelType);
		Assert.Equal(ECarWindowType.eCarWindow_Auto, v.Windows);
		Assert.Equal(EWheelDrive.eWheelDrive_Front, v.Drive);
		Assert.True(v.DoorHandles && v.SideMirrors && !v.Bumper);
		VariantColor black = v.GetSupportedColors()[1];
		Assert.Equal(new object[] { "Magic Black", 300f, 15, 15, 15 }, new object[] { black.Name, black.Price, black.RValue, black.GValue, black.BValue });
		Assert.Equal("Sport Alloy", v.GetSupportedAlloys()[1].Name);
		// On this variant, index 7 is Blade Wheels: optional, in the Wheels category, with
		// GameObjectName Accessories, and not equipped.
		VariantAccessory wheels = v.GetSupportedAccessories()[7];
		Assert.Equal(new object[] { "Blade Wheels", 1800f, "optional", "Wheels", "Accessories", false },
			new object[] { wheels.Name, wheels.Price, wheels.Type, wheels.Category, wheels.GameObjectName, wheels.Equipped });
		Assert.Equal(EWheels.eWheels_WheelCap, AppModel.aVariants[0].WheelType);
	}
}
