/*
 * Exercises the button scripts of a scene built by passing true to the Scene base. It clicks named
 * objects and reads animation states, renderers, colliders and the static counters on NGUITools
 * that the scripts share. Press insists that a click is taken, while a bare Stage.Click returning
 * false shows a button refusing input, usually while its clip plays. Stage.Frames advances time so
 * clips finish and buttons accept clicks again. Several tests cover rules spanning buttons: door
 * patches, boot lids, the rear armrest locking its cup holder and tray, and through-loading
 * locking the rear buttons.
 */
using model;
using UnityEngine;
using Xunit;

public class NguiButtonTests : Scene
{
	/// <summary>
	/// One frame runs before each test clicks anything.
	/// </summary>
	public NguiButtonTests() : base(true)
	{
		Stage.Frames(1);
	}

	static AnimationState Clip(string obj, string clip) { return Stage.Obj(obj).animation[clip]; }

	static T Script<T>(string button) where T : Component { return Stage.Obj(button).GetComponent<T>(); }

	/// <summary>Clicks a button that must take the click, then runs frames.</summary>
	static void Press(string button, int frames = 0)
	{
		// Stage.Click reports whether the button took the click, and a refused click fails with
		// the button's name.
		Assert.True(Stage.Click(button), button + " took no click");
		Stage.Frames(frames);
	}

	/// <summary>
	/// Euler angles carry float rounding, so poses are compared within 0.01.
	/// </summary>
	static void Near(float expected, float actual) { Assert.True(System.Math.Abs(expected - actual) < 0.01f, expected + " != " + actual); }

	[Fact]
	public void TrimButtonsSwapPartsAndKeepTheColourMarker()
	{
		EleClick ele = Script<EleClick>("EleClick");
		AmbClick amb = Script<AmbClick>("AmbClick");
		// Colour 3 is picked first so the trim switch can be checked against its marker: col3 is
		// still active after Elegance.
		Press("Col3Click");
		Press("EleClick");
		// Variant is 1 after Elegance and 0 after Ambition.
		Assert.Equal(1, NGUITools.Variant);
		Assert.True(ele.target9.activeSelf && ele.target14.activeSelf && !ele.Ind3.activeSelf);
		Assert.False(Stage.Obj("Indicator-LH-Amb").renderer.enabled);
		Assert.False(Stage.Obj("Taillamp-LH").light.enabled);
		Assert.Same(ele.Hook, Stage.Obj("Buckle7").renderer.sharedMaterial);
		Assert.Same(ele.EleMaterial, Stage.Obj("Elegance").renderer.sharedMaterial);
		Assert.True(ele.col3.activeSelf);

		Press("AmbClick");
		Assert.Equal(0, NGUITools.Variant);
		Assert.True(amb.target11.activeSelf && !amb.target9.activeSelf && amb.target1.activeSelf && !amb.target2.activeSelf);
		Assert.False(Stage.Obj("polySurface4307").renderer.enabled);
		Assert.Same(amb.AmbMaterial, Stage.Obj("Roof").renderer.sharedMaterial);
		Assert.Same(amb.Tex, Stage.Obj("polySurface32").renderer.sharedMaterial.mainTexture);
		// On Ambition the marker moves to col11 and col3 hides.
		Assert.True(amb.col11.activeSelf && !amb.col3.activeSelf);
		NoErrors();
	}

