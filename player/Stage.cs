// The start: plays the engine's part for this project. It builds one of the two placeholder scenes
// the scripts look up, puts each script on its object, and drives frames, clicks, the mouse and keys
// as the player's commands ask. The tests build the same scenes through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;

public static class Stage
{
	// The blank parts the scripts find by name: renderer, material and animation each.
	static readonly string[] aParts = {
		"12motion", "ActiveStereo", "Alloy_Active", "Alloy_Elegance", "Alloys", "AmbitionStereo", "Ambiton bumper", "BL_Win", "BR_Win",
		"Belttug1", "Belttug2", "Belttug3", "Bonet_Active", "Bonet_Elegance", "Bonnet", "Bonnet-Rear", "Buckle1", "Buckle2", "Buckle3",
		"Buckle4", "Buckle5", "Buckle6", "Buckle7", "Bumper-Elegance", "ColButton", "Copas_Seatbase_Active", "Copas_Seatbase_Elegance",
		"CupHolder", "Cupholdercover", "DoorLight-LH", "DoorLight-RH", "Doorpatch-LH", "Doorpatch-RH", "DriverSeat", "Elegance",
		"Elegance_Lumber_Copas", "Evnmt_Merc", "FeaButton", "FeaButton1", "FeaButton1Pre", "Fender-LH", "Fender-RH", "FL_Win", "FR_Win",
		"Foglamp-LH-Ele", "Foglamp-RH-Ele", "Foglamp_Reflector_L", "Foglamp_Reflector_R", "FrontArmRest", "FrontBack", "FrontSeatR2",
		"GearBaseObject", "GearLever_Auto", "GearLever_Manual", "Gearlever_Active", "Gearlever_Ambition", "GloveBox", "HL-Washer-LH",
		"HL-Washer-RH", "Headlamp-LH-Ele", "Headlamp-RH-Ele", "Headlamp1-LH-Ele", "Headlamp1-RH-Ele", "Headlamp_Active", "Headlamp_Elegance",
		"Hook1", "Hook2", "Hook3", "Indicator-LH-Amb", "Indicator-RH-Amb", "Indicator_MidLeft", "Indicator_MidRight", "Lamella cover",
		"Leds_Elegance", "LeftFrontDoorPanel", "LeftRearDoorPanel", "LeftWall", "LowerPanel1", "Lumber_Arrow", "Lumber_Verticle",
		"Manual_Peddle", "NavigationPanel", "ORVMInt", "ORVMcover:ORVMcover:polySurface3486", "ORVMcover:ORVMcover:polySurface3486-R",
		"Open_1", "Parts_corrected:body11:polySurface2653", "Parts_corrected:body11:polySurface2654", "Parts_corrected:body11:polySurface2655",
		"Parts_corrected:body11:polySurface2656", "Parts_corrected:body11:polySurface2981", "Parts_corrected:body11:polySurface3548",
		"Parts_corrected:polySurface2653", "Parts_corrected:polySurface2654", "Parts_corrected:polySurface2655", "Parts_corrected:polySurface3529",
		"Parts_corrected:polySurface4149", "Pedalautomtc", "RearArmrest", "RearParkingSensor_Active", "RearParkingSensor_Ambition", "RearScreen",
		"Rearviewmirror_active", "Rearviewmirror_ambition", "Recline 1", "RetractableWindow", "RightFrontDoorPanel", "RightRearDoorPanel",
		"RightWall", "Roof", "SeatBase_Active", "SeatBase_Elegance", "Seatbelt-LH", "Seatbelt-RH", "SpecHolder", "Spotlight-LH", "Spotlight-RH",
		"SteeringActive", "SteeringAmbition", "SteeringEncline", "Steeringtelescopy", "SunRoof_Ambition_I", "Sunroof", "Sunroof_Active",
		"Sunroof_Active_I", "Superb4hierarchy:wipers", "Taillamp-LH", "Taillamp-RH", "Target", "TrayInt", "WheelCaps", "Windshield-FR",
		"backDoor_L2", "beige_half:polySurface4213", "beige_half:polySurface4214", "bulb_belt_lock_tray_cover:polySurface4350",
		"polySurface2579", "polySurface2584", "polySurface31", "polySurface32", "polySurface35", "polySurface36", "polySurface3649",
		"polySurface3649_rh", "polySurface40", "polySurface4307", "polySurface472", "polySurface53", "polySurface669",
		"rear_door_metallic_cover", "rear_door_metallic_cover_rh", "screenHandle", "tailLamp", "through loading", "window_beading_left_front",
		"window_beading_left_rear", "window_beading_right_front", "window_beading_right_rear", "Accessories" };

