/*
 * Draws an on-screen control panel for one interior feature of a car at a time and turns left
 * clicks on it into open/close toggles. Initialize picks the feature from an EInteriorState value,
 * loads that feature's textures from Resources on demand and lays out its button rectangles.
 * Update hit-tests each left mouse press against those rectangles and calls ToggleState on the
 * matching OpenCloseObject, looked up by a fixed name. OnGUI draws the same rectangles and sets
 * AppModel.bGUI_Clicked when a press lands on them. All three share activeBtn, the Rect fields,
 * the textures and the openCloseObjects lookup, so a state's rectangles are only meaningful after
 * Initialize has run for that state.
 */
using UnityEngine;
using utils.OpenClose;
using model;
using System.Collections.Generic;

/// <summary>
/// Needs a GameObject named BaseObject carrying a MainScript, which supplies both the
/// VariantChanges and the OpenCloseScript references; GameObject.Find returning null there makes
/// Start and Initialize throw.
/// </summary>
public class GUI_InteriorCameraBtn : MonoBehaviour {
	
	/// <summary>
	/// Current EInteriorState stored as an int; Initialize writes it, and Update and OnGUI cast it
	/// back each time to choose which panel to handle.
	/// </summary>
	private int activeBtn;
	
	private Texture seat_preset1;
	private Texture seat_preset2;
	private Texture seat_preset3;
	private Texture seat_preset_base;
	private Texture seat_base;
	private Texture window_switch;
	private Texture window_mainboard;
	private Texture glove;
	private Texture common_horizontal_movement;
	private Texture common_vertical_movement;
	private Texture common_rotation;
	private Texture on_off_base;
	private Texture on_off_button;
	
	private Texture reading_lamp;
	private Texture sunroof;
	private Texture jumboBox;
	private Texture orvm_tex;
	
	/// <summary>
	/// Button areas in GUI coordinates (origin top-left, y growing downward), assigned by
	/// Initialize and used both for drawing in OnGUI and for hit-testing in Update.
	/// </summary>
	private Rect rect_seat_updown;
	private Rect rect_seat_frontback;
	private Rect rect_seat_roll;
	private Rect recr_seat_updown2;
	private Rect rect_seat_base;
	private Rect rect_seat_lumber_hor;
	private Rect rect_seat_lumber_vert;
	private Rect rect_seat_preset1;
	private Rect rect_seat_preset2;
	private Rect rect_seat_preset3;
	private Rect rect_seat_preset_save;
	private Rect rect_preset_base;
	private Rect rect_steering_updown;
	private Rect rect_steering_roll;
	private Rect rect_orvm_on;
	private Rect rect_orvm_off;
	private Rect rect_orvm_base;
	private Rect rect_window_frontleft;
	private Rect rect_window_frontright;
	private Rect rect_window_rearleft;
	private Rect rect_window_rearright;
	private Rect rect_window_mainboard;
	private Rect rect_glove;
	private Rect rect_armrest;
	private Rect rect_jumbobox;
	private Rect rect_readinglamp;
	private Rect rect_sunroof;
	private Rect rect_rearwindscreen_on;
	private Rect rect_rearwindscreen_off;
	private Rect rect_rearwindscreen_base;
	
	/// <summary>
	/// On/off flag for the side-mirror and rear-windscreen panels; OnGUI reads it only for the rear
	/// windscreen, where it picks whether the knob is drawn on the "on" or "off" side.
	/// </summary>
	private bool bEnabled = false;
	/// <summary>
	/// Set by the "Set" label on the Elegance seat panel; while true, the next preset click stores
	/// the current seat states instead of recalling them.
	/// </summary>
	private bool bShouldSave = false;
	/// <summary>
	/// One lumbar flag shared by both the horizontal and the vertical lumbar buttons, so clicking
	/// either one flips the same value.
	/// </summary>
	private bool bLumber = false;
	
	/// <summary>
	/// Plain style for the small preset labels "1", "2", "3" and "Set", drawn over the seat
	/// texture.
	/// </summary>
	private GUIStyle seatPresetStyle;
	
	/// <summary>
	/// Receives the lumbar on/off calls; fetched lazily in both Start and Initialize.
	/// </summary>
	private VariantChanges _VariantChangesScript;
	