	[Fact]
	public void ColourEightPaintsTheBodyBonnetAndRoof()
	{
		Col8Click col = Script<Col8Click>("Col8Click");
		Press("Col8Click");
		Assert.Equal(8, NGUITools.Colour);
		Assert.True(col.target8.activeSelf && !col.target1.activeSelf && col.Color16.activeSelf && !col.Color8.activeSelf);
		foreach (string part in new[] { "Bonnet", "Fender-LH", "Bonnet-Rear" })
			Assert.Same(col.CarPaint, Stage.Obj(part).renderer.sharedMaterial);
		Assert.Same(col.CarPaint2, Stage.Obj("polySurface3649").renderer.sharedMaterial);
		Assert.Same(col.CarPaint1, Stage.Obj("Roof").renderer.sharedMaterial);
		// CarPaint takes the script's Car colour.
		Assert.Equal(col.Car, col.CarPaint.color);
		Press("Col2Click");
		Color second = Stage.Obj("Bonnet").renderer.sharedMaterial.color;
		Press("Col6Click");
		// Colours 2 and 6 leave different colours on the bonnet's shared material.
		Assert.NotEqual(second, Stage.Obj("Bonnet").renderer.sharedMaterial.color);

		Press("EleClick");
		Press("Col8Click");
		Assert.True(col.Color8.activeSelf);
		// On Elegance, colour 8 also shows Color8 and paints the Elegance bumper.
		Assert.Same(col.CarPaint, Stage.Obj("Bumper-Elegance").renderer.sharedMaterial);
		NoErrors();
	}

	[Fact]
	public void MenuButtonsSwapPanelsAndSlideTheBars()
	{
		VarClick var = Script<VarClick>("VarClick");
		Press("VarClick");
		Assert.True(var.target1.activeSelf && !var.target2.activeSelf && var.target9.activeSelf);
		Assert.True(Clip("ColButton", "ColBtn1").enabled && Clip("FeaButton", "FeaBtn1").enabled);
		Press("FeaClick");
		Assert.True(Clip("ColButton", "ColBtn2").enabled && !Clip("ColButton", "ColBtn1").enabled);
		Press("VarButton1");
		Assert.True(Clip("FeaButton1", "FeaBtn6").enabled && Clip("FeaButton1Pre", "FeaBtn6").enabled);

		Press("ArrowClick");
		Assert.True(Clip("LowerPanel1", "ArrowUp").enabled);
		Press("ArrowPre");
		Assert.True(Clip("LowerPanel1", "ArrowDown").enabled && !Clip("LowerPanel1", "ArrowUp").enabled);

		Press("ExpandClick", 10);
		AnimationState nav = Clip("NavigationPanel", "NavBtn");
		// Ten frames in, NavBtn is playing forward past time 0.3.
		Assert.True(nav.enabled && nav.speed == 1 && nav.time > 0.3f);
		Press("CrossBtn", 1);
		// CrossBtn reverses NavBtn from near its end, above 0.9 one frame later, and 31 more
		// frames finish it.
		Assert.True(nav.enabled && nav.speed == -1 && nav.time > 0.9f);
		Stage.Frames(31);
		Assert.False(nav.enabled);

		NextExt next = Script<NextExt>("NextExt");
		Press("NextExt");
		Assert.True(next.target1.activeSelf && !next.target4.activeSelf);
		NoErrors();
	}

	[Fact]
	public void ViewButtonsSwapCamerasAndDoorColliders()
	{
		Press("Fea10Script");
		Press("IntClick");
		Assert.True(Stage.Obj("InteriorCameraHolder").activeSelf && Stage.Obj("Lights_Interior").activeSelf);
		Assert.False(Stage.Obj("ExteriorCameraHolder").activeSelf || Stage.Obj("Exterior_Light").activeSelf);
		// Entering the interior after Fea10Script leaves ExtFea10 at 0, disables the door and boot
		// colliders and hides the wipers.
		Assert.Equal(0, NGUITools.ExtFea10);
		Assert.False(Stage.Obj("DoorFL").collider.enabled || Stage.Obj("Boot_2").collider.enabled);
		Assert.False(Stage.Obj("Superb4hierarchy:wipers").renderer.enabled);

		Press("IntFea2");
		Press("FreeCamScript");
		// The free camera sets state Free and clears x2, which IntFea2 had used.
		Assert.Equal(EInteriorState.eInteriorState_Free, AppModel.eInteriorState);
		Assert.Equal(0, NGUITools.x2);
		Assert.False(Script<FreeCamScript>("FreeCamScript").target16.activeSelf);

		ExtClick outside = Script<ExtClick>("ExtClick");
		Press("ExtClick");
		Assert.True(Stage.Obj("ExteriorCameraHolder").activeSelf && !Stage.Obj("InteriorCameraHolder").activeSelf && outside.target22.activeSelf);
		// Returning outside sets x1 to 1 and turns the colliders and wipers back on.
		Assert.Equal(1, NGUITools.x1);
		Assert.True(Stage.Obj("DoorFL").collider.enabled && Stage.Obj("Boot_2").collider.enabled);
		Assert.True(Stage.Obj("Superb4hierarchy:wipers").renderer.enabled);
		NoErrors();
	}