	// The parts a click in the 3D view can hit: Door's and Screenshot's tagged objects, then the parts that open and close.
	static readonly string[] aClickable = {
		"DoorFL", "DoorBL", "DoorFR", "DoorBR", "Boot_1", "Boot_2", "Sunroof1", "Screenshot",
		"HeadLight_L", "HeadLight_R", "FOG_Light_L", "FOG_Light_R", "FrontLeftDoorCntrl", "BackDoorL", "FrontRightDoorCntrl", "BackDoorR",
		"BootCntrl", "Indicatr", "HeadLampWasher_L", "HeadLampWasher_R", "FrontWindw_L", "FrontWindw_R", "backDoorWindor_2", "backDoorWindor_R",
		"SeatCntrlBckFrnt", "SeatCntrlRecline", "SeatBaseRotateRear", "SeatCntrUpDwn", "SideMrrCntrlRight", "SideMrrCntrlLeft",
		"SteeringCntrlRotate", "SteeringCntrlTelscopy", "GLoveBoxCntrl", "handrestCntrlBack", "JumboboxCntrl", "ReadingLamp",
		"SunRoof_Ambition", "VisorNetCntrl" };

	// Buttons whose own script names them otherwise; every other button is named after its script.
	static readonly Dictionary<string, string> buttonNames = new Dictionary<string, string> {
		{ "Fea1Click", "Fea1Button" }, { "Fea2Click", "Fea2Button" }, { "Fea3Click", "Fea3Button" }, { "Fea4Click", "Fea4Button" },
		{ "Fea5Click", "Fea5Button" }, { "Boot1", "Boot1Btn" }, { "Boot2", "Boot2Btn" }, { "FRArmrestBtn", "FR-ArmrestBtn" },
		{ "RRArmrest", "RR-ArmrestBtn" }, { "RRCupBtn", "RR-CupHolderBtn" }, { "RRTrayBtn", "RR-TrayBtn" }, { "sunroofII", "SunroofIIBtn" } };

	// The scene's own objects that IntClick's and ExtClick's fields name, as the scene's inspector sets them.
	static readonly Dictionary<string, string> sceneFields = new Dictionary<string, string> {
		{ "pTarget", "Target" }, { "pStartCamera", "StartCameraHolder" }, { "pExteriorCamera", "ExteriorCameraHolder" },
		{ "pInteriorCamera", "InteriorCameraHolder" }, { "interior_lights", "Lights_Interior" }, { "exterior_lights", "Exterior_Light" } };

	static readonly Assembly game = typeof(MainScript).Assembly;