	//Seat preset values
	private struct SeatPresetValues {
		/// <summary>
		/// Stored open/close states of the four seat controls that make up one preset: recline,
		/// base rotation, front/back and up/down.
		/// </summary>
		private EOpenCloseState roll_state;
		private EOpenCloseState updown_state;
		private EOpenCloseState frontback_state;
		private EOpenCloseState updown_state_2;
		
		
		/// <summary>
		/// The parameter order (roll, up_down, front_back, up_down2) differs from the field order,
		/// so callers must pass the arguments by this signature.
		/// </summary>
		public SeatPresetValues(EOpenCloseState roll, EOpenCloseState up_down, EOpenCloseState front_back, EOpenCloseState up_down2)
		{
			this.roll_state = roll;
			this.updown_state = up_down;
			this.updown_state_2 = up_down2;
			this.frontback_state = front_back;
		}
		
		/// <summary>
		/// These setters change the struct in place, which only sticks because they are called
		/// directly on the preset fields rather than on a local copy of the value type.
		/// </summary>
		public void UpdatePresetUpDown2(EOpenCloseState up_down)
		{
			this.updown_state_2 = up_down;
		}
		
		public void UpdatePresetRoll(EOpenCloseState roll)
		{
			this.roll_state = roll;
		}
		
		public void UpdatePresetUpDown(EOpenCloseState up_down)
		{
			this.updown_state = up_down;
		}
		
		public void UpdatePresetFrontBack(EOpenCloseState front_back)
		{
			this.frontback_state = front_back;
		}
		
		public EOpenCloseState GetUpDown2()
		{
			return this.updown_state_2;
		}
		
		public EOpenCloseState GetRoll()
		{
			return this.roll_state;
		}
		
		public EOpenCloseState GetFrontBack()
		{
			return this.frontback_state;
		}
		
		public EOpenCloseState GetUpDown()
		{
			return this.updown_state;
		}
	}
	
	/// <summary>
	/// Three presets, all starting with every control closed, written and read only by the Elegance
	/// preset buttons in Update.
	/// </summary>
	private SeatPresetValues preset1;
	private SeatPresetValues preset2;
	private SeatPresetValues preset3;
	
	private Rect boxRect;
	/// <summary>
	/// Last left-press position converted to GUI coordinates, so it can be tested against the same
	/// Rects that OnGUI draws.
	/// </summary>
	private Vector2 mousePos;
	
	private GUISkin interiorSkin;
	private GUISkin windowSkin;
	private GUISkin sideMirrorSkin;
	
	/// <summary>
	/// Performs every toggle; its object dictionary is the same one cached in openCloseObjects.
	/// </summary>
	private OpenCloseScript _OpenCloseScript;
	
	// Holds all openclose objects
    private Dictionary<string, OpenCloseObject> openCloseObjects;
	
	/// <summary>
	/// Loads the three GUI skins, builds the preset label style, resets the presets and caches the
	/// open/close lookup once this component starts.
	/// </summary>
	void Start()
	{
		//Load InteriorUISkin GUI Skin
		this.interiorSkin = Resources.Load("InteriorUISkin") as GUISkin;
		
		//Load Interior_Window Button Skin
		this.windowSkin = Resources.Load("Interior_WindowBtnSkin") as GUISkin;
		
		//Load Interior_SideMirror Button Skin
		this.sideMirrorSkin = Resources.Load("Interior_SideMirrorBtnSkin") as GUISkin;
		
		//Seat Preset GUIStyle label
		this.seatPresetStyle = new GUIStyle();
		// 10-point bold white text centred in its Rect, so the labels sit in the middle of the
		// 22x12 preset areas.
		this.seatPresetStyle.fontSize = 10;
		this.seatPresetStyle.normal.textColor = Color.white;
		this.seatPresetStyle.alignment = TextAnchor.MiddleCenter;
		this.seatPresetStyle.fontStyle = FontStyle.Bold;
		
		// Skipped when Initialize has already fetched the reference.
		if(this._VariantChangesScript == null)
            this._VariantChangesScript = GameObject.Find("BaseObject").GetComponent<MainScript>().GetVariantChangeScript();

		// Recalling a preset that was never saved therefore drives every seat control towards the
		// closed state.
		this.preset1 = new SeatPresetValues (EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close);
		this.preset2 = new SeatPresetValues (EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close);
		this.preset3 = new SeatPresetValues (EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close, EOpenCloseState.eOpenCloseState_Close);
		
		//get reference of open close script
		this._OpenCloseScript		= GameObject.Find("BaseObject").GetComponent<MainScript>().GetOpenCloseScriptRef();
        // Keys such as "SeatCntrlBckFrnt" or "VisorNetCntrl" are looked up here by name; a missing
        // key means the matching button does nothing.
        openCloseObjects = _OpenCloseScript.GetOpenCloseObjects();
	}
	