	[Fact]
	public void InteriorPanelsToggleOneAtATime()
	{
		IntFea1 fea1 = Script<IntFea1>("IntFea1");
		Press("IntFea1");
		Assert.True(fea1.target1.activeSelf && !fea1.target3.activeSelf);
		Assert.Equal(EInteriorState.eInteriorState_Window, AppModel.eInteriorState);
		Press("IntFea1");
		Assert.False(fea1.target1.activeSelf);
		// IntFea1 toggles: a second press hides its panel and clears x1.
		Assert.Equal(0, NGUITools.x1);

		IntFea13 fea13 = Script<IntFea13>("IntFea13");
		Press("IntFea12");
		Assert.Equal(1, NGUITools.x12);
		Press("IntFea13");
		Assert.True(fea13.target1.activeSelf && fea13.target2.activeSelf);
		Assert.Equal(EInteriorState.eInteriorState_ReadingLamp, AppModel.eInteriorState);
		// Opening IntFea13 clears x12, so only one of the two counters is 1 at a time.
		Assert.True(NGUITools.x13 == 1 && NGUITools.x12 == 0);
		Press("IntFea12");
		Assert.Equal(EInteriorState.eInteriorState_WindowWindscreen, AppModel.eInteriorState);
		Press("IntFea13");
		// Each panel takes the state over from the other, so IntFea13 needs one press to reopen
		// and another to close.
		Assert.Equal(EInteriorState.eInteriorState_ReadingLamp, AppModel.eInteriorState);
		Press("IntFea13");
		Assert.False(fea13.target1.activeSelf);
		Assert.Equal(0, NGUITools.x13);
		NoErrors();
	}

	[Fact]
	public void ExteriorFeaturesTakeTheirCameraPose()
	{
		Transform target = Stage.Obj("Target").transform;
		GameObject cam = Stage.Obj("ExteriorCamera");
		Press("Fea1Button", 1);
		// Fea1 turns Target to yaw 10, pitch 358 and a field of view of 40, and plays Open1.
		Near(10, target.eulerAngles.y);
		Near(358, cam.transform.eulerAngles.x);
		Assert.Equal(40, cam.camera.fieldOfView);
		Assert.True(Clip("DoorFL", "Open1").enabled);
		// The button refuses clicks while Open1 runs. After 32 frames the next press plays Open2.
		Assert.False(Stage.Click("Fea1Button"));
		Stage.Frames(32);
		Press("Fea1Button");
		Assert.True(Clip("DoorFL", "Open2").enabled);

		Press("Fea5Button", 1);
		Assert.Equal(20, cam.camera.fieldOfView);
		Assert.True(Script<Fea5Click>("Fea5Button").target1.activeSelf);
		Assert.False(Stage.Click("Fea5Button"));
		Stage.Frames(32);
		// Fea5's target1 shows for the zoom and hides again on its own after 32 frames.
		Assert.False(Script<Fea5Click>("Fea5Button").target1.activeSelf);

		Headlamps lamps = Script<Headlamps>("Headlamps");
		Press("Headlamps", 1);
		// Headlamps take yaw 310 and pitch 345, and switch polySurface35 to Tex1.
		Near(310, target.eulerAngles.y);
		Near(345, cam.transform.eulerAngles.x);
		Assert.True(Clip("Headlamp1-RH-Ele", "HeadlampRH").enabled);
		Assert.Same(lamps.Tex1, Stage.Obj("polySurface35").renderer.sharedMaterial.mainTexture);
		Stage.Frames(31);
		Press("Headlamps");
		// A second press plays HeadlampLH backwards from time 1 and restores Tex2.
		Assert.True(Clip("Headlamp-LH-Ele", "HeadlampLH").speed == -1 && Clip("Headlamp-LH-Ele", "HeadlampLH").time == 1);
		Assert.Same(lamps.Tex2, Stage.Obj("polySurface35").renderer.sharedMaterial.mainTexture);

		Press("Washer", 1);
		// The washer pose is yaw 325 with a field of view of 10.
		Near(325, target.eulerAngles.y);
		Assert.Equal(10, cam.camera.fieldOfView);
		Assert.True(Clip("HL-Washer-LH", "HL-Washer-LH").enabled);
		NoErrors();
	}

