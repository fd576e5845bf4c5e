/*
 * Builds and runs the bottom navigation bar of a car configurator with Unity's immediate-mode GUI:
 * a toolbar of tabs derived from AppModel, a panel under it showing a horizontally scrolled strip
 * of GUI_Btn components, and a box for an enlarged image. OnGUI's toolbar writes iNavBtnIdx, and
 * Update notices when it differs from iCurrentTab, destroys the old buttons on pBaseBtnObj and
 * creates the new tab's buttons in currentBtns. Only a window of at most six buttons is ticked,
 * drawn and laid out. The callbacks handed to each button keep selection flags in step and forward
 * real changes to MainScript, while tabs request exterior or interior view through iViewId, which
 * Update pushes into AppModel. Start must run before the first Update, since it loads skins,
 * computes every rectangle and creates pBaseBtnObj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using model;

public class Main_UI : MonoBehaviour
{
    /// <summary>
    /// Added to the left and right overflow of PanelSkin's buttons, and once to the width of both
    /// toolbar rectangles, so the toolbar's area covers the slightly wider buttons.
    /// </summary>
    private const int OVERFLOW_FOR_NAV_BUTTONS = 2; //for scalling
    /// <summary>
    /// Size of the visible window into currentBtns: only indices from iCurrentScrollIndex up to
    /// five past it are ticked, drawn and repositioned, and the scroll arrows appear only when a
    /// tab has more buttons than this.
    /// </summary>
    private const int MAX_ITEMS_PER_SCROLL = 6;
    private readonly string[] sViewString = {"Exterior", "Interior"};

    /// <summary>
    /// Immutable entry for one interior tab button. AvailabilityVariant empty shows it for every
    /// model, "Ambition" hides it for model "Active", and "Elegance" hides it for "Active" and
    /// "Ambition"; the filtering happens in Update.
    /// </summary>
    private struct FeatureButton
    {
        private readonly string sDisplayName;
        private readonly string sRefObjName;
        private readonly string sImage;
        private readonly string sAvailabilityVariant;
        private readonly string sCamHolderName;

        public FeatureButton(string displayStr, string objRef, string imagesrc, string camHolderName, string variantName)
        {
            sDisplayName = displayStr;
            sImage = imagesrc;
            sRefObjName = objRef;
            sAvailabilityVariant = variantName;
            sCamHolderName = camHolderName;
        }

        public string DisplayName { get { return sDisplayName; } }
        public string Image { get { return sImage; } }
        public string RefObjectName { get { return sRefObjName; } }
        public string CamHolderName { get { return sCamHolderName; } }
        public string AvailabilityVariant { get { return sAvailabilityVariant; } }
    }

    /// <summary>
    /// Immutable entry for one exterior tab button. RefObjectName is the key looked up in the
    /// open/close object dictionary, and the two rotations and field of view go to the exterior
    /// camera when the entry becomes selected.
    /// </summary>
    private struct ExteriorFeatureButton 
    {
        private readonly string sDisplayName;
        private readonly string sRefObjName;
        private readonly string sImage;
        private readonly string sAvailabilityVariant;
        private readonly Vector3 vCarRot;
        private readonly Vector3 vCamRot;
        private readonly float fCamFOV;

        public ExteriorFeatureButton(string displayStr, string objRef, string imagesrc, string variantName, Vector3 CarRotation, Vector3 CameraRotation, float CameraFOV)
        {
            sDisplayName = displayStr;
            sImage = imagesrc;
            sRefObjName = objRef;
            sAvailabilityVariant = variantName;
            vCamRot = CameraRotation; vCarRot = CarRotation; fCamFOV = CameraFOV;
        }

        public string DisplayName { get { return sDisplayName; } }
        public string Image { get { return sImage; } }
        public string RefObjectName { get { return sRefObjName; } }
        public Vector3 CarRotation { get { return vCarRot; } }
        public Vector3 CameraRotation { get { return vCamRot; } }
        public float CameraFov { get { return fCamFOV; } }
        public string AvailabilityVariant { get { return sAvailabilityVariant; } }
    }

    #region Private Member Varaibles
    /// <summary>
    /// Tab index chosen through GUI.Toolbar in OnGUI, or -1 when the panel is closed. Update
    /// compares it with iCurrentTab to decide when to rebuild the buttons.
    /// </summary>
    private int iNavBtnIdx = -1;
    /// <summary>
    /// First visible index in currentBtns. Reset to 0 on every tab change and moved one step at a
    /// time by OnNextClicked and OnPrevClicked.
    /// </summary>
    private int iCurrentScrollIndex = 0;
    /// <summary>
    /// Requested view. Tabs write it and Update copies it into AppModel.eView, so a change made
    /// while building a tab takes effect on the following frame.
    /// </summary>
    private int iViewId = 0; // 0-Exterior, 1-Interior
	
	private string _data = string.Empty;
    private float fHeightOfPanel;
    private float fWidthOfPanel;
    /// <summary>
    /// Array copy of aNavBtns for GUI.Toolbar; both share indices, so iNavBtnIdx and iCurrentTab
    /// index aNavBtns in the switch statements.
    /// </summary>
    private string[] sNavBtns;
    private List<string> aNavBtns;
    private float fMaxWidthBtn;
    private float fNavBtnHeight;
    /// <summary>
    /// Open places the toolbar just above the panel, Close places it on the bottom edge of the
    /// screen; both have the same size.
    /// </summary>
    private Rect rNavBtnRectOpen;
    private Rect rNavBtnRectClose;
    private float fWidthOfCloseBtn;
    private float fHeightOfCloseBtn;
    private float fWidthOfScrollBtn;
    private float fHeightOfScrollBtn;

    /// <summary>
    /// Index into aInteriorList of the chosen interior camera, cast directly to EInteriorState.
    /// Reset to 0 when the Interior tab has to switch the view.
    /// </summary>
    private int iInteriorBtnsIdx = 0;
    /// <summary>
    /// Added to this GameObject when the interior view is entered and destroyed when it is left, so
    /// it is non-null only while AppModel.eView is interior.
    /// </summary>
    private GUI_InteriorCameraBtn interiorUI;

    private Texture FB_Icon;
    private Rect rFbIcon;
    public Texture texCloseBtn;
    /// <summary>
    /// Button count taken only when a tab is rebuilt; it gates both drawing and clicking of the
    /// scroll arrows, so removals in the summary leave it unchanged until the next rebuild.
    /// </summary>
    private int iNumCurrentButtons;

    private GUISkin NavBtnSkin;
    private GUISkin BGSkin;
    private GUISkin PanelSkin;
    private GUISkin  HeaderSkin;
    private GUISkin  ScrollNextSkin;
    private GUISkin  ScrollPrevSkin;

    private Rect rPrevButton;
    private Rect rNextButton;

    private Rect rPanelRect;
    private Rect rHeaderRect;
    private Rect rViewBtnRect;
    private Rect rZoomRect;
    private Rect rCloseBtnRect;
    private Rect rPriceRect;

    /// <summary>
    /// Exterior camera controller; OnExteriorClicked calls its SetCameraPosition when an exterior
    /// button turns selected.
    /// </summary>
    private CarRotation_New _ExtCamScript = null;

    //Reference to _MainScript
    public MainScript _MainScript = null;

    /// <summary>
    /// Holder for every tab button, which are added as components on this one object and destroyed
    /// on each tab change. Created in Start and parented to this object's parent.
    /// </summary>
    private GameObject pBaseBtnObj;
    /// <summary>
    /// Toggled by the "Indicatr" exterior entry and forced back to false on every tab change.
    /// </summary>
    private bool bParkingLightOn = false;

    //Members to_do stuff when display zoomed in image
    private bool bDisplayZoomedImg = false;
    private Texture texZoomImg;

    /// <summary>
    /// The position of each entry is the Index its button carries, which OnExteriorClicked uses to
    /// fetch the camera pose; filtered entries keep their position as Index even though the strip
    /// closes the gap.
    /// </summary>
    private readonly IList<ExteriorFeatureButton> aExteriorList = new List<ExteriorFeatureButton> 
    {
        new ExteriorFeatureButton("Front Headlamps", "HeadLight_L", string.Empty, string.Empty, new Vector3(0, 20, 0), new Vector3(350, 0, 0), 40),
        new ExteriorFeatureButton("Fog Lamps", "FOG_Light_L", string.Empty, string.Empty, new Vector3(0, 20, 0), new Vector3(345, 0, 0), 40),
        new ExteriorFeatureButton("Left Front Door", "FrontLeftDoorCntrl", string.Empty, string.Empty, new Vector3(0, 25, 0), new Vector3(358, 0, 0), 49),
        new ExteriorFeatureButton("Left Rear Door", "BackDoorL", string.Empty, string.Empty, new Vector3(0, 25, 0), new Vector3(358, 0, 0), 49),
        new ExteriorFeatureButton("Right Front Door", "FrontRightDoorCntrl", string.Empty, string.Empty, new Vector3(0, 335, 0), new Vector3(358, 0, 0), 49),
        new ExteriorFeatureButton("Right Rear Door", "BackDoorR", string.Empty, string.Empty, new Vector3(0, 335, 0), new Vector3(358, 0, 0), 49),
        new ExteriorFeatureButton("Boot", "BootCntrl", string.Empty, string.Empty, new Vector3(0, 167, 0), new Vector3(0,0,0), 43),
        new ExteriorFeatureButton("Parking / Warning Lights", "Indicatr", string.Empty, string.Empty, new Vector3(0, 167, 0), new Vector3(0,0,0), 43),
		new ExteriorFeatureButton("Head Lamp Washers", "HeadLampWasher_L", string.Empty, "Elegance", new Vector3(0, 15, 0), new Vector3(347, 0, 0), 19)
    };

    /// <summary>
    /// Each entry's position is cast to EInteriorState, so reordering entries changes which
    /// interior state each button selects.
    /// </summary>
    private readonly IList<FeatureButton> aInteriorList = new List<FeatureButton>
    {
        new FeatureButton("Free Cam", string.Empty, string.Empty, "Interior_FreeCamHolder", string.Empty),
        new FeatureButton("Electric Window", string.Empty, string.Empty, "Interior_WindowCamHolder", string.Empty),
        new FeatureButton("Seat", string.Empty, string.Empty, "Interior_SeatCamHolder", string.Empty),
        new FeatureButton("ORVM", string.Empty, string.Empty, "Interior_ORVMCamHolder", "Ambition"),
        new FeatureButton("Steering Wheel", string.Empty, string.Empty, "Interior_SteeringCamHolder", string.Empty),
        new FeatureButton("Glove Box", string.Empty, string.Empty, "Interior_GloveBoxCamHolder", string.Empty),
        new FeatureButton("Rear Arm Rest", string.Empty, string.Empty, "Interior_RearAcCamHolder", string.Empty),
        new FeatureButton("Jumbo Box", string.Empty, string.Empty, "Interior_JumboBoxCamHolder", string.Empty),
        new FeatureButton("Reading Lamp", string.Empty, string.Empty, "Interior_ReadingLampCamHolder", string.Empty),
		new FeatureButton("Sunroof", string.Empty, string.Empty, "Interior_SunroofCamHolder", "Elegance"),
		new FeatureButton("Retractable Sunscreen", string.Empty, string.Empty, "Interior_RearWindscreenCamHolder", "Elegance")
    };
    #endregion

    /// <summary>
    /// Tab for which currentBtns was last built, or -1. Starting at -1, matching iNavBtnIdx, means
    /// no buttons are built until a tab is chosen.
    /// </summary>
    private int iCurrentTab = -1;
    /// <summary>
    /// Buttons of the current tab in creation order. Scrolling and summary removal both index it by
    /// position.
    /// </summary>
    private List<GUI_Btn> currentBtns = new List<GUI_Btn>();

    #region MonoBehaviour Methods
	
	/// <summary>
	/// GameObject.Find returns null for a missing object, so a scene without "BaseObject" or
	/// "ExteriorCamera" fails at these first two lines.
	/// </summary>
	void Start ()
    {       
		this._MainScript = (GameObject.Find("BaseObject").GetComponent(typeof(MainScript)) as MainScript);
        this._ExtCamScript = (GameObject.Find("ExteriorCamera").GetComponent(typeof(CarRotation_New)) as CarRotation_New);
        this.InitializeSkins();
        // Every rectangle is sized once from the screen size here. On 1920x1080 the zoom box is
        // 384x216 at (576, 324), so its bottom-right corner sits exactly at the screen centre.
        rHeaderRect = new Rect(0, 0, Screen.width, 0.04f * Screen.height);
        rViewBtnRect = new Rect(0.01f * Screen.width, 0.1f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height);
        rZoomRect = new Rect(Screen.width / 2 - Screen.width * 0.2f, Screen.height / 2 - 0.2f * Screen.height, Screen.width * 0.2f, 0.2f * Screen.height);
        rPriceRect = new Rect(Screen.width - 0.12f * Screen.width, 0.08f * Screen.height, 0.11f * Screen.width, 0.04f * Screen.height);

        // Needs AppModel's variant data loaded already, because the tab list and its layout are
        // built once from it here.
        this.UpdateNavButtons();
        
        // Update reads pBaseBtnObj on the first tab change, so it must exist before any tab can be
        // chosen.
        pBaseBtnObj = new GameObject("BaseBtns");
        pBaseBtnObj.transform.parent = transform.parent;
	}

    /// <summary>
    /// Loads GUI skins and textures from Resources by name. PanelSkin is dereferenced directly to
    /// set its overflow, so that asset must exist.
    /// </summary>
    private void InitializeSkins()
    {
        this.NavBtnSkin       = (Resources.Load("VW_Skin") as GUISkin);
        this.BGSkin           = (Resources.Load("GUI_BgSkin") as GUISkin);
        this.PanelSkin = (Resources.Load("PanelSkin") as GUISkin);
        this.PanelSkin.button.overflow.right = OVERFLOW_FOR_NAV_BUTTONS;
        this.PanelSkin.button.overflow.left = OVERFLOW_FOR_NAV_BUTTONS;
        this.HeaderSkin = (Resources.Load("HeaderSkin") as GUISkin);
        this.FB_Icon = (Resources.Load("facebook_icon") as Texture);

        this.ScrollNextSkin = (Resources.Load("NextBtnScollBar") as GUISkin);
        this.ScrollPrevSkin = (Resources.Load("PrevBtnScollBar") as GUISkin);
        this.texCloseBtn = (Resources.Load("Cross") as Texture);
    }

    /// <summary>
    /// A tab is listed only when it offers more than one choice; SUMMARY is always last. With one
    /// variant, three colours, one alloy and four accessories the tabs are COLOURS, ACCESSORIES,
    /// EXTERIOR, INTERIOR, SUMMARY, and on a 1920-wide screen the toolbar is 5 * 230.4 + 2 = 1154
    /// pixels wide.
    /// </summary>
    private void UpdateNavButtons()
    {
        aNavBtns = new List<string>();
        if (AppModel.aVariants.Count > 1)
        {
            aNavBtns.Add("VARIANTS");
        }

        if (AppModel.pCurrentVariant.GetSupportedColors().Count > 1)
        {
            aNavBtns.Add("COLOURS");
        }

        if (AppModel.pCurrentVariant.GetSupportedAlloys().Count > 1)
        {
            aNavBtns.Add("ALLOYS");
        }

        if (AppModel.pCurrentVariant.GetSupportedAccessories().Count > 1)
        {
            aNavBtns.Add("ACCESSORIES");
        }
		
        // Both feature lists are fixed at nine and eleven entries, so these two tabs are always
        // present.
        if (aExteriorList.Count > 1)
        {
            aNavBtns.Add("EXTERIOR");
        }

        if (aInteriorList.Count > 1)
        {
            aNavBtns.Add("INTERIOR");
        }

        aNavBtns.Add("SUMMARY");

        sNavBtns = new string[aNavBtns.Count];
        for (int i = 0; i < aNavBtns.Count; i++)
        {
            sNavBtns[i] = aNavBtns[i];
        }

        fMaxWidthBtn = 0.12f * Screen.width;
        fNavBtnHeight = Screen.height * 0.039f;
        
        fHeightOfPanel = Screen.height * 0.167f;
        fWidthOfPanel = Screen.width;
        fWidthOfCloseBtn = 0.017f * Screen.width;
        fHeightOfCloseBtn = fWidthOfCloseBtn;
        fWidthOfScrollBtn = 0.0097f * Screen.width;
        fHeightOfScrollBtn = 0.015f * Screen.height;
        // On 1920x1080 the panel is 180.36 high and the toolbar 42.12, so the open toolbar starts
        // at y 857.52 and the closed one at 1037.88.
        rNavBtnRectOpen = new Rect(0, Screen.height - fHeightOfPanel - fNavBtnHeight,
                                   fMaxWidthBtn * aNavBtns.Count + OVERFLOW_FOR_NAV_BUTTONS, fNavBtnHeight);
        
        rNavBtnRectClose = new Rect(0, Screen.height - fNavBtnHeight,
                                   fMaxWidthBtn * aNavBtns.Count + OVERFLOW_FOR_NAV_BUTTONS, fNavBtnHeight);
        rPanelRect = new Rect(0, Screen.height - fHeightOfPanel,
                              fWidthOfPanel, fHeightOfPanel);
        // Square close button in the panel's top-right corner, 32.64 pixels wide on a 1920-wide
        // screen.
        rCloseBtnRect = new Rect(rPanelRect.x + rPanelRect.width - fWidthOfCloseBtn, rPanelRect.y,
                              fWidthOfCloseBtn, fHeightOfCloseBtn);
        // Both arrows are inset 2 pixels from the panel's sides and end at its vertical middle:
        // with the panel at y 899.64 on 1080 lines, they start at 899.64 + 90.18 - 16.2 = 973.62.
        rPrevButton = new Rect(rPanelRect.x + 2, rPanelRect.y + rPanelRect.height / 2 - fHeightOfScrollBtn, fWidthOfScrollBtn, fHeightOfScrollBtn);
        rNextButton = new Rect(rPanelRect.x + rPanelRect.width - fWidthOfScrollBtn - 2, rPanelRect.y + rPanelRect.height / 2 - fHeightOfScrollBtn, fWidthOfScrollBtn, fHeightOfScrollBtn);
    }
    
    private float GetChangedValue(float val)
    {
        return 0.0f;
    }

	// Update is called once per frame
	void Update ()
    {
        // The N and P keys scroll like the arrows but skip the iNumCurrentButtons check; the bound
        // in OnNextClicked still keeps the window from passing the last button.
        if (Input.GetKeyDown(KeyCode.N))
        {
            this.OnNextClicked();
        }
        if (Input.GetKeyDown(KeyCode.P))
        {
            this.OnPrevClicked();
        }

        // Pushes a view request into AppModel. The interior state is written before the camera
        // component is created so Initialize receives the current camera index, and ToggleView
        // runs only after AppModel holds the new view.
        if ((int)AppModel.eView != iViewId)
        {
            AppModel.eView = (ECurrentView)iViewId;
            AppModel.eInteriorState = (EInteriorState)iInteriorBtnsIdx;
            if (AppModel.eView == ECurrentView.eCurrentView_Interior)
            {
                if (interiorUI == null)
                {
                    // Created only once per entry into the interior view; OnInteriorClicked
                    // re-initialises this same instance for later camera changes.
                    interiorUI = (GUI_InteriorCameraBtn)gameObject.AddComponent(typeof(GUI_InteriorCameraBtn));
                    interiorUI.Initialize((int)AppModel.eInteriorState);
                }
            }
            else
            {
                if(interiorUI != null)
                {
                    Destroy(interiorUI);
                    interiorUI = null;
                }
            }
            this._MainScript.ToggleView();
        }

        // Rebuild on tab change: parking lights go off, the scroll window returns to the start and
        // open/close callbacks are dropped before the EXTERIOR case registers its own.
        if (iCurrentTab != iNavBtnIdx)
        {
            bParkingLightOn = false;
            this._MainScript.GetVariantChangeScript().SetParkingIndicators(bParkingLightOn);

            iCurrentTab = iNavBtnIdx;
            iCurrentScrollIndex = 0;
            currentBtns.Clear();
            this._MainScript.GetOpenCloseScriptRef().DeRegisterCallbacks();

            // GetComponentsInChildren also returns components on pBaseBtnObj itself. Unity's
            // Destroy is deferred to the end of the frame, so for the rest of this frame
            // currentBtns, not the component list, is what holds the new buttons.
            GUI_Btn[] btnsInside = pBaseBtnObj.GetComponentsInChildren<GUI_Btn>();
            foreach (GUI_Btn btn in btnsInside)
                Destroy(btn);

            // Closing the panel stops after the teardown, leaving currentBtns empty so nothing is
            // ticked or drawn.
            if (iCurrentTab == -1)
                return;
            
            float startx; Rect btnRect; int count, i;
            // Each case chooses its layout and may write iViewId; Update's view block has already
            // run this frame, so the switch of view follows on the next frame.
            switch (aNavBtns[iCurrentTab])
            { 
                case "VARIANTS":
                    startx = rPanelRect.x + 0.0341f * Screen.width;
                    if (AppModel.eView != ECurrentView.eCurrentView_Exterior)
                    {
                        iViewId = 0;
                    }

                    List<components.Variant> varList = AppModel.aVariants;
                    count = varList.Count;
                    
                    for (i = 0; i < count; i++)
                    {
                        bool selected = false;
                        btnRect = new Rect();
                        // Buttons are placed 0.155 of the screen width apart from a 0.0341 inset:
                        // on 1920 pixels the step is 297.6 and button 2 starts at 65.47 + 595.2 =
                        // 660.67.
                        btnRect.x = startx + i * Screen.width * 0.155f;
                        btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                        btnRect.width = Screen.width * 0.155f;
                        btnRect.height = Screen.height * 0.065f;
                        GUI_VariantBtn tempBtn = (GUI_VariantBtn)pBaseBtnObj.AddComponent(typeof(GUI_VariantBtn));
                        // A variant is identified by joining Model, Engine and Transmission;
                        // OnVariantClicked compares variants the same way.
                        if ((AppModel.pCurrentVariant.Model + AppModel.pCurrentVariant.Engine + AppModel.pCurrentVariant.Transmission) == (varList[i].Model + varList[i].Engine + varList[i].Transmission))
                            selected = true;
                        // The label has the model on its first line and engine, fuel and
                        // transmission in brackets on the second.
                        tempBtn.Initialize(this.OnVariantClicked, i, btnRect, this, AppModel.sBaseURL + varList[i].Image, varList[i].Model + "\n" + varList[i].Engine + " " + varList[i].Fuel + " (" + varList[i].Transmission + ")",  varList[i].Price, selected);
                        currentBtns.Add(tempBtn);
                    }                        
                    break;

                case "COLOURS":
                    if (AppModel.eView != ECurrentView.eCurrentView_Exterior)
                    {
                        iViewId = 0;
                    }
                    startx = rPanelRect.x + 0.0341f * Screen.width;

                    List<components.VariantColor> colorList = AppModel.pCurrentVariant.GetSupportedColors();
                    count = colorList.Count;
                    for (i = 0; i < count; i++)
                    {
                        bool selected = false;
                        btnRect = new Rect();
                        // Colour buttons step by 0.16 of the width but are only 0.107 wide,
                        // leaving a gap of 0.053 of the width between them.
                        btnRect.x = startx + i * Screen.width * 0.16f;
                        btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                        btnRect.width = Screen.width * 0.107f;
                        btnRect.height = Screen.height * 0.065f;
                        GUI_ColorBtn tempBtn = (GUI_ColorBtn)pBaseBtnObj.AddComponent(typeof(GUI_ColorBtn));
                        if (AppModel.pCurrentVariant.CurrentColor.Name == colorList[i].Name)
                            selected = true;
                        tempBtn.Initialize(this.OnColorClicked, i, btnRect, this, AppModel.sBaseURL + colorList[i].Image, colorList[i].Name, colorList[i].Price, selected);
                        currentBtns.Add(tempBtn);
                    }
                    break;

                case "ACCESSORIES":
                    // Accessory buttons use fixed pixel sizes: 10 pixels in, 130 apart, 92x59, 50
                    // below the panel's top, independent of the screen size.
                    startx = rPanelRect.x + 10;
                    List<components.VariantAccessory> accList = AppModel.pCurrentVariant.GetSupportedAccessories();                       
                    count = accList.Count;
                    for (i = 0; i < count; i++)
                    {
                        bool selected = false;
                        btnRect = new Rect();
                        btnRect.x = startx + i * 130;
                        btnRect.y = rPanelRect.y + 50;
                        btnRect.width = 92;
                        btnRect.height = 59;
                        GUI_AccessoryBtn tempBtn = (GUI_AccessoryBtn)pBaseBtnObj.AddComponent(typeof(GUI_AccessoryBtn));
                        // The initial selection mirrors each accessory's Equipped flag.
                        if (accList[i].Equipped)
                        {
                            selected = true;
                        }
                        tempBtn.Initialize(this.OnAccessoryClicked, i, btnRect, this, AppModel.sBaseURL + accList[i].Image, accList[i].Name, accList[i].Price, selected, this.ZoomImage);
                        currentBtns.Add(tempBtn);
                    }
                    break;

                case "EXTERIOR":
                    startx = rPanelRect.x + 0.0341f * Screen.width;
                    if (AppModel.eView != ECurrentView.eCurrentView_Exterior)
                    {
                        iViewId = 0;
                    }
                    count = aExteriorList.Count;

                    utils.OpenClose.OpenCloseScript ocs = this._MainScript.GetOpenCloseScriptRef();
                    ocs.RegisterUICallbackForExterior(this.OnExteriorClicked);
                    Dictionary<string, utils.OpenClose.OpenCloseObject> objectRef = ocs.GetOpenCloseObjects();
                    // iOff counts the buttons actually placed, so skipped entries leave no gap in
                    // the strip, while i stays the button's Index into aExteriorList. For model
                    // "Ambition" the "Elegance" washer entry is skipped and eight buttons remain.
                    int iOff = 0;
                    for (i = 0; i < count; i++)
                    {
                        // Same availability rule as for the interior list: "Ambition" entries are
                        // hidden only for "Active", "Elegance" entries for "Active" and
                        // "Ambition".
                        if (aExteriorList[i].AvailabilityVariant == "Ambition")
                        {
                            if (AppModel.pCurrentVariant.Model == "Active")
                            {
                                continue;
                            }
                        }
                        else if (aExteriorList[i].AvailabilityVariant == "Elegance")
                        {
							if (AppModel.pCurrentVariant.Model == "Active" || AppModel.pCurrentVariant.Model == "Ambition")
                            {
                                continue;
                            }
                        }

                        bool selected = false;
                        btnRect = new Rect();
                        btnRect.x = startx + iOff * Screen.width * 0.155f;
                        btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                        btnRect.width = Screen.width * 0.155f;
                        btnRect.height = Screen.height * 0.065f;
                        utils.OpenClose.OpenCloseObject objRef = null;
                        // TryGetValue leaves objRef null when the name is not registered; such a
                        // button starts unselected and is given a null object.
                        objectRef.TryGetValue(aExteriorList[i].RefObjectName, out objRef);

                        if (objRef != null && objRef.State == utils.OpenClose.EOpenCloseState.eOpenCloseState_Open)
                        {
                            selected = true;
                        }
                        GUI_ExteriorBtn tempBtn = (GUI_ExteriorBtn)pBaseBtnObj.AddComponent(typeof(GUI_ExteriorBtn));
                        // The first, index-only handler is null; clicks reach OnExteriorClicked
                        // together with the open/close object.
                        tempBtn.Initialize(null, i, btnRect, this, aExteriorList[i].Image, aExteriorList[i].DisplayName, 0f, selected, objRef, this.OnExteriorClicked);
                        currentBtns.Add(tempBtn);
                        iOff++;
                    }
                    break;

                case "INTERIOR":
                    startx = rPanelRect.x + 0.0341f * Screen.width;
                    // Switching to the interior view from this tab always starts on entry 0 ("Free
                    // Cam"); if the view is already interior the last camera index is kept.
                    if (AppModel.eView != ECurrentView.eCurrentView_Interior)
                    {
                        iViewId = 1;
                        iInteriorBtnsIdx = 0;
                    }

                    count = aInteriorList.Count;
                    iOff = 0;
                    for (i = 0; i < count; i++)
                    {
                        // For model "Active" the ORVM, Sunroof and Retractable Sunscreen entries
                        // are skipped, leaving eight buttons, while Seat still carries Index 2.
                        if (aInteriorList[i].AvailabilityVariant == "Ambition")
                        {
                            if (AppModel.pCurrentVariant.Model == "Active")
                            {
                                continue;
                            }
                        }
                        else if (aInteriorList[i].AvailabilityVariant == "Elegance")
                        {
                            if (AppModel.pCurrentVariant.Model == "Active" || AppModel.pCurrentVariant.Model == "Ambition")
                            {
                                continue;
                            }
                        }

                        bool selected = false;
                        btnRect = new Rect();
                        btnRect.x = startx + iOff * Screen.width * 0.155f;
                        btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                        btnRect.width = Screen.width * 0.155f;
                        btnRect.height = Screen.height * 0.065f;
                        // Selection compares the list position i with iInteriorBtnsIdx, not the
                        // slot iOff.
                        if (i == iInteriorBtnsIdx)
                        {
                            selected = true;
                        }

                        GUI_InteriorBtn tempBtn = (GUI_InteriorBtn)pBaseBtnObj.AddComponent(typeof(GUI_InteriorBtn));
                        tempBtn.Initialize(this.OnInteriorClicked, i, btnRect, this, aInteriorList[i].Image, aInteriorList[i].DisplayName, 0f, selected);
                        currentBtns.Add(tempBtn);
                        iOff++;
                    }
                    break;

                // Alloys reuse the colour button type and layout; OnAlloyClicked looks buttons up
                // by that same type.
                case "ALLOYS":
                    if (AppModel.eView != ECurrentView.eCurrentView_Exterior)
                    {
                        iViewId = 0;
                    }
                    startx = rPanelRect.x + 0.0341f * Screen.width;

                    List<components.VariantAlloy> alloyList = AppModel.pCurrentVariant.GetSupportedAlloys();
                    count = alloyList.Count;
                    for (i = 0; i < count; i++)
                    {
                        bool selected = false;
                        btnRect = new Rect();
                        btnRect.x = startx + i * Screen.width * 0.16f;
                        btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                        btnRect.width = Screen.width * 0.107f;
                        btnRect.height = Screen.height * 0.065f;
                        GUI_ColorBtn tempBtn = (GUI_ColorBtn)pBaseBtnObj.AddComponent(typeof(GUI_ColorBtn));
                        if (AppModel.pCurrentVariant.CurrentAlloy.Name == alloyList[i].Name)
                            selected = true;
                        tempBtn.Initialize(this.OnAlloyClicked, i, btnRect, this, AppModel.sBaseURL + alloyList[i].Image, alloyList[i].Name, alloyList[i].Price, selected);
                        currentBtns.Add(tempBtn);
                    }
                    break;

                case "SUMMARY":
                    startx = rPanelRect.x + 10;
                    int slotOffset = 0;
                    bool bdisplayRemButton = true;
                    // The colour appears in the summary only when it costs extra. When it does, it
                    // takes slot 0 and the accessories shift right by slotOffset.
                    if (AppModel.pCurrentVariant.CurrentColor.Price > 0)
                    {
                        // The colour button is placed 30 pixels below the panel's top while
                        // accessory buttons below use 50.
                        GUI_SummaryBtn sColorbtn = (GUI_SummaryBtn)pBaseBtnObj.AddComponent(typeof(GUI_SummaryBtn));
                        btnRect = new Rect();
                        btnRect.x = startx + slotOffset * 130;
                        btnRect.y = rPanelRect.y + 30;
                        btnRect.width = 92;
                        btnRect.height = 59;
                        sColorbtn.Initialize(null, slotOffset, btnRect, this, AppModel.sBaseURL +
                            AppModel.pCurrentVariant.CurrentColor.Image,
                            AppModel.pCurrentVariant.CurrentColor.Name,
                            AppModel.pCurrentVariant.CurrentColor.Price, bdisplayRemButton, this.ZoomImage, "Color", new OnObjectRemovedFromSummary(OnSummaryRemoved));
                        currentBtns.Add(sColorbtn);

                        slotOffset++;
                    }

                    // Only equipped accessories are listed. Each summary button's index is i +
                    // slotOffset, equal to its position in currentBtns: with a priced colour and
                    // two equipped accessories the indices are 0, 1 and 2, which OnSummaryRemoved
                    // relies on.
                    accList = AppModel.pCurrentVariant.GetSupportedAccessories();
                    count = accList.Count;
                    List<components.VariantAccessory> supportedAccessories = new List<components.VariantAccessory>();
                    for (i = 0; i < count; i++)
                    {
                        if (accList[i].Equipped)
                        {
                            supportedAccessories.Add(accList[i]);
                        }
                    }
                    count = supportedAccessories.Count;

                    for (i = 0; i < count; i++)
                    {
                        btnRect = new Rect();
                        btnRect.x = startx + (i + slotOffset) * 130;
                        btnRect.y = rPanelRect.y + 50;
                        btnRect.width = 92;
                        btnRect.height = 59;
                        GUI_SummaryBtn tempSummaryBtn = (GUI_SummaryBtn)pBaseBtnObj.AddComponent(typeof(GUI_SummaryBtn));
                        tempSummaryBtn.Initialize(null, i + slotOffset, btnRect, this, AppModel.sBaseURL + supportedAccessories[i].Image, supportedAccessories[i].Name, supportedAccessories[i].Price, bdisplayRemButton, this.ZoomImage, "Accessory", new OnObjectRemovedFromSummary(OnSummaryRemoved));
                        currentBtns.Add(tempSummaryBtn);
                    }                    
                    break;
            }

            // Captured only here, so it reflects the tab as built.
            iNumCurrentButtons = currentBtns.Count;
        }

        // Ticks the visible window only: with eight buttons and iCurrentScrollIndex 2, indices 2
        // to 7 are ticked.
        for (int i = iCurrentScrollIndex; i < Mathf.Min(iCurrentScrollIndex + MAX_ITEMS_PER_SCROLL, currentBtns.Count); i++)
        {
            currentBtns[i].Tick();
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Input.mousePosition has its origin at the bottom-left while the GUI rectangles use
            // the top-left, so y is flipped before hit testing.
            Vector3 mousePos1 = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
            // Closing here only sets iNavBtnIdx; the buttons are torn down on the next Update,
            // when the comparison with iCurrentTab runs.
            if (iNavBtnIdx != -1 && rCloseBtnRect.Contains(mousePos1))
            {
                iNavBtnIdx = -1;
            }

            // The arrows are hit-tested here from the raw mouse state, because OnGUI draws them
            // with GUI.Button and ignores its return value.
            if (iNumCurrentButtons > MAX_ITEMS_PER_SCROLL)
            {
                if (rNextButton.Contains(mousePos1))
                {
                    this.OnNextClicked();
                }
                else if (rPrevButton.Contains(mousePos1))
                {
                    this.OnPrevClicked();
                }
            }
        }
    }

    /// <summary>
    /// Runs after Update's rebuild, drawing the toolbar, zoom box and panel in that order so later
    /// elements draw on top.
    /// </summary>
    private void OnGUI()
    {
        GUI.skin = BGSkin;

        #region Updating GUI_Clicked flag
        // Any left click that lands on a visible part of this UI sets AppModel.bGUI_Clicked. The
        // panel, the raised bar and the close button count only while a tab is open, and the zoom
        // box only while it is shown.
        if (Event.current.button == 0)
        {
            if (Event.current.type == EventType.MouseDown)
            {
                Vector2 cursorPos = Event.current.mousePosition;
                // Only ever sets bGUI_Clicked to true; nothing in this class clears it.
                if ((rPanelRect.Contains(cursorPos) && iNavBtnIdx != -1) || (rNavBtnRectOpen.Contains(cursorPos) && iNavBtnIdx != -1) ||
                    rNavBtnRectClose.Contains(cursorPos) || rHeaderRect.Contains(cursorPos) ||
                    rViewBtnRect.Contains(cursorPos) || (rZoomRect.Contains(cursorPos) && bDisplayZoomedImg) ||
                    (rCloseBtnRect.Contains(cursorPos) && iNavBtnIdx != -1))
                {
                    Debug.Log(string.Empty);                    
                    AppModel.bGUI_Clicked = true;
                }
            }
        }
        #endregion
        GUI.skin = PanelSkin;


        #region Navbar
        // GUI.Toolbar returns the clicked tab's index or the value passed in, so with -1 nothing
        // is highlighted; only the panel's close button returns the bar to -1.
        if (iNavBtnIdx == -1)
            iNavBtnIdx = GUI.Toolbar(rNavBtnRectClose, iNavBtnIdx, sNavBtns);
        else
            iNavBtnIdx = GUI.Toolbar(rNavBtnRectOpen, iNavBtnIdx, sNavBtns);
        #endregion
        // The zoom box uses the default skin; its 20x20 "x" button in the box's top-right corner
        // clears both the flag and the texture.
        if (bDisplayZoomedImg && texZoomImg != null)
        {
            GUI.skin = null;
            GUI.Box(rZoomRect, "Image");
            GUI.DrawTexture(rZoomRect, texZoomImg);

            Rect rZoomCloseBtnRect = new Rect(rZoomRect.x + rZoomRect.width - 20, rZoomRect.y - 0, 20, 20);
            if (GUI.Button(rZoomCloseBtnRect, "x"))
            {
                bDisplayZoomedImg = false;
                texZoomImg = null;
            }
            GUI.skin = NavBtnSkin;
        }

        if (iNavBtnIdx != -1)
        {
            GUI.skin = PanelSkin;
            // Every tab currently draws the same empty panel background; the switch leaves room
            // for per-tab styling.
            switch (aNavBtns[iNavBtnIdx])
            {
                case "VARIANTS":
                    GUI.Box(rPanelRect, string.Empty); 
                    break;
                case "COLOURS":
                    GUI.Box(rPanelRect, string.Empty);
                    break;
                case "ALLOYS":
                    GUI.Box(rPanelRect, string.Empty);
                    break;
                case "ACCESSORIES":
                    GUI.Box(rPanelRect, string.Empty);
                    break;
                case "EXTERIOR":
                    GUI.Box(rPanelRect, string.Empty); 
                    break;
                case "INTERIOR":
                    GUI.Box(rPanelRect, string.Empty); 
                    break;
                case "SUMMARY": 
                    GUI.Box(rPanelRect, string.Empty); 
                    break;
            }

            // The close texture is drawn with no skin, then the panel skin is restored for the
            // arrows and buttons.
            GUISkin currSkin = GUI.skin;
            GUI.skin = null;
            if (iNavBtnIdx != -1)
            {
                GUI.DrawTexture(rCloseBtnRect, texCloseBtn);
            }
            GUI.skin = currSkin;

            // Arrows are drawn only for more than six buttons, matching the check that handles
            // their clicks in Update.
            if (iNumCurrentButtons > MAX_ITEMS_PER_SCROLL) 
            {
                currSkin = GUI.skin;
                GUI.skin = ScrollNextSkin;
                GUI.Button(rNextButton, string.Empty);
                GUI.skin = ScrollPrevSkin;
                GUI.Button(rPrevButton, string.Empty);
                GUI.skin = currSkin;
            }

            // Draws the same window that Update ticked this frame.
            for (int i = iCurrentScrollIndex; i < Mathf.Min(iCurrentScrollIndex + MAX_ITEMS_PER_SCROLL, currentBtns.Count); i++)
            {
                currentBtns[i].DrawGUI();
            }
        }
    }  

    #endregion

    #region Call backs

    /// <summary>
    /// Buttons carry their position in AppModel.aVariants as Index, so id indexes that list
    /// directly. MainScript is called only when the chosen Model + Engine + Transmission differs
    /// from the current variant.
    /// </summary>
    void OnVariantClicked(int id)
    {
        GUI_VariantBtn[] allVarBtns = pBaseBtnObj.GetComponentsInChildren<GUI_VariantBtn>();
        foreach (GUI_VariantBtn btns in allVarBtns)
        {
            if (btns.Index == id)
            {
                btns.Selected = true;
            }
            else
            {
                btns.Selected = false;
            }
        }

        if ((AppModel.pCurrentVariant.Model + AppModel.pCurrentVariant.Engine + AppModel.pCurrentVariant.Transmission) 
            != (AppModel.aVariants[id].Model + AppModel.aVariants[id].Engine + AppModel.aVariants[id].Transmission))
            this._MainScript.OnVariantSelected(AppModel.aVariants[id]);
    }

    /// <summary>
    /// Marks only the clicked colour as selected and calls OnColorSelected only when the colour
    /// name actually changes.
    /// </summary>
    void OnColorClicked(int id)
    {
        GUI_ColorBtn[] allVarBtns = pBaseBtnObj.GetComponentsInChildren<GUI_ColorBtn>();
        foreach (GUI_ColorBtn btns in allVarBtns)
        {
            if (btns.Index == id)
            {
                btns.Selected = true;
            }
            else
            {
                btns.Selected = false;                
            }
        }

        if (AppModel.pCurrentVariant.CurrentColor.Name != AppModel.pCurrentVariant.GetSupportedColors()[id].Name)
        {
            Debug.Log("Color Changed....");
            this._MainScript.OnColorSelected(AppModel.pCurrentVariant.GetSupportedColors()[id]);
        }
    }

    /// <summary>
    /// Same pattern as colours, using the alloy list; the lookup by GUI_ColorBtn finds the alloy
    /// buttons because they share that type.
    /// </summary>
    void OnAlloyClicked(int id)
    {
        GUI_ColorBtn[] allAlloyBtns = pBaseBtnObj.GetComponentsInChildren<GUI_ColorBtn>();
        foreach (GUI_ColorBtn btns in allAlloyBtns)
        {
            if (btns.Index == id)
            {
                btns.Selected = true;
            }
            else
            {
                btns.Selected = false;
            }
        }

        if (AppModel.pCurrentVariant.CurrentAlloy.Name != AppModel.pCurrentVariant.GetSupportedAlloys()[id].Name)
        {
            this._MainScript.OnAlloySelected(AppModel.pCurrentVariant.GetSupportedAlloys()[id]);
        }
    }

    /// <summary>
    /// Toggles the clicked accessory, indexing the component array by id, which relies on
    /// components being returned in creation order so they line up with GetSupportedAccessories.
    /// </summary>
    void OnAccessoryClicked(int id)
    {
        GUI_AccessoryBtn[] accessoryBtns = pBaseBtnObj.GetComponentsInChildren<GUI_AccessoryBtn>();
        bool bVal;
        if (accessoryBtns[id].Selected)
        {
            bVal = false;
        }
        else
        {
            bVal = true;
        }
        accessoryBtns[id].Selected = bVal;

        // MainScript is told only when the new state differs from Equipped.
        if (AppModel.pCurrentVariant.GetSupportedAccessories()[id].Equipped != bVal)
            this._MainScript.OnAccessorySelected(AppModel.pCurrentVariant.GetSupportedAccessories()[id], bVal);

        // Resyncs every button from Equipped afterwards, so the strip shows whatever state
        // OnAccessorySelected leaves in the model rather than the optimistic flip above.
        for(int i=0; i < accessoryBtns.Length; i++)
        {
            if (AppModel.pCurrentVariant.GetSupportedAccessories()[i].Equipped)
            {
                accessoryBtns[i].Selected = true;
            }
            else
            {
                accessoryBtns[i].Selected = false;
            }
        }
    }

    /// <summary>
    /// Callback for accessory and summary buttons; OnGUI shows the texture until the zoom box is
    /// closed.
    /// </summary>
    void ZoomImage(Texture tex)
    {
        this.texZoomImg = tex;
        this.bDisplayZoomedImg = true;
    }

    /// <summary>
    /// Handles exterior toggles. id -1 means a call that names only the open/close object, so the
    /// matching button is found through its object; a non-negative id is a button Index into
    /// aExteriorList. The camera moves only if the affected button ends up selected.
    /// </summary>
    void OnExteriorClicked(int id, utils.OpenClose.OpenCloseObject refObj)
    {
        bool selected = false;
        Vector3 carRot = Vector3.zero;
        Vector3 camRot = Vector3.zero;
        // Defaults that apply only when no button matches, in which case selected stays false and
        // the camera is not moved.
        float camFov = 60.0f;
        if (id == -1)
        {
            GUI_ExteriorBtn[] allExteriorBtns = pBaseBtnObj.GetComponentsInChildren<GUI_ExteriorBtn>();
            {
                int len = allExteriorBtns.Length;
                for (int i = 0; i < len; i++)
                {
                    utils.OpenClose.OpenCloseObject openCloseObj = allExteriorBtns[i].GetRefObject();
                    string strContainedExt = string.Empty;
                    if (openCloseObj != null)
                        strContainedExt = allExteriorBtns[i].GetRefObject().GetName();
                    string strContainingExt1 = refObj.GetName();
                    // Left and right lamps and washers share one button keyed by the _L name, so
                    // the right-hand names are folded onto it before comparing.
                    if (strContainingExt1 == "HeadLight_L" || strContainingExt1 == "HeadLight_R")
                    {
                        strContainingExt1 = "HeadLight_L";
                    }
                    else if (strContainingExt1 == "FOG_Light_L" || strContainingExt1 == "FOG_Light_R")
                    {
                        strContainingExt1 = "FOG_Light_L";
                    }
                    else if (strContainingExt1 == "HeadLampWasher_L" || strContainingExt1 == "HeadLampWasher_R")
                    {
                        strContainingExt1 = "HeadLampWasher_L";
                    }
                    if (openCloseObj != null && strContainedExt == strContainingExt1)
                    {
                        // The button's new state is the opposite of refObj's current state; the
                        // loop stops at the first matching button and takes its camera pose.
                        if (refObj.State == utils.OpenClose.EOpenCloseState.eOpenCloseState_Open)
                        {
                            selected = false;
                        }
                        else
                        {
                            selected = true;
                        }
                        allExteriorBtns[i].Selected = selected;

                        carRot = aExteriorList[allExteriorBtns[i].Index].CarRotation;
                        camRot = aExteriorList[allExteriorBtns[i].Index].CameraRotation;
                        camFov = aExteriorList[allExteriorBtns[i].Index].CameraFov;
                        break;
                    }
                }
            }

        }
        else
        {

            // Registers the callback again on each click, as Update does when building the tab.
            utils.OpenClose.OpenCloseScript ocs = this._MainScript.GetOpenCloseScriptRef();
            ocs.RegisterUICallbackForExterior(this.OnExteriorClicked);
            Dictionary<string, utils.OpenClose.OpenCloseObject> objectRef = ocs.GetOpenCloseObjects();
            utils.OpenClose.OpenCloseObject tempObj;
            // Paired objects are toggled together so one button switches both sides.
            if (refObj.GetName() == "FOG_Light_L" || refObj.GetName() == "FOG_Light_R")
            {
                //Toggle...
                if (objectRef.TryGetValue("FOG_Light_R", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
                if (objectRef.TryGetValue("FOG_Light_L", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
            }
            else if (refObj.GetName() == "HeadLight_L" || refObj.GetName() == "HeadLight_R")
            {
                //Toggle...
                if (objectRef.TryGetValue("HeadLight_R", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
                if (objectRef.TryGetValue("HeadLight_L", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
                // tempObj holds the HeadLight_L object from the last lookup, so the tail lamp
                // texture follows that lamp's state after the toggle.
                if (tempObj.State == utils.OpenClose.EOpenCloseState.eOpenCloseState_Open)
                {
                    this._MainScript.GetVariantChangeScript().ChangeTailLampTex(true);
                }
                else
                {
                    this._MainScript.GetVariantChangeScript().ChangeTailLampTex(false);
                }
            }
            else if (refObj.GetName() == "HeadLampWasher_L" || refObj.GetName() == "HeadLampWasher_R")
            {
                //Toggle...
                if (objectRef.TryGetValue("HeadLampWasher_L", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
                if (objectRef.TryGetValue("HeadLampWasher_R", out tempObj))
                {
                    this._MainScript.GetOpenCloseScriptRef().ToggleState(tempObj);
                }
            }
            else if (refObj.GetName() == "Indicatr")
            {
                // The parking/warning entry has no open/close toggle here; it only flips the
                // indicator flag and passes it to the variant change script.
                if (bParkingLightOn)
                {
                    bParkingLightOn = false;
                }
                else
                {
                    bParkingLightOn = true;
                }
                this._MainScript.GetVariantChangeScript().SetParkingIndicators(bParkingLightOn);
            }
            else
            {
                this._MainScript.GetOpenCloseScriptRef().ToggleState(refObj);
            }

            // Finds the button whose Index equals id; if none matches, index stays 0 and the first
            // button is used.
            GUI_ExteriorBtn[] extBtns = pBaseBtnObj.GetComponentsInChildren<GUI_ExteriorBtn>();
            int index = 0;
            for (int i = 0; i < extBtns.Length; i++)
            {
                if (extBtns[i].Index == id)
                {
                    index = i;
                    break;
                }
            }

            // The button's selection is flipped independently of the object's state, and the
            // camera pose comes from aExteriorList[id].
            if (extBtns[index].Selected)
            {
                selected = false;
            }
            else
            {
                selected = true;
            }
            extBtns[index].Selected = selected;
            carRot = aExteriorList[id].CarRotation;
            camRot = aExteriorList[id].CameraRotation;
            camFov = aExteriorList[id].CameraFov;
        }

        // Deselecting leaves the camera where it is; only a newly selected feature moves it to its
        // pose.
        if (selected)
        {
            _ExtCamScript.SetCameraPosition(carRot, camRot, camFov);
        }
    }

    /// <summary>
    /// Marks only the clicked interior button as selected. A new index is stored in
    /// iInteriorBtnsIdx; if the view is not interior yet, Update applies it to AppModel when the
    /// view switches.
    /// </summary>
    void OnInteriorClicked(int id)
    {
        GUI_InteriorBtn[] intBtn = pBaseBtnObj.GetComponentsInChildren<GUI_InteriorBtn>();
        foreach (GUI_InteriorBtn btns in intBtn)
        {
            if (btns.Index == id)
            {
                btns.Selected = true;
            }
            else
            {
                btns.Selected = false;
            }
        }

        if (id != iInteriorBtnsIdx)
        {
            iInteriorBtnsIdx = id;
            // Re-initialising the existing interiorUI moves the interior camera without recreating
            // the component.
            if (AppModel.eInteriorState != (EInteriorState)iInteriorBtnsIdx && AppModel.eView == ECurrentView.eCurrentView_Interior)
            {
                if (interiorUI != null)
                {
                    interiorUI.Initialize(iInteriorBtnsIdx);
                }
                AppModel.eInteriorState = (EInteriorState)iInteriorBtnsIdx;
            }
        }
    }

    /// <summary>
    /// Removes one summary entry. A colour is replaced by the first zero-priced supported colour,
    /// and an accessory is matched by its display name and unequipped. Then the button is dropped
    /// from currentBtns and later buttons are renumbered: removing index 1 from indices 0, 1, 2
    /// leaves 0 and 1, keeping each index equal to its position.
    /// </summary>
    void OnSummaryRemoved(int id, string type)
    {
        Debug.Log("Removed::" + id + "::type::" + type);

        switch (type)
        {
            case "Color":
                List<components.VariantColor> colorList = AppModel.pCurrentVariant.GetSupportedColors();
                for (int i = 0; i < colorList.Count; i++)
                {
                    if (colorList[i].Price == 0)
                    {
                        this._MainScript.OnColorSelected(colorList[i]);
                        break;
                    }
                }
                break;

            case "Accessory":
                List<components.VariantAccessory> accList = AppModel.pCurrentVariant.GetSupportedAccessories();
                for (int i = 0; i < accList.Count; i++)
                {
                    if (accList[i].Name == currentBtns[id].DisplayName)
                    {
                        this._MainScript.OnAccessorySelected(accList[i], false);
                        break;
                    }
                }
                break;
        }

        currentBtns.RemoveAt(id);
        for (int i = id; i < currentBtns.Count; i++)
        {
            currentBtns[i].ResetIndex(currentBtns[i].Index - 1);
        }

        ReorganizeButtons();     
    }

    /// <summary>
    /// Recomputes rectangles only for the visible window, numbering slots from 0 so a scrolled
    /// window starts at the panel's left edge; buttons outside it keep their old rectangles but are
    /// not drawn. The per-tab sizes repeat Update's layout, except that in SUMMARY every button
    /// goes 50 pixels down, including a colour button first placed at 30.
    /// </summary>
    void ReorganizeButtons()
    {
        int j = 0;
        Rect btnRect;
        float startx = rPanelRect.x + 0.0341f * Screen.width;
        // With no tab open there is no strip to lay out.
        if (iCurrentTab == -1)
            return;
        switch (aNavBtns[iCurrentTab])
        {
            case "COLOURS":
            case "ALLOYS":
                for (int i = iCurrentScrollIndex; i < Mathf.Min(iCurrentScrollIndex + MAX_ITEMS_PER_SCROLL, currentBtns.Count); i++)
                {
                    btnRect = new Rect();
                    btnRect.x = startx + j * Screen.width * 0.16f;
                    btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                    btnRect.width = Screen.width * 0.107f;
                    btnRect.height = Screen.height * 0.065f;
                    currentBtns[i].ResetContainigRect(btnRect);
                    ++j;
                }
                break;
            case "EXTERIOR":
            case "INTERIOR":
            case "VARIANTS":
                startx = rPanelRect.x + 0.0341f * Screen.width;
                for (int i = iCurrentScrollIndex; i < Mathf.Min(iCurrentScrollIndex + MAX_ITEMS_PER_SCROLL, currentBtns.Count); i++)
                {
                    btnRect = new Rect();
                    btnRect.x = startx + j * Screen.width * 0.155f;
                    btnRect.y = rPanelRect.y + Screen.height * 0.039f;
                    btnRect.width = Screen.width * 0.155f;
                    btnRect.height = Screen.height * 0.065f;
                    currentBtns[i].ResetContainigRect(btnRect);
                    ++j;
                }
                break;
            case "ACCESSORIES":
            case "SUMMARY":
                startx = rPanelRect.x + 10;
                for (int i = iCurrentScrollIndex; i < Mathf.Min(iCurrentScrollIndex + MAX_ITEMS_PER_SCROLL, currentBtns.Count); i++)
                {
                    btnRect = new Rect();
                    btnRect.x = startx + j * 130;
                    btnRect.y = rPanelRect.y + 50;
                    btnRect.width = 92;
                    btnRect.height = 59;
                    currentBtns[i].ResetContainigRect(btnRect);
                    ++j;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The window may start at most at Count - 6: with eight buttons the start index stops at 2,
    /// and with six or fewer it never moves.
    /// </summary>
    void OnNextClicked()
    {
        int totalButtons = currentBtns.Count;
        int lastScrollBtnID = totalButtons - MAX_ITEMS_PER_SCROLL;
        if (iCurrentScrollIndex < lastScrollBtnID)
            iCurrentScrollIndex++;
        ReorganizeButtons();
    }
    /// <summary>
    /// Stops at 0 and re-lays out the window even when the index did not change.
    /// </summary>
    void OnPrevClicked()
    {
        if (iCurrentScrollIndex > 0)
            iCurrentScrollIndex--;
        ReorganizeButtons();
    }
    #endregion
}