	/// <summary>
	/// Switches the panel to the given state and recomputes its layout; the int must match an
	/// EInteriorState value, and any other value matches no case, leaving the previous rectangles
	/// untouched.
	/// </summary>
	public void Initialize(int interiorState)
	{
		//Make active interior GUI active
		this.activeBtn = interiorState;
		
		// The local is reused by the Orvm and rear-windscreen cases to read the current state of
		// their object.
		EInteriorState state = (EInteriorState)this.activeBtn;
		OpenCloseObject _OpenCloseObject	= null;
		
		// Every state change turns the lumbar support off, both in this flag and, through
		// SetLumber below, in the variant script.
		this.bLumber = false;
		
		// Initialize may run before Start, so the variant script and the open/close lookup are
		// fetched here as well.
		if(this._VariantChangesScript == null)
            this._VariantChangesScript = GameObject.Find("BaseObject").GetComponent<MainScript>().GetVariantChangeScript();
		// Same lookup Start performs through the open/close script, repeated here for the case
		// where Start has not run yet.
		if(this.openCloseObjects == null)
			this.openCloseObjects = GameObject.Find("BaseObject").GetComponent<MainScript>().GetOpenCloseScriptRef().GetOpenCloseObjects();
		
		//Reset lumber support to zero
		this._VariantChangesScript.SetLumber(this.bLumber, string.Empty);
		// Each case loads its textures once (null check), since Resources.Load returns null for a
		// missing asset and the width and height reads below would then throw.
		switch(state)
		{
			case EInteriorState.eInteriorState_Free:
			    break;
			
			case EInteriorState.eInteriorState_Window:
				
				//Default values for switchboard buttons
				if(window_switch == null)
					window_switch				= Resources.Load("Window/Switch") as Texture;
				if(window_mainboard == null)
					window_mainboard			= Resources.Load("Window/SwitchBoard") as Texture;
				
				// Switch rects are offsets from the board's corner; with the board at (50,150) the
				// front-left switch lands at (53,188), front-right at (85,188), rear-left at
				// (53,251) and rear-right at (85,251).
				this.rect_window_mainboard 		= new Rect(50, 150, window_mainboard.width, window_mainboard.height);
				this.rect_window_frontleft 		= new Rect(this.rect_window_mainboard.x+3, this.rect_window_mainboard.y+38, window_switch.width, window_switch.height);
				this.rect_window_frontright 	= new Rect(this.rect_window_mainboard.x+35, this.rect_window_mainboard.y+38, window_switch.width, window_switch.height);
				this.rect_window_rearleft 		= new Rect(this.rect_window_mainboard.x+3, this.rect_window_mainboard.y+101, window_switch.width, window_switch.height);
				this.rect_window_rearright 		= new Rect(this.rect_window_mainboard.x+35, this.rect_window_mainboard.y+101, window_switch.width, window_switch.height);
				
				break;
			
			case EInteriorState.eInteriorState_Seat:
				// Exact, case-sensitive string comparison; every other model value takes the
				// simpler three-button layout below.
				if(AppModel.pCurrentVariant.Model == "Elegance")
				{
					//Default Seat Values for button
					if(seat_base == null)		 
						seat_base						= Resources.Load("Seat/Seat_button") as Texture;
					
					// All seat button areas are fixed pixel offsets into this texture, so they
					// only line up while the seat texture keeps its artwork layout.
					this.rect_seat_base                 = new Rect(30, 100, seat_base.width, seat_base.height);
					
					// With the base at (30,100), preset 1 sits at (89,113), preset 2 at (118,113),
					// preset 3 at (145,113) and the "Set" area at (61,113), each 22x12.
					this.rect_seat_preset1 				= new Rect(this.rect_seat_base.x+59, this.rect_seat_base.y+13, 22, 12);
					this.rect_seat_preset2 				= new Rect(this.rect_seat_base.x+88, this.rect_seat_base.y+13, 22, 12);
					this.rect_seat_preset3 				= new Rect(this.rect_seat_base.x+115, this.rect_seat_base.y+13, 22, 12);
					this.rect_seat_preset_save 			= new Rect(this.rect_seat_base.x+31, this.rect_seat_base.y+13, 22, 12);
					
					// Horizontal and vertical lumbar areas; clicks in either flip the shared
					// bLumber flag.
					this.rect_seat_lumber_hor 			= new Rect(this.rect_seat_base.x+22, this.rect_seat_base.y+92, 32, 20);
					this.rect_seat_lumber_vert 			= new Rect(this.rect_seat_base.x+5, this.rect_seat_base.y+62, 21, 28);
					
					this.rect_seat_roll 				= new Rect(this.rect_seat_base.x+154, this.rect_seat_base.y+39, 42, 54);
					this.rect_seat_frontback 			= new Rect(this.rect_seat_base.x+91, this.rect_seat_base.y+92, 32, 20);
					
					this.rect_seat_updown 				= new Rect(this.rect_seat_base.x+65, this.rect_seat_base.y+62, 21, 28);
					this.recr_seat_updown2 				= new Rect(this.rect_seat_base.x+136, this.rect_seat_base.y+62, 21, 28);
				}
				else
				{
					// Loaded on every call in this layout, replacing whatever seat texture was
					// held before.
					seat_base					= Resources.Load("Seat/Active_Seat_Buttons") as Texture;
					
					this.rect_seat_base             = new Rect(30, 100, seat_base.width, seat_base.height);
					
					// Only roll, front/back and up/down2 are set here; the preset, lumbar and
					// rect_seat_updown rectangles keep whatever values they last held, which are
					// zero-size until an Elegance layout has been built.
					this.rect_seat_roll 			= new Rect(this.rect_seat_base.x+115, this.rect_seat_base.y, 72, 75);
					this.rect_seat_frontback 		= new Rect(this.rect_seat_base.x+184, this.rect_seat_base.y, 56, 65);
					
					this.recr_seat_updown2 			= new Rect(this.rect_seat_base.x, this.rect_seat_base.y, 115, 65);
				}
				break;
			
			case EInteriorState.eInteriorState_Orvm:
			
				//set the default state of Enebale / Disable button
				if(this.openCloseObjects.TryGetValue("SideMrrCntrlRight", out _OpenCloseObject))
				{
					// The flag mirrors the right side-mirror object: any state other than Close
					// counts as enabled, and a missing object counts as disabled.
					if(_OpenCloseObject.State == EOpenCloseState.eOpenCloseState_Close)
					{
						this.bEnabled = false;
					}
					else
					{
						this.bEnabled = true;
					}
				}
				else 
					this.bEnabled = false;
				
				if(this.orvm_tex == null)
					this.orvm_tex 			= Resources.Load("Orvm/orvm") as Texture;
				//Default Orvm button
				
				this.rect_orvm_base			= new Rect(30, 150, orvm_tex.width, orvm_tex.height);;
				break;
			
			case EInteriorState.eInteriorState_Steering:
				//Default Steering button
				if(this.common_horizontal_movement == null)		 
					this.common_horizontal_movement 	= Resources.Load("Common/HMovement") as Texture;
				
				if(this.common_vertical_movement == null)
					this.common_vertical_movement 		= Resources.Load("Common/VMovement") as Texture;
				
				// Both steering buttons take their size from the vertical-movement texture,
				// although OnGUI draws the horizontal texture into the up/down rect.
				this.rect_steering_updown 	= new Rect(30, 150, this.common_vertical_movement.width, this.common_vertical_movement.height);
				// Placed directly under the first button with a 10-pixel gap; for a 64-pixel-high
				// texture the second button starts at y = 150 + 64 + 10 = 224.
				this.rect_steering_roll 	= new Rect(this.rect_steering_updown.x, this.rect_steering_updown.y + this.rect_steering_updown.height + 10, this.common_vertical_movement.width, this.common_vertical_movement.height);
				break;
			
			case EInteriorState.eInteriorState_Glove:
				if(this.glove == null)		 
					this.glove 						= Resources.Load("Glove/glove") as Texture;
				
				this.rect_glove					= new Rect(30, 150, glove.width, glove.height);
				break;
			
			case EInteriorState.eInteriorState_RearArmRest:
				//Default Armrest button 
				if(this.common_rotation == null)		 
					this.common_rotation 			= Resources.Load("Common/Rotation") as Texture;
				
				// Armrest and jumbo box share the one rotation texture, so whichever state loads
				// it first serves both.
				this.rect_armrest					= new Rect(30, 150, common_rotation.width, common_rotation.height);
				break;
			
			case EInteriorState.eInteriorState_JumboBox:
				//Default Jumdo bos button
				if(this.common_rotation == null)		 
					this.common_rotation 			= Resources.Load("Common/Rotation") as Texture;
				
				this.rect_jumbobox				= new Rect(30, 150, common_rotation.width, common_rotation.height);
				break;
			
			case EInteriorState.eInteriorState_ReadingLamp:
				if(this.reading_lamp == null)		 
					this.reading_lamp 					= Resources.Load("ReadingLamp/Reading_light") as Texture;
				
				this.rect_readinglamp					= new Rect(30, 150, reading_lamp.width, reading_lamp.height);
				break;
			
			case EInteriorState.eInteriorState_SunRoof:
				
				if(this.sunroof == null)
					this.sunroof					= Resources.Load("Sunroof/Sunroof") as Texture;
				
				this.rect_sunroof					= new Rect(30, 150, sunroof.width, sunroof.height);
				break;
			
			case EInteriorState.eInteriorState_RearWindscreen:
				// Here the flag is true when the visor net object is closed and false when it is
				// open or missing, which places the knob on the "on" side for a closed net.
				if(this.openCloseObjects.TryGetValue("VisorNetCntrl", out _OpenCloseObject))
				{
					if(_OpenCloseObject.State == EOpenCloseState.eOpenCloseState_Close)
					{
						this.bEnabled = true;
					}
					else
					{
						this.bEnabled = false;
					}
				}
				else this.bEnabled = false;
				
				if(this.on_off_base == null)		 
					this.on_off_base 			= Resources.Load("Common/base2") as Texture;
				
				if(this.on_off_button == null)
					this.on_off_button 			= Resources.Load("Common/button") as Texture;
				
				// The knob is 1 pixel right of the base for "on" and 41 pixels right for "off";
				// with the base at x = 30 that gives x = 31 and x = 71.
				this.rect_rearwindscreen_base	= new Rect(30, 150, on_off_base.width, on_off_base.height);
				this.rect_rearwindscreen_on		= new Rect(this.rect_rearwindscreen_base.x+1, this.rect_rearwindscreen_base.y, on_off_button.width, on_off_button.height);
				this.rect_rearwindscreen_off	= new Rect(this.rect_rearwindscreen_base.x+41, this.rect_rearwindscreen_base.y, on_off_button.width, on_off_button.height);
				break;
		}
	}
	