	[Fact]
	public void BootLidsOpenOneAtATime()
	{
		Press("Boot1Btn", 1);
		Assert.True(Clip("Boot_1", "Open1").enabled);
		Assert.True(Clip("TrayInt", "Tray").enabled && Clip("TrayInt", "Tray").speed == 1);
		// While Boot_1 opens, Boot_2's collider is off and both buttons refuse clicks.
		Assert.False(Stage.Obj("Boot_2").collider.enabled);
		Assert.False(Stage.Click("Boot1Btn"));
		Stage.Frames(31);
		Assert.False(Stage.Click("Boot2Btn"));
		Press("Boot1Btn", 1);
		Assert.True(Clip("Boot_1", "Open2").enabled && Clip("TrayInt", "Tray").speed == -1);
		Stage.Frames(31);
		// Boot_2's collider returns only 31 frames after Boot_1 starts closing.
		Assert.True(Stage.Obj("Boot_2").collider.enabled);

		Press("Boot2Btn", 1);
		Assert.True(Clip("Boot_2", "Open1").enabled);
		Assert.Equal(1, NGUITools.Boot2);
		Stage.Frames(31);
		Assert.False(Stage.Click("Boot1Btn"));
		Press("Boot2Btn", 1);
		Assert.True(Clip("Boot_2", "Open2").enabled);
		Stage.Frames(31);
		// Boot2 locks Boot1Btn in the same way until it has closed.
		Assert.True(Stage.Click("Boot1Btn"));
		NoErrors();
	}

	[Fact]
	public void WindowsAndBlindsOpenAndCloseAgain()
	{
		// Each row holds a button, the animated object, the clip and its opening speed.
		// RetractBtn1 and RRArmrestBtn each drive two clips.
		var parts = new (string button, string obj, string clip, float speed)[] {
			("FL_Win", "FL_Win", "Open", 0.5f), ("FR_Win", "FR_Win", "Open", 0.5f), ("RL_Win", "BL_Win", "Open", 0.5f),
			("RR_Script", "BR_Win", "open", 0.5f), ("RetractBtn1", "RetractableWindow", "window_screen", 0.5f),
			("RetractBtn1", "polySurface53", "Rectbar", 0.5f), ("RectraBtn", "Lamella cover", "open", 0.5f),
			("RRArmrestBtn", "RearScreen", "rearscreen", 1), ("RRArmrestBtn", "screenHandle", "ScreenHandle", 1) };
		foreach (string button in new[] { "FL_Win", "FR_Win", "RL_Win", "RR_Script", "RetractBtn1", "RectraBtn", "RRArmrestBtn" })
			Press(button);
		foreach (var p in parts)
			Assert.True(Clip(p.obj, p.clip).enabled && Clip(p.obj, p.clip).speed == p.speed && Clip(p.obj, p.clip).time == 0, p.obj);
		// After 61 frames FL_Win's clip has finished. The second round plays every clip from time
		// 1 at its negated speed.
		Stage.Frames(61);
		Assert.False(Clip("FL_Win", "Open").enabled);
		foreach (string button in new[] { "FL_Win", "FR_Win", "RL_Win", "RR_Script", "RetractBtn1", "RectraBtn", "RRArmrestBtn" })
			Press(button);
		foreach (var p in parts)
			Assert.True(Clip(p.obj, p.clip).enabled && Clip(p.obj, p.clip).speed == -p.speed && Clip(p.obj, p.clip).time == 1, p.obj);
		NoErrors();
	}

