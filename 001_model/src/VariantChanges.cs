/*
 * Switches a 3D car model in a Unity scene between three trims, "Active", "Ambition" and
 * "Elegance", and between "AT" and other transmissions, by showing or hiding scene objects and
 * swapping their materials and textures. UpdateChanges does the main work in three passes: it
 * finds and caches scene objects and loaded assets, hides every trim-specific part, then shows the
 * parts and applies the looks for AppModel.pCurrentVariant. The fields are the shared state
 * between passes and between calls, because an object hidden by one call can no longer be found by
 * name on the next. SetLumber and SetParkingIndicators toggle extra objects on top of that state,
 * and ChangeTailLampTex swaps the tail lamp texture on its own.
 */
using UnityEngine;
using model;

/// <summary>
/// Every reference field starts null and is filled the first time its object or asset is found.
/// Nothing here assigns null back, so later calls reuse the same references. Unity's overloaded
/// null check also reports a destroyed object as null, which makes the matching lookup run again on
/// the next call.
/// </summary>
public class VariantChanges : MonoBehaviour {

private  GameObject activeBumper;
/// <summary>
/// Never looked up by name: UpdateChanges copies activeBumper into it, so Active and Ambition show
/// the same bonnet object.
/// </summary>
private  GameObject ambitionBumper;
private  GameObject eleganceBumper;
private  GameObject activeSteering;
private  GameObject ambitionSteering;
/// <summary>
/// Copied from ambitionSteering, so Ambition and Elegance share one steering object.
/// </summary>
private  GameObject eleganceSteering;
private  GameObject activeDIN;
private  GameObject ambitionDIN;
/// <summary>
/// Copied from ambitionDIN, so Ambition and Elegance share one stereo object.
/// </summary>
private  GameObject eleganceDIN;
private  GameObject activeRoof;
/// <summary>
/// Copied from activeRoof. The Elegance roof fields are filled from the objects named
/// "SunRoof_Ambition" and "SunRoof_Ambition_I".
/// </summary>
private  GameObject ambitionRoof;
private  GameObject eleganceRoof;
private  GameObject activeRoof_I;
private  GameObject ambitionRoof_I;
private  GameObject eleganceRoof_I;
private  GameObject activeAlloy;
private  GameObject ambitionAlloy;
/// <summary>
/// Copied from ambitionAlloy, which is found under the name "Alloy_Elegance", so Ambition and
/// Elegance show the same wheel object.
/// </summary>
private  GameObject eleganceAlloy;
private  GameObject activeHeadlight;
/// <summary>
/// Copied from activeHeadlight. Only the Elegance headlight has its own object.
/// </summary>
private  GameObject ambitionHeadlight;
private  GameObject eleganceHeadlight;
/// <summary>
/// Shown only by the Elegance branch and hidden for the other trims.
/// </summary>
private  GameObject retractibleVisor;

/// <summary>
/// Its main texture depends on both trim and transmission: silver for Active, and for the other
/// trims wooden for "AT" or the manual wooden plate otherwise.
/// </summary>
private  GameObject gearPanelObject;

/// <summary>
/// The four door panels take the same texture as the gear panel: silver for Active and wooden for
/// the other trims, whatever the transmission.
/// </summary>
private  GameObject RightFrontDoorPanel;
private  GameObject RightRearDoorPanel;
private  GameObject LeftRearDoorPanel;
private  GameObject LeftFrontDoorPanel;

/// <summary>
/// The four beadings get the plastic material for Active and the chrome material for the other
/// trims.
/// </summary>
private  GameObject windowBeadingLeftFront;
private  GameObject windowBeadingLeftRear;
private  GameObject windowBeadingRightFront;
private  GameObject windowBeadingRightRear;

private  GameObject activeSeatBase;
/// <summary>
/// Copied from activeSeatBase, so Active and Ambition share one seat base object.
/// </summary>
private  GameObject ambitionSeatBase;
private  GameObject eleganceSeatBase;

/// <summary>
/// Both reflectors get the chrome material for Active and Ambition and the black material for
/// Elegance.
/// </summary>
private  GameObject fogLampReflector_L;
private  GameObject fogLampReflector_R;

/// <summary>
/// Used only by ChangeTailLampTex, which finds it on first use.
/// </summary>
private  GameObject TailLamp;

/// <summary>
/// Loaded through Resources.Load, so the assets must sit under a Resources folder at
/// "Materials/Chrome22" and "Materials/black_shiny".
/// </summary>
private  Material 	fogLampChrome;
private  Material 	fogLampBlack;

/// <summary>
/// Taken once from the first two material slots of the left-front beading, before any trim
/// assignment replaces them.
/// </summary>
private  Material  	windowBeadingChrome;
private  Material 	windowBeadingPlastic;

/// <summary>
/// The wooden textures serve Ambition and Elegance, and the silver one serves Active. It is also
/// reused on the door panels.
/// </summary>
private  Texture 	gearWoodenTex;
private  Texture 	gearSilverTex;
private  Texture 	gearWoodenTexManual;

/// <summary>
/// The plastic texture goes to Active seats and the leather texture to Ambition and Elegance.
/// </summary>
private  Texture 	plasticSeat;
private  Texture 	leatherSeat;

/// <summary>
/// Loaded on the first ChangeTailLampTex call and reused after that.
/// </summary>
private Texture tailLampLitTex;
private Texture tailLampUnlitTex;

/// <summary>
/// The shared material of "FrontSeatR2". Changing its texture or colour changes every renderer that
/// uses that material, not just that one seat.
/// </summary>
private  Material 	seatMaterial;

/// <summary>
/// Shown only for Elegance.
/// </summary>
private  GameObject 	pLED;

/// <summary>
/// Filled by whichever of SetParkingIndicators or UpdateChanges runs first. Both hide the object
/// when they first find it.
/// </summary>
private  GameObject 	ParkingIndicators;
private  GameObject 	ParkingIndicator_MidLeft;
private  GameObject 	ParkingIndicator_MidRight;

private GameObject Evnmt_Merc;

/// <summary>
/// Horizontal and vertical arrows that only SetLumber shows. UpdateChanges hides both on every
/// call, so a trim change clears any arrow.
/// </summary>
private GameObject LumberArrow;
private GameObject LumberArrowVert;

/// <summary>
/// One sensor object per trim. The Elegance field is a copy of the Ambition one.
/// </summary>
private  GameObject activeRearParkingSenesor;
private 	GameObject ambitionRearParkingSensor;
private 	GameObject eleganceRearParkingSensor;

/// <summary>
/// Exactly one pedal set is shown: the automatic one for "AT" and the manual one for any other
/// transmission string.
/// </summary>
private  GameObject manualPeddle;
private  GameObject autoPeddle;

private  Texture autoGearTex;
private  Texture manualGearTex;

/// <summary>
/// The "AT" branch shows only gearLeverAuto. Other transmissions show gearLeverManual plus either
/// the Ambition or the Active manual lever.
/// </summary>
private  GameObject gearLeverManual;
private  GameObject gearLeverAuto;
private  GameObject gearLeverManual_active;
private 	GameObject gearLeverManual_ambition;

/// <summary>
/// Copied from the Ambition mirror, so Ambition and Elegance share one mirror object.
/// </summary>
private  GameObject      activeRearviewMirror;
private  GameObject 		ambitionRearviewMirror;
private  GameObject 		eleganceRearviewMirror;


//-- Airbags and Seat Textures
private  GameObject 	airbagObject;
/// <summary>
/// Found under the names "RightWall" and "LeftWall". Their main textures mark airbag fitment per
/// trim.
/// </summary>
private  GameObject 	airbagObject2;
/// <summary>
/// Active and Ambition put activeSeatTexture on both airbag objects. Elegance puts texture1 on the
/// first object and texture2 on the second.
/// </summary>
private  Texture 	activeSeatTexture;
private  Texture    eleganceSeatTexture1;
private  Texture 	eleganceSeatTexture2;

/// <summary>
/// Light components on "FOG_Light_L" and "FOG_Light_R". Each trim branch sets the same opaque white
/// on them.
/// </summary>
private  Light	 	fogLight_L;
private  Light		fogLight_R;

/// <summary>
/// Seat base and lumbar objects per trim. The Ambition seat base is a copy of the Active one, and
/// the lumbar object is shown only for Elegance.
/// </summary>
private GameObject CoPas_Lumber_Elegance;
private GameObject Copas_Seatbase_Elegance;
private GameObject Copas_Seatbase_Active;
private GameObject Copas_Seatbase_Ambition;

// Use this for initialization
void Start () {
}

// Update is called once per frame
void Update () {

}

/// <summary>
/// Nothing is shown unless all three indicator objects were found.
/// </summary>
public void SetParkingIndicators(bool flag)
{
	// GameObject.Find returns only active objects, so each indicator is hidden as soon as it is
	// first found and kept in its field. A second Find after hiding would return null.
	if(ParkingIndicator_MidLeft == null)
	{
		ParkingIndicator_MidLeft = GameObject.Find("Indicator_MidLeft");
		if(ParkingIndicator_MidLeft != null)
		{
			ParkingIndicator_MidLeft.SetActive(false);
		}
	}
	
	if(ParkingIndicator_MidRight == null)
	{
		ParkingIndicator_MidRight = GameObject.Find("Indicator_MidRight");
		if(ParkingIndicator_MidRight != null)
		{
			ParkingIndicator_MidRight.SetActive(false);
		}
	}

	if(ParkingIndicators == null)
	{
		ParkingIndicators = GameObject.Find("Indicatr");
		if(ParkingIndicators != null)
		{
			ParkingIndicators.SetActive(false);
		}
	}

	// Once all three are cached, each call sets all three to the same state, so they always appear
	// or disappear together.
	if(ParkingIndicators != null && ParkingIndicator_MidRight != null && ParkingIndicator_MidLeft != null)
	{
		ParkingIndicators.SetActive(flag);
		ParkingIndicator_MidRight.SetActive(flag);
		ParkingIndicator_MidLeft.SetActive(flag);
	}
}

/// <summary>
/// Same effect as calling UpdateChanges directly.
/// </summary>
public void LoadRequiredVariables()
{
	UpdateChanges();
}

/// <summary>
/// Lookups and loads are lazy and retried on every call while their field is still null. If the
/// tail lamp cannot be found, the call changes nothing.
/// </summary>
public void ChangeTailLampTex(bool bLit)
{

	if(TailLamp == null)
	{
		TailLamp = GameObject.Find("tailLamp");
	}
	if(tailLampLitTex == null)
	{
		// Resources.Load returns null for a missing path, and "as Texture" gives null for another
		// asset type. Either way the lamp would get a null main texture.
		tailLampLitTex = Resources.Load("Textures/Tail_Light_illumination")as Texture;
	}

	if(tailLampUnlitTex == null)
	{
		tailLampUnlitTex = Resources.Load("Textures/Tail_Light_NEW") as Texture;
	}

	if(bLit)
	{
		if(TailLamp != null)
		{
			// Reading renderer.material gives this renderer its own material instance, so other
			// objects sharing the original material keep their texture.
			TailLamp.renderer.material.mainTexture = tailLampLitTex;
		}
	}
	else
	{
		if(TailLamp != null)
		{
			TailLamp.renderer.material.mainTexture = tailLampUnlitTex;
		}

	}
}

/// <summary>
/// Both arrows are hidden first, so at most one shows. An arrow appears only when flag is true, only
/// for the Elegance model and only for type "hor" or "ver". Any other type leaves both hidden.
/// </summary>
public void SetLumber(bool flag, string type)
{


	// Only UpdateChanges fills these two fields, so before it has run both are null and this
	// method shows nothing.
	if(LumberArrow != null)
	{
		LumberArrow.SetActive(false);
	}

	if(LumberArrowVert != null)
	{
		LumberArrowVert.SetActive(false);
	}

	if(flag && type == "hor")
	{
		// The comparison is case-sensitive. A model of "elegance" shows no arrow here, even though
		// UpdateChanges would treat it as Elegance through its final else branch.
		if( AppModel.pCurrentVariant.Model == "Elegance")
		{
			if(LumberArrow != null)
			{
				LumberArrow.SetActive(true);

			}
		}
	}

	else if(flag && type == "ver")
	{
		if( AppModel.pCurrentVariant.Model == "Elegance")
		{
			if(LumberArrowVert != null)
			{
				LumberArrowVert.SetActive(true);
			}
		}
	}
}
/// <summary>
/// Must run after AppModel.pCurrentVariant is set, since its Model and Transmission choose what is
/// shown. The lookups come first because GameObject.Find cannot see inactive objects. Once an
/// object has been hidden, only its cached field can reach it on later calls. Calling this again
/// for a new variant first hides all cached parts, so nothing from the previous trim stays visible.
/// </summary>
public void UpdateChanges()
{
	// Each lookup calls Find twice, once to test and once to store. Either way the field stays
	// null when the name is missing, and the next call tries again.
	if(activeBumper == null)
	{
		if(GameObject.Find("Bonet_Active") != null)
		{
			activeBumper = GameObject.Find("Bonet_Active");
		}
	}
	
	// The alias is only set when activeBumper was found. If "Bonet_Active" is missing, Ambition
	// shows no bonnet.
	if(ambitionBumper == null)
	{
		if(activeBumper != null)
		{
			ambitionBumper = activeBumper;
		}
	}
	
	if(eleganceBumper == null)
	{
		if(GameObject.Find("Bonet_Elegance") != null)
		{
			eleganceBumper = GameObject.Find("Bonet_Elegance");
		}
	}
	
	if( activeSteering == null)
	{
		if(GameObject.Find("SteeringActive") != null)
		{
			activeSteering = GameObject.Find("SteeringActive");
		}
	}
	
	if(ambitionSteering == null)
	{
		if(GameObject.Find("SteeringAmbition") != null)
		{
			ambitionSteering = GameObject.Find("SteeringAmbition");
		}
	}
	
	if(eleganceSteering == null)
	{
		if(ambitionSteering != null)
		{
			eleganceSteering = ambitionSteering;
		}
	}
	
	if(activeDIN == null)
	{
		if(GameObject.Find("ActiveStereo") != null)
		{
			activeDIN = GameObject.Find("ActiveStereo");
		}
	}
	
	if(ambitionDIN == null)
	{
		if(GameObject.Find("AmbitionStereo") != null)
		{
			ambitionDIN = GameObject.Find("AmbitionStereo");
		}
	}
	
	if(eleganceDIN == null)
	{
		if(ambitionDIN != null)
		{
			eleganceDIN = ambitionDIN;
		}
	}
	
	if(activeRoof == null)
	{
		if(GameObject.Find("Sunroof_Active") != null)
		{
			activeRoof = GameObject.Find("Sunroof_Active");
		}
	}
	
	if(ambitionRoof == null)
	{
		if(activeRoof != null)
		{
			ambitionRoof = activeRoof;
		}
	}
	
	// The Elegance roof is stored from the object named "SunRoof_Ambition", and its second roof
	// object comes from "SunRoof_Ambition_I".
	if(eleganceRoof == null)
	{
		if(GameObject.Find("SunRoof_Ambition") != null)
		{
			eleganceRoof = GameObject.Find("SunRoof_Ambition");
		}
	}

	if(activeRoof_I == null)
	{
		if(GameObject.Find("Sunroof_Active_I") != null)
		{
			activeRoof_I = GameObject.Find("Sunroof_Active_I");
		}
	}
	
	if(ambitionRoof_I == null)
	{
		if(activeRoof_I != null)
		{
			ambitionRoof_I = activeRoof_I;
		}
	}
	
	if(eleganceRoof_I == null)
	{
		if(GameObject.Find("SunRoof_Ambition_I") != null)
		{
			eleganceRoof_I = GameObject.Find("SunRoof_Ambition_I");
		}
	}

	if(activeAlloy == null)
	{
		if(GameObject.Find("Alloy_Active") != null)
		{
			activeAlloy = GameObject.Find("Alloy_Active");
		}
	}
	
	if(ambitionAlloy == null)
	{
		if(GameObject.Find("Alloy_Elegance") != null)
		{
			ambitionAlloy = GameObject.Find("Alloy_Elegance");
		}
	}
	
	if(eleganceAlloy == null)
	{
		if(ambitionAlloy != null)
		{
			eleganceAlloy = ambitionAlloy;
		}
	}
	
	if(activeHeadlight == null)
	{
		if(GameObject.Find("Headlamp_Active") != null)
		{
			activeHeadlight = GameObject.Find("Headlamp_Active");
		}
	}
	
	if(ambitionHeadlight == null)
	{
		if(activeHeadlight != null)
		{
			ambitionHeadlight = activeHeadlight;
		}
	}
	
	if(eleganceHeadlight == null)
	{
		if(GameObject.Find("Headlamp_Elegance") != null)
		{
			eleganceHeadlight = GameObject.Find("Headlamp_Elegance");
		}
	}
	
	if(retractibleVisor == null)
	{
		if(GameObject.Find("VisorNetCntrl") != null)
		{
			retractibleVisor = GameObject.Find("VisorNetCntrl");
		}
	}
	
	if(windowBeadingLeftFront == null)
	{
		if(GameObject.Find("window_beading_left_front") != null)
		{
			windowBeadingLeftFront = GameObject.Find("window_beading_left_front");
		}
	}
	
	if(windowBeadingRightFront == null)
	{
		if(GameObject.Find("window_beading_right_front") != null)
		{
			windowBeadingRightFront = GameObject.Find("window_beading_right_front");
		}
	}
	
	if(windowBeadingRightRear == null)
	{
		if(GameObject.Find("window_beading_right_rear") != null)
		{
			windowBeadingRightRear = GameObject.Find("window_beading_right_rear");
		}
	}
	
	if(windowBeadingLeftRear == null)
	{
		if(GameObject.Find("window_beading_left_rear") != null)
		{
			windowBeadingLeftRear = GameObject.Find("window_beading_left_rear");
		}
	}
	
	if(windowBeadingChrome == null)
	{
		if(windowBeadingLeftFront != null)
		{
			windowBeadingChrome = windowBeadingLeftFront.renderer.materials[0];
		}
	}
	
	if(windowBeadingPlastic == null)
	{
		if(windowBeadingLeftFront != null)
		{
			windowBeadingPlastic = windowBeadingLeftFront.renderer.materials[1];
		}
	}
	
	if(gearPanelObject == null)
	{
		if(GameObject.Find("GearBaseObject") != null)
		{
			gearPanelObject = GameObject.Find("GearBaseObject");
		}
	}
	
	if(RightFrontDoorPanel == null)
	{
		if(GameObject.Find("RightFrontDoorPanel") != null)
		{
			RightFrontDoorPanel = GameObject.Find("RightFrontDoorPanel");
		}
	}
	
	if(RightRearDoorPanel == null)
	{
		if(GameObject.Find("RightRearDoorPanel") != null)
		{
			RightRearDoorPanel = GameObject.Find("RightRearDoorPanel");
		}
	}
	
	if(LeftRearDoorPanel == null)
	{
		if(GameObject.Find("LeftRearDoorPanel") != null)
		{
			LeftRearDoorPanel = GameObject.Find("LeftRearDoorPanel");
		}
	}
	
	if(LeftFrontDoorPanel == null)
	{
		if(GameObject.Find("LeftFrontDoorPanel") != null)
		{
			LeftFrontDoorPanel = GameObject.Find("LeftFrontDoorPanel");
		}
	}
	
	// These are Resources paths. A missing asset leaves the field null, and the load is retried on
	// the next call.
	if(gearWoodenTex == null)
	{
		gearWoodenTex = Resources.Load("Textures/gear_plate_Baked")as Texture;
	}
	
	if(gearSilverTex == null)
	{
		gearSilverTex = Resources.Load("Textures/gear_plate_Active")as Texture;
	}
	
	
	if(gearWoodenTexManual == null)
	{
		gearWoodenTexManual = Resources.Load("Textures/gear_plate_ambition_M")as Texture;
	}
	
	if(plasticSeat == null)
	{
		plasticSeat = Resources.Load("Textures/active_seats2")as Texture;
	}
	
	if(leatherSeat == null)
	{
		leatherSeat = Resources.Load("Textures/Jalralix_seats_new")as Texture;
	}
	
	// Uses sharedMaterial, not material, so the seat texture and specular colour set below reach
	// every seat renderer that uses this material.
	if(seatMaterial == null)
	{
		if(GameObject.Find("FrontSeatR2") != null)
		{
			seatMaterial = GameObject.Find("FrontSeatR2").renderer.sharedMaterial;
		}
	}
	
	if(fogLampChrome == null)
	{
		fogLampChrome = Resources.Load("Materials/Chrome22")as Material;
	}
	
	if(fogLampBlack == null)
	{
		fogLampBlack = Resources.Load("Materials/black_shiny")as Material;
	}
	
	if(fogLampReflector_L == null)
	{
		if(GameObject.Find("Foglamp_Reflector_L") != null)
		{
			fogLampReflector_L = GameObject.Find("Foglamp_Reflector_L");
		}
	}
	
	if(fogLampReflector_R == null)
	{
		if(GameObject.Find("Foglamp_Reflector_R") != null)
		{
			fogLampReflector_R = GameObject.Find("Foglamp_Reflector_R");
		}
	}
	
	if(activeSeatBase == null)
	{
		if(GameObject.Find("SeatBase_Active") != null)
		{
			activeSeatBase = GameObject.Find("SeatBase_Active");
		}
	}
	
	if(ambitionSeatBase == null)
	{
		if(activeSeatBase != null)
		{
			ambitionSeatBase = activeSeatBase;
		}
	}
	
	if(eleganceSeatBase == null)
	{
		if(GameObject.Find("SeatBase_Elegance") != null)
		{
			eleganceSeatBase = GameObject.Find("SeatBase_Elegance");
		}
	}
	
	// Found and hidden here as well as in SetParkingIndicators, so the indicators start hidden
	// whichever method runs first.
	if(ParkingIndicator_MidLeft == null)
	{
		if(GameObject.Find("Indicator_MidLeft") != null)
		{
			ParkingIndicator_MidLeft = GameObject.Find("Indicator_MidLeft");
			ParkingIndicator_MidLeft.SetActive(false);
		}
	}
	
	if(ParkingIndicator_MidRight == null)
	{
		if(GameObject.Find("Indicator_MidRight") != null)
		{
			ParkingIndicator_MidRight = GameObject.Find("Indicator_MidRight");
			ParkingIndicator_MidRight.SetActive(false);
		}
	}
	
	if( pLED == null)
	{
		if(GameObject.Find("Leds_Elegance") != null)
		{
			pLED = GameObject.Find("Leds_Elegance");
		}
	}
	
	if(ParkingIndicators == null)
	{
		if(GameObject.Find("Indicatr") != null)
		{
			ParkingIndicators = GameObject.Find("Indicatr");
			ParkingIndicators.SetActive(false);
		}
	}

	if(LumberArrow == null)
	{
		if(GameObject.Find("Lumber_Arrow") != null)
		{
			LumberArrow = GameObject.Find("Lumber_Arrow");
		}
	}

	if(LumberArrowVert == null)
	{
		if(GameObject.Find("Lumber_Verticle") != null)
		{
			LumberArrowVert = GameObject.Find("Lumber_Verticle");
		}
	}
	
	if( CoPas_Lumber_Elegance == null)
	{
		if( GameObject.Find("Elegance_Lumber_Copas") != null)
		{
			CoPas_Lumber_Elegance = GameObject.Find("Elegance_Lumber_Copas");
		}
	}

	if(manualGearTex == null)
	{
		manualGearTex = Resources.Load("Textures/Active_gear_Baked")as Texture;
	}
	
	if(autoGearTex == null)
	{
		autoGearTex = Resources.Load("Textures/gear_Baked")as Texture;
	}
	
	if(manualPeddle == null)
	{
		if(GameObject.Find("Manual_Peddle") != null)
		{
			manualPeddle = GameObject.Find("Manual_Peddle");
		}
	}

	if(autoPeddle == null)
	{
		if(GameObject.Find("Pedalautomtc") != null)
		{
			autoPeddle = GameObject.Find("Pedalautomtc");
		}
	}
	
	if(activeRearParkingSenesor == null)
	{
		if(GameObject.Find("RearParkingSensor_Active") != null)
		{
			activeRearParkingSenesor = GameObject.Find("RearParkingSensor_Active");
		}
	}
	
	if(ambitionRearParkingSensor == null)
	{
		if(GameObject.Find("RearParkingSensor_Ambition") != null)
		{
			ambitionRearParkingSensor = GameObject.Find("RearParkingSensor_Ambition");
		}
	}
	
	if(eleganceRearParkingSensor == null)
	{
		if(ambitionRearParkingSensor != null)
		{
			eleganceRearParkingSensor = ambitionRearParkingSensor;
		}
	}
	
	// GetComponent returns null when the object has no Light. The field then stays null, and the
	// lookup repeats on the next call.
	if(fogLight_L == null)
	{
		if(GameObject.Find("FOG_Light_L") != null)
		{
			fogLight_L = GameObject.Find("FOG_Light_L").GetComponent<Light>();
		}
	}
	
	if(fogLight_R == null)
	{
		if(GameObject.Find("FOG_Light_R") != null)
		{
			fogLight_R = GameObject.Find("FOG_Light_R").GetComponent<Light>();
		}
	}
	
	if(activeRearviewMirror == null)
	{
		if(GameObject.Find("Rearviewmirror_active") != null)
		{
			activeRearviewMirror = GameObject.Find("Rearviewmirror_active");
		}
	}
	
	if(ambitionRearviewMirror == null)
	{
		if(GameObject.Find("Rearviewmirror_ambition") != null)
		{
			ambitionRearviewMirror = GameObject.Find("Rearviewmirror_ambition");
		}
	}
	
	if(eleganceRearviewMirror == null)
	{
		if( ambitionRearviewMirror != null)
		{
			eleganceRearviewMirror = ambitionRearviewMirror;
		}
	}
	
	if(airbagObject == null)
	{
		if(GameObject.Find("RightWall") != null)
		{
			airbagObject = GameObject.Find("RightWall");
		}
	}
	
	if(airbagObject2 == null)
	{
		if(GameObject.Find("LeftWall") != null)
		{
			airbagObject2 = GameObject.Find("LeftWall");
		}
	}
	
	// The Elegance textures are used only by the Elegance branch. activeSeatTexture also serves
	// Ambition.
	if(activeSeatTexture == null)
	{
		activeSeatTexture = Resources.Load("Textures/NotAirbagTex")as Texture;
	}
	
	if(eleganceSeatTexture1 == null)
	{
		eleganceSeatTexture1 = Resources.Load("Textures/AirbagTex")as Texture;
	}
	
	if(eleganceSeatTexture2 == null)
	{
		eleganceSeatTexture2 = Resources.Load("Textures/Dashboard_airbagInvert")as Texture;
	}

	if(gearLeverAuto == null)
	{
		if(GameObject.Find("GearLever_Auto") != null)
		{
			gearLeverAuto = GameObject.Find("GearLever_Auto");
		}
	}

	if( gearLeverManual == null)
	{
		if(GameObject.Find("GearLever_Manual") != null)
		{
			gearLeverManual = GameObject.Find("GearLever_Manual");
		}
	}

	if(gearLeverManual_active == null)
	{
		if(GameObject.Find("Gearlever_Active") != null)
		{
			gearLeverManual_active = GameObject.Find("Gearlever_Active");
		}
	}

	if(gearLeverManual_ambition == null)
	{
		if(GameObject.Find("Gearlever_Ambition") != null)
		{
			gearLeverManual_ambition = GameObject.Find("Gearlever_Ambition");
		}
	}

	if(Copas_Seatbase_Active == null)
	{
		if(GameObject.Find("Copas_Seatbase_Active") != null)
		{
			Copas_Seatbase_Active = GameObject.Find("Copas_Seatbase_Active");
		}
	}

	if(Copas_Seatbase_Elegance == null)
	{
		if(GameObject.Find("Copas_Seatbase_Elegance") != null)
		{
			Copas_Seatbase_Elegance = GameObject.Find("Copas_Seatbase_Elegance");
		}
	}

	if(Copas_Seatbase_Ambition == null)
	{
		if(Copas_Seatbase_Active != null)
		{
			Copas_Seatbase_Ambition = Copas_Seatbase_Active;
		}
	}
	
	// The hide pass covers every trim-specific part, including aliased fields, so the show pass
	// below starts from a clean state. Hiding the same object twice through two fields is
	// harmless.
	if(LumberArrow != null)
	{
		LumberArrow.SetActive(false);
	}

	if(LumberArrowVert != null)
	{
		LumberArrowVert.SetActive(false);
	}

	if(activeBumper != null)
	{
		activeBumper.SetActive(false);
	}
	
	if(ambitionBumper != null)
	{
		ambitionBumper.SetActive(false);
	}
	
	if(eleganceBumper != null)
	{
		eleganceBumper.SetActive(false);
	}
	
	if(activeSteering != null)
	{
		activeSteering.SetActive(false);
	}
	
	if(ambitionSteering != null)
	{
		ambitionSteering.SetActive(false);
	}
	
	if(eleganceSteering != null)
	{
		eleganceSteering.SetActive(false);
	}
	
	if(activeDIN != null)
	{
		activeDIN.SetActive(false);
	}
	
	if(ambitionDIN != null)
	{
		ambitionDIN.SetActive(false);
	}
	
	if(eleganceDIN != null)
	{
		eleganceDIN.SetActive(false);
	}
	
	if(activeRoof != null)
	{
		activeRoof.SetActive(false);
	}

	if(activeRoof_I != null)
	{
		activeRoof_I.SetActive(false);
	}
	
	if(ambitionRoof != null)
	{
		ambitionRoof.SetActive(false);
	}

	if(ambitionRoof_I != null)
	{
		ambitionRoof_I.SetActive(false);
	}
	
	if(eleganceRoof != null)
	{
		eleganceRoof.SetActive(false);
	}
	if(eleganceRoof_I != null)
	{
		eleganceRoof_I.SetActive(false);
	}
	
	if(activeAlloy != null)
	{
		activeAlloy.SetActive(false);
	}
	
	if(ambitionAlloy != null)
	{
		ambitionAlloy.SetActive(false);
	}
	
	if(eleganceAlloy != null)
	{
		eleganceAlloy.SetActive(false);
	}
	
	if(activeHeadlight != null)
	{
		activeHeadlight.SetActive(false);
	}
	
	if(ambitionHeadlight != null)
	{
		ambitionHeadlight.SetActive(false);
	}
	
	if(eleganceHeadlight != null)
	{
		eleganceHeadlight.SetActive(false);
	}
	
	if(retractibleVisor != null)
	{
		retractibleVisor.SetActive(false);
	}


	if(gearLeverAuto != null)
	{
		gearLeverAuto.SetActive(false);
	}
	
	if(gearLeverManual != null)
	{
		gearLeverManual.SetActive(false);
	}
	
	if(gearLeverManual_active != null)
	{
		gearLeverManual_active.SetActive(false);
	}
	
	if(gearLeverManual_ambition != null)
	{
		gearLeverManual_ambition.SetActive(false);
	}
	
	if(eleganceSeatBase != null)
	{
		eleganceSeatBase.SetActive(false);
	}
	
	if(activeSeatBase != null)
	{
		activeSeatBase.SetActive(false);
	}
	
	if(ambitionSeatBase != null)
	{
		ambitionSeatBase.SetActive(false);
	}
	
	if(pLED != null)
	{
		pLED.SetActive(false);
	}
	
	if(manualPeddle != null)
	{
		manualPeddle.SetActive(false);
	}
	
	if(autoPeddle != null)
	{
		autoPeddle.SetActive(false);
	}
	
	if(activeRearviewMirror != null)
	{
		activeRearviewMirror.SetActive(false);
	}
	
	if(ambitionRearviewMirror != null)
	{
		ambitionRearviewMirror.SetActive(false);
	}
	
	if(eleganceRearParkingSensor != null)
	{
		eleganceRearParkingSensor.SetActive(false);
	}
	
	if(CoPas_Lumber_Elegance != null)
	{
		CoPas_Lumber_Elegance.SetActive(false);
	}
	
	if(Copas_Seatbase_Active != null)
	{
		Copas_Seatbase_Active.SetActive(false);
	}

	if(Copas_Seatbase_Ambition != null)
	{
		Copas_Seatbase_Ambition.SetActive(false);
	}

	if(Copas_Seatbase_Elegance != null)
	{
		Copas_Seatbase_Elegance.SetActive(false);
	}
	
	// Each sensor found is hidden, so one shown for an earlier trim never stays visible.
	if(activeRearParkingSenesor != null)
	{
		activeRearParkingSenesor.SetActive(false);
	}
	
	if(ambitionRearParkingSensor != null)
	{
		ambitionRearParkingSensor.SetActive(false);
	}
	
	// Exact string match: only "AT" picks the automatic parts, and any other value, including null
	// or empty, takes the manual path.
	if(AppModel.pCurrentVariant.Transmission == "AT")
	{
		if(gearLeverAuto != null)
		{
			gearLeverAuto.SetActive(true);
		}

		if(autoPeddle != null)
		{
			autoPeddle.SetActive (true);
		}
	}
	else
	{
		if(manualPeddle != null)
		{
			manualPeddle.SetActive(true);
		}

		if(gearLeverManual != null)
		{
			gearLeverManual.SetActive(true);
		}
		// For a manual car the model picks the extra lever. "Ambition" gets the Ambition lever,
		// and any other model, Active or Elegance alike, gets the Active lever. For example,
		// Elegance with "MT" shows the manual pedal, gearLeverManual and gearLeverManual_active.
		if(AppModel.pCurrentVariant.Model == "Ambition")
		{
			if(gearLeverManual_ambition != null)
			{
				gearLeverManual_ambition.SetActive(true);
			}

			if(gearLeverManual_active != null)
			{
				gearLeverManual_active.SetActive(false);
			}
		}
		else
		{
			if(gearLeverManual_ambition != null)
			{
				gearLeverManual_ambition.SetActive(false);
			}

			if(gearLeverManual_active != null)
			{
				gearLeverManual_active.SetActive(true);
			}
		}
	}
	
	// The three trim branches set materials and textures without resetting them in the hide pass.
	// Each branch therefore assigns every shared look itself: fog reflectors, fog light colour,
	// beadings, panels, airbag objects and seat material.
	if(AppModel.pCurrentVariant.Model == "Active")
	{
		if(activeBumper != null)
		{
			activeBumper.SetActive(true);
		}
		
		if(activeSteering != null)
		{
			activeSteering.SetActive(true);
		}
		
		if(activeDIN != null)
		{
			activeDIN.SetActive(true);
		}
		
		if(activeRoof != null)
		{
			activeRoof.SetActive(true);
		}

		if(activeRoof_I != null)
		{
			activeRoof_I.SetActive(true);
		}
		
		if(activeAlloy != null)
		{
			activeAlloy.SetActive(true);
		}
		
		if(activeHeadlight != null)
		{
			activeHeadlight.SetActive(true);
		}

		if(activeSeatBase != null)
		{
			activeSeatBase.SetActive(true);
		}
		
		// Active uses chrome reflectors like Ambition. Only Elegance switches to black.
		if(fogLampReflector_L != null && fogLampReflector_L.renderer != null)
		{
			fogLampReflector_L.renderer.material = fogLampChrome;
		}
		
		if(fogLampReflector_R != null && fogLampReflector_R.renderer != null)
		{
			fogLampReflector_R.renderer.material = fogLampChrome;
		}
		
		if(fogLight_L != null)
		{
			fogLight_L.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(fogLight_R != null)
		{
			fogLight_R.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		// windowBeadingPlastic is the material captured from slot 1 of the left-front beading, now
		// assigned to the first slot of each beading.
		if(windowBeadingLeftFront != null && windowBeadingLeftFront.renderer != null)
		{
			windowBeadingLeftFront.renderer.material = windowBeadingPlastic;
		}
		
		if(windowBeadingRightFront != null && windowBeadingRightFront.renderer != null)
		{
			windowBeadingRightFront.renderer.material = windowBeadingPlastic;
		}
		
		if(windowBeadingRightRear != null && windowBeadingRightRear.renderer != null)
		{
			windowBeadingRightRear.renderer.material = windowBeadingPlastic;
		}
		
		if(windowBeadingLeftRear != null && windowBeadingLeftRear.renderer != null)
		{
			windowBeadingLeftRear.renderer.material = windowBeadingPlastic;
		}
		
		// Active uses the silver plate for both transmissions, unlike the other two trims, which
		// branch on "AT".
		if(gearPanelObject != null && gearPanelObject.renderer != null)
		{
			gearPanelObject.renderer.material.mainTexture = gearSilverTex;
		}
		
		if(RightFrontDoorPanel != null && RightFrontDoorPanel.renderer != null)
		{
			RightFrontDoorPanel.renderer.material.mainTexture = gearSilverTex;
		}
		
		if(RightRearDoorPanel != null && RightRearDoorPanel.renderer != null)
		{
			RightRearDoorPanel.renderer.material.mainTexture = gearSilverTex;
		}
		
		if(LeftRearDoorPanel != null && LeftRearDoorPanel.renderer != null)
		{
			LeftRearDoorPanel.renderer.material.mainTexture = gearSilverTex;
		}
		
		if(LeftFrontDoorPanel != null && LeftFrontDoorPanel.renderer != null)
		{
			LeftFrontDoorPanel.renderer.material.mainTexture = gearSilverTex;
		}

		if(activeRearParkingSenesor != null)
		{
			activeRearParkingSenesor.SetActive(true);
		}
		
		if(airbagObject != null && airbagObject.renderer != null)
		{
			airbagObject.renderer.material.mainTexture = activeSeatTexture;
		}
		
		if(airbagObject2 != null)
		{
			airbagObject2.renderer.material.mainTexture = activeSeatTexture;
		}
		
		if(activeRearviewMirror != null)
		{
			activeRearviewMirror.SetActive(true);
		}
		
		// Plastic seats with a black specular colour give a matte look. The other trims switch
		// back to leather and a warm specular colour.
		if(seatMaterial != null)
		{
			seatMaterial.mainTexture = plasticSeat;
		}

		if(seatMaterial != null)
		{
			seatMaterial.SetColor("_SpecColor",new Color(0f,0f,0f,1.0f));
		}
		
		if(Copas_Seatbase_Active != null)
		{
			Copas_Seatbase_Active.SetActive(true);
		}
	}
	else if(AppModel.pCurrentVariant.Model == "Ambition")
	{
		if(ambitionBumper != null)
		{
			ambitionBumper.SetActive(true);
		}
		
		if( ambitionSteering != null)
		{
			ambitionSteering.SetActive(true);
		}
		
		if(ambitionDIN != null)
		{
			ambitionDIN.SetActive(true);
		}
		
		if(ambitionRoof != null)
		{
			ambitionRoof.SetActive(true);
		}
		if(ambitionRoof_I != null)
		{
			ambitionRoof_I.SetActive(true);
		}
		
		if(ambitionAlloy != null)
		{
			ambitionAlloy.SetActive(true);
		}
		
		if(ambitionHeadlight != null)
		{
			ambitionHeadlight.SetActive(true);
		}
		
		if(ambitionSeatBase != null)
		{
			ambitionSeatBase.SetActive(true);
		}
		
		if( fogLampReflector_L != null)
		{
			fogLampReflector_L.renderer.material = fogLampChrome;
		}
		
		if(fogLampReflector_R != null)
		{
			fogLampReflector_R.renderer.material = fogLampChrome;
		}
		
		if(fogLight_L != null)
		{
			fogLight_L.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(fogLight_R != null)
		{
			fogLight_R.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(windowBeadingLeftFront != null)
		{
			windowBeadingLeftFront.renderer.material = windowBeadingChrome;
		}
		
		if( windowBeadingRightFront != null)
		{
			windowBeadingRightFront.renderer.material = windowBeadingChrome;
		}
		
		if(windowBeadingRightRear != null)
		{
			windowBeadingRightRear.renderer.material = windowBeadingChrome;
		}
		
		if(windowBeadingLeftRear != null)
		{
			windowBeadingLeftRear.renderer.material = windowBeadingChrome;
		}
		
		// For example, Ambition with "AT" gets gear_plate_Baked on the gear panel, and with any
		// other transmission it gets gear_plate_ambition_M. The door panels below always get the
		// baked wooden texture.
		if(AppModel.pCurrentVariant.Transmission == "AT")
		{
			if(gearPanelObject != null)
			{
				gearPanelObject.renderer.material.mainTexture = gearWoodenTex;
			}
		}
		else
		{
			if(gearPanelObject != null)
			{
				gearPanelObject.renderer.material.mainTexture = gearWoodenTexManual;
			}
		}
		
		if(RightFrontDoorPanel != null)
		{
			RightFrontDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(RightRearDoorPanel != null)
		{
			RightRearDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(LeftRearDoorPanel != null)
		{
			LeftRearDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(LeftFrontDoorPanel != null)
		{
			LeftFrontDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		// Elegance also ends up with this same object visible, since its sensor field is a copy of
		// this one.
		if(ambitionRearParkingSensor != null)
		{
			ambitionRearParkingSensor.SetActive(true);
		}
		
		if(airbagObject != null)
		{
			airbagObject.renderer.material.mainTexture = activeSeatTexture;
		}
		
		if(airbagObject2 != null)
		{
			airbagObject2.renderer.material.mainTexture = activeSeatTexture;
		}
		
		if(ambitionRearviewMirror != null)
		{
			ambitionRearviewMirror.SetActive(true);
		}
		
		if(seatMaterial != null)
		{
			seatMaterial.mainTexture = leatherSeat;
		}

		if(seatMaterial != null)
		{
			// The same specular colour as Elegance, so the two leather trims look alike.
			seatMaterial.SetColor("_SpecColor",new Color(0.3f,0.29f,0.25f,1.0f));
		}

		if(Copas_Seatbase_Ambition != null)
		{
			Copas_Seatbase_Ambition.SetActive(true);
		}
	}
	else
	{
		// This final else branch handles Elegance and also any other model string, including a
		// misspelt or empty one.
		if(eleganceBumper != null)
		{
			eleganceBumper.SetActive(true);
		}
		
		if(eleganceSteering != null)
		{
			eleganceSteering.SetActive(true);
		}
		
		if(eleganceDIN != null)
		{
			eleganceDIN.SetActive(true);
		}
		
		if(eleganceRoof != null)
		{
			eleganceRoof.SetActive(true);
		}
		if(eleganceRoof_I != null)
		{
			eleganceRoof_I.SetActive(true);
		}
		
		if(eleganceAlloy != null)
		{
			eleganceAlloy.SetActive(true);
		}
		
		if(eleganceHeadlight != null)
		{
			eleganceHeadlight.SetActive(true);
		}
		
		// The visor, LED object and lumbar object appear only here, so they stay hidden for Active
		// and Ambition after the hide pass.
		if(retractibleVisor != null)
		{
			retractibleVisor.SetActive(true);
		}
		
		if(eleganceSeatBase != null)
		{
			eleganceSeatBase.SetActive(true);
		}
		
		if(pLED != null)
		{
			pLED.SetActive(true);
		}
		
		// The black material replaces the chrome set by the other trims. Switching back to Active
		// or Ambition restores chrome.
		if(fogLampReflector_L != null)
		{
			fogLampReflector_L.renderer.material = fogLampBlack;
		}
		
		if(fogLampReflector_R != null)
		{
			fogLampReflector_R.renderer.material = fogLampBlack;
		}
		
		if(fogLight_L != null)
		{
			fogLight_L.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(fogLight_R != null)
		{
			fogLight_R.color = new Color(1.0f,1.0f,1.0f,1.0f);
		}
		
		if(windowBeadingLeftFront != null)
		{
			windowBeadingLeftFront.renderer.material = windowBeadingChrome;
		}
		
		if( windowBeadingRightFront != null)
		{
			windowBeadingRightFront.renderer.material = windowBeadingChrome;
		}
		
		if(windowBeadingRightRear != null)
		{
			windowBeadingRightRear.renderer.material = windowBeadingChrome;
		}
		
		if(windowBeadingLeftRear != null)
		{
			windowBeadingLeftRear.renderer.material = windowBeadingChrome;
		}
		
		// Same gear panel rule as Ambition: wooden for "AT" and the manual wooden plate for any
		// other transmission.
		if(AppModel.pCurrentVariant.Transmission == "AT")
		{
			if(gearPanelObject != null)
			{
				gearPanelObject.renderer.material.mainTexture = gearWoodenTex;
			}
		}
		else
		{
			if(gearPanelObject != null)
			{
				gearPanelObject.renderer.material.mainTexture = gearWoodenTexManual;
			}
		}

		if(CoPas_Lumber_Elegance != null)
		{
			CoPas_Lumber_Elegance.SetActive(true);
		}
		
		if(RightFrontDoorPanel != null)
		{
			RightFrontDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(RightRearDoorPanel != null)
		{
			RightRearDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(LeftRearDoorPanel != null)
		{
			LeftRearDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(LeftFrontDoorPanel != null)
		{
			LeftFrontDoorPanel.renderer.material.mainTexture = gearWoodenTex;
		}
		
		if(eleganceRearParkingSensor != null)
		{
			eleganceRearParkingSensor.SetActive(true);
		}
		
		if(eleganceRearviewMirror != null)
		{
			eleganceRearviewMirror.SetActive(true);
		}
		
		// Unlike the other trims, Elegance gives the two airbag objects different textures,
		// AirbagTex on the first and Dashboard_airbagInvert on the second.
		if(airbagObject != null)
		{
			airbagObject.renderer.material.mainTexture = eleganceSeatTexture1;
		}
		
		if(airbagObject2 != null)
		{
			airbagObject2.renderer.material.mainTexture = eleganceSeatTexture2;
		}
		
		if(seatMaterial != null)
		{
			seatMaterial.mainTexture = leatherSeat;

		}
		
		if(seatMaterial != null)
		{
			seatMaterial.SetColor("_SpecColor", new Color(0.3f,0.29f,0.25f,1.0f));
		}
		
		if(  Copas_Seatbase_Elegance != null)
		{
			Copas_Seatbase_Elegance.SetActive(true);
		}
	}

}
}