	/// <summary>
	/// Handles the actual toggling on the frame of a left press; OnGUI only draws the panel and
	/// reports hits, so both must test the same rectangles.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Input.mousePosition has its origin at the bottom-left, GUI rects at the top-left; on
			// a 768-pixel-high screen a press at y = 600 becomes y = 168, and the z part is
			// dropped when the Vector3 is stored in the Vector2.
			this.mousePos = new Vector3(Input.mousePosition.x,Screen.height - Input.mousePosition.y);
			OpenCloseObject _OpenCloseObject	= null;
			
			// No Free case follows, so a press in the free state does nothing here.
			EInteriorState state = (EInteriorState)this.activeBtn;
			switch(state)
			{
				case EInteriorState.eInteriorState_Window:
					// The else-if chain means only the first rectangle containing the point is
					// handled, so overlapping rects resolve in this order.
					if(rect_window_rearleft.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("backDoorWindor_2", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
			        else if(rect_window_frontleft.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("FrontWindw_L", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			            
			        }
			        else if(rect_window_frontright.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("FrontWindw_R", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			            
			        }
			        else if(rect_window_rearright.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("backDoorWindor_R", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_Seat:
					// Must match the layout chosen in Initialize, because the Elegance rects only
					// exist for that model.
					if(AppModel.pCurrentVariant.Model == "Elegance")
					{
						// Pushes the current lumbar flag with an empty direction before any button
						// is checked, on every press inside or outside the seat panel.
						this._VariantChangesScript.SetLumber(this.bLumber, string.Empty);
						
						// Each seat control is looked up by name and toggled once; a missing
						// object leaves the click without effect.
						if(rect_seat_frontback.Contains(this.mousePos))
			            {
							if(this.openCloseObjects.TryGetValue("SeatCntrlBckFrnt", out _OpenCloseObject))
				                this._OpenCloseScript.ToggleState(_OpenCloseObject);
						}
						else if(rect_seat_roll.Contains(this.mousePos))
			            {
							if(this.openCloseObjects.TryGetValue("SeatCntrlRecline", out _OpenCloseObject))
				                this._OpenCloseScript.ToggleState(_OpenCloseObject);
						}
						else if(rect_seat_updown.Contains(this.mousePos))
			            {
							if(this.openCloseObjects.TryGetValue("SeatBaseRotateRear", out _OpenCloseObject))
				                this._OpenCloseScript.ToggleState(_OpenCloseObject);
						}
						else if(recr_seat_updown2.Contains(this.mousePos))
			            {
							if(this.openCloseObjects.TryGetValue("SeatCntrUpDwn", out _OpenCloseObject))
				                this._OpenCloseScript.ToggleState(_OpenCloseObject);
						}
						else if(rect_seat_lumber_hor.Contains(this.mousePos))
			            {
							UnityEngine.Debug.Log("lumber hor");
							
							// Flip the shared flag: starting from false, a horizontal click turns
							// it on and a following vertical click turns it off again.
							if(this.bLumber == true)
							{
								this.bLumber = false;
							}
							else
							{
								this.bLumber = true;
							}
							
							// The direction string tells the variant script which lumbar movement
							// the click came from.
							this._VariantChangesScript.SetLumber(this.bLumber, "hor");
						}
						else if(rect_seat_lumber_vert.Contains(this.mousePos))
			            {
							UnityEngine.Debug.Log("lumber ver");
							
							if(this.bLumber == true)
							{
								this.bLumber = false;
							}
							else
							{
								this.bLumber = true;
							}
							
							this._VariantChangesScript.SetLumber(this.bLumber, "ver");
						}
						else if(rect_seat_preset1.Contains(this.mousePos))
			            {
							// These defaults are overwritten by each found object's state and only
							// feed the save branch.
							EOpenCloseState fbState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState roState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState udState = EOpenCloseState.eOpenCloseState_Close;
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlBckFrnt", out _OpenCloseObject))
							{
								fbState = _OpenCloseObject.State;
								
								// In save mode the current state is copied into the preset;
								// otherwise the control is toggled only when its state differs
								// from the stored one, so a preset recall moves only the controls
								// that disagree.
								if(this.bShouldSave)
									this.preset1.UpdatePresetFrontBack(fbState);
								else
								{
									if(this.preset1.GetFrontBack() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlRecline", out _OpenCloseObject))
							{
								roState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset1.UpdatePresetRoll(roState);
								else
								{
									if(this.preset1.GetRoll() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							// The rotate-rear object is stored in the UpDown2 slot and the up/down
							// object in the UpDown slot, and recall compares the same slots, so
							// the mapping stays consistent.
							if(this.openCloseObjects.TryGetValue("SeatBaseRotateRear", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset1.UpdatePresetUpDown2(udState);
								else
								{
									if(this.preset1.GetUpDown2() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrUpDwn", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								// Save mode is cleared only in this last lookup, so it ends after
								// a save only when the "SeatCntrUpDwn" object exists.
								if(this.bShouldSave)
								{
									this.preset1.UpdatePresetUpDown(udState);
									this.bShouldSave = false;
								}
								else
								{
									if(this.preset1.GetUpDown() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
						}
						else if(rect_seat_preset2.Contains(this.mousePos))
			            {
							// Same save-or-recall steps as preset 1, working on preset2.
							EOpenCloseState fbState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState roState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState udState = EOpenCloseState.eOpenCloseState_Close;
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlBckFrnt", out _OpenCloseObject))
							{
								fbState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset2.UpdatePresetFrontBack(fbState);
								else
								{
									if(this.preset2.GetFrontBack() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlRecline", out _OpenCloseObject))
							{
								roState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset2.UpdatePresetRoll(roState);
								else
								{
									if(this.preset2.GetRoll() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatBaseRotateRear", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset2.UpdatePresetUpDown2(udState);
								else
								{
									if(this.preset2.GetUpDown2() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrUpDwn", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
								{
									this.preset2.UpdatePresetUpDown(udState);
									this.bShouldSave = false;
								}
								else
								{
									if(this.preset2.GetUpDown() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
						}
						else if(rect_seat_preset3.Contains(this.mousePos))
			            {
							// Same save-or-recall steps as preset 1, working on preset3.
							EOpenCloseState fbState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState roState = EOpenCloseState.eOpenCloseState_Close;
							EOpenCloseState udState = EOpenCloseState.eOpenCloseState_Close;
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlBckFrnt", out _OpenCloseObject))
							{
								fbState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset3.UpdatePresetFrontBack(fbState);
								else
								{
									if(this.preset3.GetFrontBack() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrlRecline", out _OpenCloseObject))
							{
								roState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset3.UpdatePresetRoll(roState);
								else
								{
									if(this.preset3.GetRoll() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatBaseRotateRear", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
									this.preset3.UpdatePresetUpDown2(udState);
								else
								{
									if(this.preset3.GetUpDown2() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
							
							if(this.openCloseObjects.TryGetValue("SeatCntrUpDwn", out _OpenCloseObject))
							{
								udState = _OpenCloseObject.State;
								
								if(this.bShouldSave)
								{
									this.preset3.UpdatePresetUpDown(udState);
									this.bShouldSave = false;
								}
								else
								{
									if(this.preset3.GetUpDown() != _OpenCloseObject.State)
										this._OpenCloseScript.ToggleState(_OpenCloseObject);
								}
							}
						}
						else if(this.rect_seat_preset_save.Contains(this.mousePos))
						{
							// Arms save mode; the next click on preset 1, 2 or 3 stores into that
							// preset rather than recalling it.
							this.bShouldSave = true;
						}
					}
					else
					{
						// Simpler layout: three plain toggles with no lumbar or presets.
						if(rect_seat_frontback.Contains(this.mousePos))
			            {
			                if(this.openCloseObjects.TryGetValue("SeatCntrlBckFrnt", out _OpenCloseObject))
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			            else if(rect_seat_roll.Contains(this.mousePos))
			            {
							if(this.openCloseObjects.TryGetValue("SeatCntrlRecline", out _OpenCloseObject))
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
						else if(recr_seat_updown2.Contains(this.mousePos))
						{
							if(this.openCloseObjects.TryGetValue("SeatCntrUpDwn", out _OpenCloseObject))
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
						}
					}
					break;
					
				case EInteriorState.eInteriorState_Orvm:
					if(rect_orvm_base.Contains(this.mousePos))
			        {
						// A single button drives both mirrors: the right mirror is toggled first,
						// its resulting state sets bEnabled, and the left mirror is toggled only
						// if the right one was found.
						if(this.openCloseObjects.TryGetValue("SideMrrCntrlRight", out _OpenCloseObject))
			            {
						    this._OpenCloseScript.ToggleState(_OpenCloseObject);
							
							if(_OpenCloseObject.State == EOpenCloseState.eOpenCloseState_Close)
							{
								this.bEnabled = true;
							}
							else
							{
								this.bEnabled = false;
							}
							
							// Cleared before the second lookup so the variable no longer refers to
							// the right mirror.
							_OpenCloseObject = null;
							if(this.openCloseObjects.TryGetValue("SideMrrCntrlLeft", out _OpenCloseObject))
				            {
							    this._OpenCloseScript.ToggleState(_OpenCloseObject);
				            }
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_Steering:
					// Roll is tested before up/down, so a point inside both is treated as roll.
					if(rect_steering_roll.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("SteeringCntrlRotate", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
			        else if(rect_steering_updown.Contains(this.mousePos))
			        {
			            if(this.openCloseObjects.TryGetValue("SteeringCntrlTelscopy", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_Glove:
					if(rect_glove.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("GLoveBoxCntrl", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_RearArmRest:
					if(rect_armrest.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("handrestCntrlBack", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_JumboBox:
					if(rect_jumbobox.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("JumboboxCntrl", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_ReadingLamp:
					if(rect_readinglamp.Contains(this.mousePos))
			        {
						if(this.openCloseObjects.TryGetValue("ReadingLamp", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
			        }
					break;
				
				case EInteriorState.eInteriorState_SunRoof:
					if(this.rect_sunroof.Contains(this.mousePos))
			        {
						// This object name is used for the sunroof of every model.
						if(this.openCloseObjects.TryGetValue("SunRoof_Ambition", out _OpenCloseObject))
			            {
			                this._OpenCloseScript.ToggleState(_OpenCloseObject);
			            }
						
			        }
					
					break;
					
				case EInteriorState.eInteriorState_RearWindscreen:
					if(this.rect_rearwindscreen_base.Contains(this.mousePos))
					{
						if(this.openCloseObjects.TryGetValue("VisorNetCntrl", out _OpenCloseObject))
			            {
							this._OpenCloseScript.ToggleState(_OpenCloseObject);
							
							// The state is read back after toggling, using the same
							// Close-means-enabled rule as Initialize, so the knob drawn by OnGUI
							// follows the new state.
							if(_OpenCloseObject.State == EOpenCloseState.eOpenCloseState_Close)
							{
								this.bEnabled = true;
							}
							else
							{
								this.bEnabled = false;
							}
			            }
					}
					break;
			}
		}
	}
	
	/// <summary>
	/// Runs for every GUI event, possibly several times a frame; it redraws the active panel and,
	/// on a left press inside it, sets AppModel.bGUI_Clicked, which this class never resets.
	/// </summary>
	void OnGUI()
	{
		Vector2 clickPos = Vector2.zero;
		// clickPos is zero unless this GUI event is a left mouse-down. A Rect that contains (0,0)
		// would also match on every other event.
		if (Event.current.button == 0 && Event.current.type == EventType.MouseDown)
		    clickPos = Event.current.mousePosition;
		
		EInteriorState state = (EInteriorState)this.activeBtn;
		
		// Interior skin is the default; the window and side-mirror cases replace it with their own
		// skin for this pass.
		GUI.skin = this.interiorSkin;
		
		switch(state)
		{
			case EInteriorState.eInteriorState_Free:
			    break;
			case EInteriorState.eInteriorState_Window:
				GUI.skin = this.windowSkin;
				GUI.DrawTexture(this.rect_window_mainboard, this.window_mainboard);
		        GUI.DrawTexture(this.rect_window_frontleft, this.window_switch);
				GUI.DrawTexture(this.rect_window_frontright, this.window_switch);
				GUI.DrawTexture(this.rect_window_rearleft, this.window_switch);
				GUI.DrawTexture(this.rect_window_rearright, this.window_switch);
				
				// The board rect is tested along with the switches, so any press on the board
				// counts as a GUI click, not only presses on a switch.
				if(this.rect_window_mainboard.Contains(clickPos) ||this.rect_window_frontleft.Contains(clickPos) || this.rect_window_frontright.Contains(clickPos) || this.rect_window_rearleft.Contains(clickPos) || this.rect_window_rearright.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				
			    
			    
				break;
			case EInteriorState.eInteriorState_Seat:
				// The preset labels are drawn for both seat layouts, at whatever positions the
				// preset rects currently hold.
				GUI.DrawTexture(this.rect_seat_base, this.seat_base);
				GUI.Label(this.rect_seat_preset1, "1", this.seatPresetStyle);
				GUI.Label(this.rect_seat_preset2, "2", this.seatPresetStyle);
				GUI.Label(this.rect_seat_preset3, "3", this.seatPresetStyle);
				GUI.Label(this.rect_seat_preset_save, "Set", this.seatPresetStyle);
				
				// The seat base rect covers the whole seat texture, so this test catches presses
				// on the preset and lumbar areas as well.
				if(this.rect_seat_roll.Contains(clickPos) ||this.rect_seat_frontback.Contains(clickPos) || this.rect_seat_updown.Contains(clickPos) ||this.rect_seat_base.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
				
			case EInteriorState.eInteriorState_Orvm:
				GUI.skin = this.sideMirrorSkin;
				GUI.DrawTexture(this.rect_orvm_base, this.orvm_tex);
				if(this.rect_orvm_base.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
					
					
				break;
			
			case EInteriorState.eInteriorState_Steering:
				//Draw horizontal moment steering button
                GUI.DrawTexture(this.rect_steering_updown, this.common_horizontal_movement);
				// The roll button is drawn with the vertical-movement texture, the up/down button
				// above with the horizontal one.
				GUI.DrawTexture(this.rect_steering_roll, this.common_vertical_movement);
				if(this.rect_steering_updown.Contains(clickPos) || this.rect_steering_roll.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_Glove:
			    GUI.DrawTexture(this.rect_glove, this.glove);
				if(this.rect_glove.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_RearArmRest:
				// Armrest and jumbo box draw the same rotation texture at the same default
				// position.
				GUI.DrawTexture(this.rect_armrest, this.common_rotation);
				if(this.rect_armrest.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_JumboBox:
			    GUI.DrawTexture(this.rect_jumbobox, this.common_rotation);
				if(this.rect_jumbobox.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_ReadingLamp:
			    GUI.DrawTexture(this.rect_readinglamp, this.reading_lamp);
				if(this.rect_readinglamp.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_SunRoof:
			    GUI.DrawTexture(this.rect_sunroof, this.sunroof);
				if(this.rect_sunroof.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
			
			case EInteriorState.eInteriorState_RearWindscreen:
				GUI.DrawTexture(this.rect_rearwindscreen_base, this.on_off_base);
				// bEnabled picks the knob side: true draws it on the left ("on") area, false on
				// the right ("off") area.
				if(this.bEnabled)
					GUI.DrawTexture(this.rect_rearwindscreen_on, this.on_off_button);
				else
					GUI.DrawTexture(this.rect_rearwindscreen_off, this.on_off_button);
				
				if(this.rect_rearwindscreen_base.Contains(clickPos))
			    {
					UnityEngine.Debug.Log("");
					AppModel.bGUI_Clicked = true;
			    }
				break;
		}
		
	}
}