	[Fact]
	public void SunroofOpensAndItsGlassCloses()
	{
		Press("SunroofBtn", 1);
		// Sunroof1 opens at 0.2 and its partner clip at 0.195, with SR set to 1. Both sunroof
		// buttons refuse clicks meanwhile.
		Assert.True(Clip("Sunroof", "Sunroof1").enabled && Clip("Sunroof", "Sunroof1").speed == 0.2f);
		Assert.True(Clip("Sunroof1", "Sunroof").enabled && Clip("Sunroof1", "Sunroof").speed == 0.195f);
		Assert.Equal(1, NGUITools.SR);
		Assert.False(Stage.Click("SunroofBtn") || Stage.Click("SunroofIIBtn"));
		Stage.Frames(160);
		Press("SunroofIIBtn");
		// After 160 frames SunroofIIBtn reverses Sunroof1 at -0.3 and clears SR.
		Assert.True(Clip("Sunroof", "Sunroof1").enabled && Clip("Sunroof", "Sunroof1").speed == -0.3f);
		Assert.Equal(0, NGUITools.SR);
		Stage.Frames(110);
		Press("SunroofBtn");
		// After 110 more frames SunroofBtn closes the other clip from time 1 at -0.3.
		Assert.True(Clip("Sunroof1", "Sunroof").enabled && Clip("Sunroof1", "Sunroof").speed == -0.3f && Clip("Sunroof1", "Sunroof").time == 1);
		// Closed by its own button, the sunroof opens again from its first stage.
		Stage.Frames(110);
		Press("SunroofBtn");
		Assert.True(Clip("Sunroof", "Sunroof1").enabled && Clip("Sunroof", "Sunroof1").speed == 0.2f);
		NoErrors();
	}

	[Fact]
	public void SeatSteeringAndSmallPartsMove()
	{
		var parts = new (string button, string obj, string clip, float speed)[] {
			("TraScript", "DriverSeat", "Open", 1), ("RecScript", "Recline 1", "Open", 0.5f), ("HeiScript", "FrontBack", "open", 1),
			("Motion", "12motion", "Open", 1), ("LumbScript", "Lumber_Verticle", "open", 0.8f), ("Lumb1Script", "Lumber_Arrow", "open", 0.8f),
			("SteerRotBtn", "SteeringEncline", "open", 1), ("SteerTraBtn", "Steeringtelescopy", "Open", 1), ("GloveBtn", "GloveBox", "Open", 1),
			("SpecBtn", "SpecHolder", "SpecHolder", 1), ("ORVMBtn", "ORVMInt", "UpDown", 1), ("ORVMTra", "DoorFR", "ORVManim", 1),
			("Reading", "Spotlight-LH", "Spotlight-LH", 1), ("Reading", "Spotlight-RH", "Spotlight-RH", 1) };
		foreach (var p in parts)
		{
			// Reading drives both spotlights, so it is pressed only on the LH row, and the RH row
			// only checks its clip.
			if (p.button != "Reading" || p.obj.EndsWith("LH")) Press(p.button);
			Assert.True(Clip(p.obj, p.clip).enabled && Clip(p.obj, p.clip).speed == p.speed, p.obj);
		}
		Assert.False(Script<TraScript>("TraScript").target1.activeSelf);
		Assert.True(Script<LumbScript>("LumbScript").target1.activeSelf);
		Stage.Frames(2);
		// Recline plays at half speed, yet two frames still move it past time 0.03.
		Assert.True(Clip("Recline 1", "Open").time > 0.03f);
		Press("TraScript");
		Press("GloveBtn");
		// Second presses reverse the seat and glove box from time 1.
		Assert.True(Clip("DriverSeat", "Open").speed == -1 && Clip("DriverSeat", "Open").time == 1);
		Assert.True(Clip("GloveBox", "Open").speed == -1 && Clip("GloveBox", "Open").time == 1);
		NoErrors();
	}