	/// <summary>The data folder, 001_model, found upwards from where the program runs.</summary>
	public static string DataPath
	{
		get
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
				if (Directory.Exists(Path.Combine(dir.FullName, "001_model", "Resources")))
					return Path.Combine(dir.FullName, "001_model");
			throw new DirectoryNotFoundException("001_model");
		}
	}

	/// <summary>Empties the engine and the scripts' shared state, then builds the configurator scene, or the
	/// buttons scene, with each of its scripts on its object.</summary>
	public static void Build(bool buttons)
	{
		Engine.Reset();
		Application.dataPath = DataPath;
		Screen.SetResolution(1280, 720, false);
		ResetStatics();

		foreach (string name in aParts)
			Part(name);
		Part("window_beading_left_front").renderer.materials = new[] { new Material("chrome"), new Material("plastic") };
		foreach (string name in new[] { "Taillamp-LH", "Taillamp-RH", "FOG_Light_L", "FOG_Light_R" })
			Part(name).AddComponent<Light>();
		for (int i = 0; i < aClickable.Length; i++)
		{
			GameObject go = Part(aClickable[i]);
			go.transform.position = new Vector3(-13.5f + 3 * (i % 10), 1 + 3 * (i / 10), 25);
			go.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		}
		foreach (string tag in new[] { "DoorFL", "DoorBL", "DoorFR", "DoorBR", "Sunroof1", "Screenshot" })
			Obj(tag).tag = tag;
		Obj("Boot_2").tag = "Boot2";
		Obj("Target").transform.position = new Vector3(0, 0, 25);

		AddCamera("ExteriorCameraHolder", "ExteriorCamera").AddComponent<CarRotation_New>();
		AddCamera("InteriorCameraHolder", "InteriorCamera");
		AddCamera("StartCameraHolder", "StartCamera");
		Obj("Exterior_Light").AddComponent<Light>();
		Obj("Lights_Interior").AddComponent<Light>();

		if (!buttons)
		{
			GameObject baseObject = Obj("BaseObject");
			baseObject.AddComponent<MainScript>();
			baseObject.AddComponent<utils.OpenClose.OpenCloseScript>();
			baseObject.AddComponent<utils.DataLoader.DataLoader>();
			// The UI starts once the catalogue is in: the loader's callback enables it.
			Obj("UI").AddComponent<Main_UI>().enabled = false;
		}
		else
			BuildButtons();
		FillBlanks();
	}

	/// <summary>The buttons scene's scripts: each NGUI script on its button, part 2 and NGUI's inventory example,
	/// in the exterior view, as MainScript.Start leaves the configurator.</summary>
	static void BuildButtons()
	{
		foreach (string name in new[] { "InteriorCameraHolder", "StartCameraHolder", "Lights_Interior" })
			Obj(name).SetActive(false);
		Obj("Door").AddComponent<Door>();
		Obj("Screenshot").AddComponent<Screenshot>();
		Obj("WindowOpen").AddComponent<WindowOpen>();

		BuildInventory();

		int n = 0;
		foreach (Type type in game.GetTypes())
			if (!type.IsAbstract && typeof(MonoBehaviour).IsAssignableFrom(type) && HasOnClick(type))
			{
				string name;
				GameObject button = Obj(buttonNames.TryGetValue(type.Name, out name) ? name : type.Name);
				button.transform.position = new Vector3(2 * n++, 0, -50);
				if (button.GetComponent<BoxCollider>() == null) button.AddComponent<BoxCollider>();
				if (button.GetComponent(type) == null) button.AddComponent(type);
			}
	}

	static bool HasOnClick(Type type)
	{
		for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
			if (t.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) != null)
				return true;
		return false;
	}

	/// <summary>NGUI's inventory example: a database, a character with attachment points, and the buttons and slots.</summary>
	static void BuildInventory()
	{
		GameObject prefabs = Obj("Prefabs");
		prefabs.SetActive(false);
		InvDatabase db = Obj("ItemDatabase").AddComponent<InvDatabase>();
		string[] names = { "Helmet", "Armour", "Sword", "Shield" };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Head, InvBaseItem.Slot.Body, InvBaseItem.Slot.RightHand, InvBaseItem.Slot.LeftHand };
		for (int i = 0; i < names.Length; i++)
		{
			GameObject model = new GameObject(names[i] + "Model");
			model.transform.parent = prefabs.transform;
			db.items.Add(new InvBaseItem { id = i + 1, name = names[i], slot = slots[i], minItemLevel = 1 + i, maxItemLevel = 10 + i, attachment = model });
		}
		GameObject character = Obj("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		foreach (InvBaseItem.Slot slot in slots)
		{
			GameObject point = new GameObject(slot + "Point");
			point.transform.parent = character.transform;
			point.AddComponent<InvAttachmentPoint>().slot = slot;
		}
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2 };
		Obj("EquipRandomItem").AddComponent<EquipRandomItem>().equipment = equipment;
		UIEquipmentSlot equipmentSlot = Obj("UIEquipmentSlot").AddComponent<UIEquipmentSlot>();
		equipmentSlot.equipment = equipment;
		equipmentSlot.slot = InvBaseItem.Slot.Body;
		GameObject storage = Obj("UIStorageSlot");
		storage.AddComponent<UIStorageSlot>().storage = storage.AddComponent<UIItemStorage>();
	}

	static Dictionary<FieldInfo, object> initial;

	/// <summary>The scripts' shared state starts afresh with each scene, as in a new run of the app: each
	/// static field gets back its first value, and a list a new empty one.</summary>
	static void ResetStatics()
	{
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type type in game.GetTypes())
				if (!type.ContainsGenericParameters && !type.Name.Contains("<"))
				{
					RuntimeHelpers.RunClassConstructor(type.TypeHandle);
					foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
				}
		}
		foreach (KeyValuePair<FieldInfo, object> f in initial)
			f.Key.SetValue(null, f.Value == null || f.Value is string || f.Value.GetType().IsValueType ? f.Value : Activator.CreateInstance(f.Value.GetType()));
	}

	/// <summary>Each script's unset public fields are set as the scene's inspector would set them: GameObject, Material and
	/// Texture with blank placeholders, or the scene's own object that the field names; Color with a colour of its own.</summary>
	static void FillBlanks()
	{
		int hues = 0;
		string scene;
		foreach (GameObject go in new List<GameObject>(Engine.Objects))
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>())
				foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					object value = f.GetValue(mb);
					if (value is Color && value.Equals(default(Color))) f.SetValue(mb, Hue(hues++ * 0.618034f % 1));
					if (value != null) continue;
					string name = mb.GetType().Name + "." + f.Name;
					if (f.FieldType == typeof(GameObject)) f.SetValue(mb, sceneFields.TryGetValue(f.Name, out scene) ? Obj(scene) : new GameObject(name));
					else if (f.FieldType == typeof(Material)) f.SetValue(mb, new Material(name));
					else if (f.FieldType == typeof(Texture)) f.SetValue(mb, new Texture2D(1, 1) { name = name });
				}
	}

	/// <summary>An opaque colour of that hue (0 to 1), at full saturation and brightness.</summary>
	static Color Hue(float h)
	{
		return new Color(Math.Clamp(Math.Abs(6 * h - 3) - 1, 0, 1), Math.Clamp(2 - Math.Abs(6 * h - 2), 0, 1), Math.Clamp(2 - Math.Abs(6 * h - 4), 0, 1));
	}

	/// <summary>The first object of that name, active or not; made when there is none.</summary>
	public static GameObject Obj(string name)
	{
		foreach (GameObject go in Engine.Objects)
			if (go.name == name) return go;
		return new GameObject(name);
	}

	static GameObject Part(string name)
	{
		GameObject go = Obj(name);
		if (go.renderer == null)
		{
			go.AddComponent<Renderer>().sharedMaterial = new Material(name);
			go.AddComponent<Animation>();
		}
		return go;
	}

	static GameObject AddCamera(string holder, string name)
	{
		GameObject go = Obj(name);
		go.transform.parent = Obj(holder).transform;
		go.tag = "MainCamera";
		go.AddComponent<UnityEngine.Camera>();
		return go;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	/// <summary>NGUI's event camera: OnClick reaches the button when it is active and its collider enabled.</summary>
	public static bool Click(string name)
	{
		GameObject button = GameObject.Find(name);
		if (button == null || button.collider == null || !button.collider.enabled)
			return false;
		button.SendMessage("OnClick");
		return true;
	}

	/// <summary>A left press at a point (origin top left) in one frame, and the release in the next.</summary>
	public static void Mouse(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
		Input.PressMouse(0);
		Engine.Frame();
		Input.ReleaseMouse(0);
		Engine.Frame();
	}

	/// <summary>Where an object shows on the main camera's screen (origin top left), for a click.</summary>
	public static Vector2 OnScreen(string name)
	{
		Vector3 p = UnityEngine.Camera.main.WorldToScreenPoint(Obj(name).transform.position);
		return new Vector2(p.x, Screen.height - p.y);
	}

	public static void Key(string key)
	{
		Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), key));
		Engine.Frame();
	}

	/// <summary>What OnGUI drew in the last frame, a line each.</summary>
	public static string Drawn()
	{
		StringBuilder text = new StringBuilder();
		foreach (GUIRecord r in GUI.drawn)
			text.AppendLine(r.ToString());
		return text.ToString();
	}

	/// <summary>An object's state: active, pose, renderer, clips, collider, light and where it shows on screen.</summary>
	public static string Show(string name)
	{
		GameObject go = null;
		foreach (GameObject o in Engine.Objects)
			if (o.name == name) { go = o; break; }
		if (go == null) return name + ": no such object";
		StringBuilder s = new StringBuilder(name + ": active " + go.activeSelf + (go.activeSelf && !go.activeInHierarchy ? " (hidden by a parent)" : ""));
		s.Append(", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		if (go.renderer != null)
		{
			Material m = go.renderer.sharedMaterial;
			s.Append("\n  renderer " + (go.renderer.enabled ? "on" : "off") + ", material " + (m == null ? "none" : m.name + " colour " + m.color + (m.mainTexture == null ? "" : " texture " + m.mainTexture.name)));
		}
		if (go.animation != null)
			foreach (AnimationState clip in go.animation)
				if (clip.enabled) s.Append("\n  playing " + clip.name + " at " + clip.time.ToString("F2") + "s, speed " + clip.speed);
		if (go.collider != null) s.Append("\n  collider " + (go.collider.enabled ? "on" : "off"));
		if (go.light != null) s.Append("\n  light " + (go.light.enabled ? "on" : "off") + " colour " + go.light.color);
		if (go.camera != null) s.Append("\n  camera field of view " + go.camera.fieldOfView);
		if (UnityEngine.Camera.main != null && UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position).z > 0)
			s.Append("\n  on screen at " + OnScreen(name));
		return s.ToString();
	}
}