	// FRArmrestBtn, on its button FR-ArmrestBtn, raises and lowers the armrest; FRTransScript slides it.
	[Fact]
	public void FrontArmrestRaisesSlidesAndLowers()
	{
		Press("FRTransScript");
		// FRTransScript slides the armrest forward at speed 1.
		Assert.True(Clip("polySurface669", "front back").enabled && Clip("polySurface669", "front back").speed == 1);
		Stage.Frames(31);
		Press("FR-ArmrestBtn");
		// Raising slides the armrest back at -1 while raising it at 1, setting FirstArm2 and
		// clearing FirstArm1.
		Assert.True(Clip("polySurface669", "front back").enabled && Clip("polySurface669", "front back").speed == -1);
		Assert.True(Clip("FrontArmRest", "FrontArmRest").enabled && Clip("FrontArmRest", "FrontArmRest").speed == 1);
		Assert.True(NGUITools.FirstArm2 == 1 && NGUITools.FirstArm1 == 0);
		// The button refuses clicks for the 32 frames of the raise. The second press lowers the
		// armrest and clears FirstArm2.
		Assert.False(Stage.Click("FR-ArmrestBtn"));
		Stage.Frames(32);
		Press("FR-ArmrestBtn");
		Assert.True(Clip("FrontArmRest", "FrontArmRest").enabled && Clip("FrontArmRest", "FrontArmRest").speed == -1);
		Assert.Equal(0, NGUITools.FirstArm2);
		// Sliding must still take a click after the lower.
		Press("FRTransScript");
		NoErrors();
	}

	[Fact]
	public void RearArmrestCupHolderTrayAndThroughLoadingToggle()
	{
		Press("RR-CupHolderBtn", 1);
		// The cup holder opens at 0.5 and its cover at 1, and target1 shows.
		Assert.True(Clip("CupHolder", "open").speed == 0.5f && Clip("Cupholdercover", "open").speed == 1);
		Assert.True(Script<RRCupBtn>("RR-CupHolderBtn").target1.activeSelf);
		Stage.Frames(60);
		Press("RR-CupHolderBtn", 1);
		Assert.True(Clip("CupHolder", "open").enabled && Clip("CupHolder", "open").speed == -0.5f);
		// A second press reverses both clips at the negated speeds.
		Assert.True(Clip("Cupholdercover", "open").enabled && Clip("Cupholdercover", "open").speed == -1);
		Stage.Frames(100);

		Press("RR-TrayBtn");
		Assert.True(Clip("Open_1", "ArmrestTray").enabled && Clip("Open_1", "ArmrestTray").speed == 0.5f);
		Stage.Frames(61);
		Press("RR-TrayBtn");
		// The tray and armrest each reverse at -0.5 on a second press and clear their counters.
		Assert.True(Clip("Open_1", "ArmrestTray").speed == -0.5f && NGUITools.TrayAnim == 0);
		Stage.Frames(61);

		Press("RR-ArmrestBtn");
		Assert.True(Clip("RearArmrest", "RRArmrest").enabled && Clip("RearArmrest", "RRArmrest").speed == 0.5f);
		Stage.Frames(61);
		Press("RR-ArmrestBtn");
		Assert.True(Clip("RearArmrest", "RRArmrest").speed == -0.5f && NGUITools.ArmAnim == 0);
		Stage.Frames(61);

		Press("Loading");
		Assert.True(Clip("through loading", "throughloading").enabled && Clip("through loading", "throughloading").speed == 0.8f);
		Assert.Equal(1, NGUITools.ThruAnim);
		Stage.Frames(40);
		Press("Loading");
		// Loading opens at 0.8, sets ThruAnim to 1, and reverses at -0.8 on the next press.
		Assert.True(Clip("through loading", "throughloading").speed == -0.8f && NGUITools.ThruAnim == 0);
		NoErrors();
	}

	// Rule: a door patch reappears only when both doors on its side are shut.
	[Fact]
	public void DoorPatchReturnsOnlyWhenBothDoorsOfItsSideAreShut()
	{
		foreach (var side in new[] { ("Fea1Button", "Fea3Button", "Doorpatch-LH"), ("Fea2Button", "Fea4Button", "Doorpatch-RH") })
		{
			Renderer patch = Stage.Obj(side.Item3).renderer;
			foreach (var order in new[] { (side.Item1, side.Item2), (side.Item2, side.Item1) })
			{
				// Each side runs in both door orders. The 32 frames after each press match the
				// wait after which Fea1Button takes clicks again.
				Press(order.Item1, 32);
				Assert.False(patch.enabled);
				Press(order.Item2, 32);
				Press(order.Item1, 32);
				Assert.False(patch.enabled, side.Item3 + " shows with " + order.Item2 + "'s door open");
				Press(order.Item2, 32);
				Assert.True(patch.enabled, side.Item3 + " stays hidden with both doors shut");
			}
		}
		// The door lights are back on once every door is shut.
		Assert.True(Stage.Obj("DoorLight-LH").renderer.enabled && Stage.Obj("DoorLight-RH").renderer.enabled);
		NoErrors();
	}

	// Rule: raising the rear armrest shuts its cup holder and tray, which stay shut until it is lowered.
	[Fact]
	public void RaisedRearArmrestShutsAndLocksCupHolderAndTray()
	{
		Press("RR-CupHolderBtn", 61);
		Press("RR-TrayBtn", 61);
		Press("RR-ArmrestBtn", 1);
		// Raising closes the cup holder, cover and tray at -1, faster than their own buttons' -0.5
		// close.
		Assert.True(Clip("CupHolder", "open").enabled && Clip("CupHolder", "open").speed == -1);
		Assert.True(Clip("Cupholdercover", "open").enabled && Clip("Cupholdercover", "open").speed == -1);
		Assert.True(Clip("Open_1", "ArmrestTray").enabled && Clip("Open_1", "ArmrestTray").speed == -1);
		Assert.True(NGUITools.CupAnim == 0 && NGUITools.TrayAnim == 0 && NGUITools.ArmAnim == 1);
		Stage.Frames(61);

		Press("RR-CupHolderBtn");
		Press("RR-TrayBtn");
		// While the armrest is raised, presses are taken but change nothing: the counters stay 0,
		// the cup clip keeps its negative speed and the tray clip stays idle.
		Assert.True(NGUITools.CupAnim == 0 && NGUITools.TrayAnim == 0);
		Assert.True(Clip("CupHolder", "open").speed < 0 && !Clip("Open_1", "ArmrestTray").enabled);
		Stage.Frames(61);

		Press("RR-ArmrestBtn", 61);
		Press("RR-TrayBtn");
		// Once the armrest is lowered, the tray opens again at 0.5.
		Assert.True(NGUITools.TrayAnim == 1 && Clip("Open_1", "ArmrestTray").speed == 0.5f);
		NoErrors();
	}

	// Rule: through-loading locks the rear armrest, cup and tray buttons while open; closing it unlocks them with the armrest down.
	[Fact]
	public void ThroughLoadingLocksTheRearButtonsWhileOpen()
	{
		Press("Loading", 1);
		Assert.False(Stage.Click("RR-ArmrestBtn") || Stage.Click("RR-CupHolderBtn") || Stage.Click("RR-TrayBtn"));
		Stage.Frames(40);
		Press("Loading", 61);
		// After through-loading closes, ArmAnim is 1, so the next armrest press plays RRArmrest
		// backwards at -0.5.
		Assert.Equal(1, NGUITools.ArmAnim);
		Press("RR-ArmrestBtn");
		Assert.True(Clip("RearArmrest", "RRArmrest").enabled && Clip("RearArmrest", "RRArmrest").speed == -0.5f);
		Assert.True(Stage.Click("RR-CupHolderBtn") && Stage.Click("RR-TrayBtn"));
		NoErrors();
	}
}
