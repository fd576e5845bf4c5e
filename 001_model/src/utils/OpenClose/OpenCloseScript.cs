using UnityEngine;
using System.Collections.Generic;
using model;

namespace utils.OpenClose
{
	/// <summary>
	/// Holds the parts that open and close, keyed by name, and toggles them. A part clicked in the 3D
	/// view is toggled too, after the exterior UI is told through its callback with id -1.
	/// </summary>
	public class OpenCloseScript : MonoBehaviour
	{
		// Main_UI's exterior list with the right-hand twins of its pairs, then the interior controls.
		private static readonly string[] aPartNames = {
			"HeadLight_L", "HeadLight_R", "FOG_Light_L", "FOG_Light_R", "FrontLeftDoorCntrl", "BackDoorL",
			"FrontRightDoorCntrl", "BackDoorR", "BootCntrl", "Indicatr", "HeadLampWasher_L", "HeadLampWasher_R",
			"FrontWindw_L", "FrontWindw_R", "backDoorWindor_2", "backDoorWindor_R", "SeatCntrlBckFrnt",
			"SeatCntrlRecline", "SeatBaseRotateRear", "SeatCntrUpDwn", "SideMrrCntrlRight", "SideMrrCntrlLeft",
			"SteeringCntrlRotate", "SteeringCntrlTelscopy", "GLoveBoxCntrl", "handrestCntrlBack", "JumboboxCntrl",
			"ReadingLamp", "SunRoof_Ambition", "VisorNetCntrl" };

		private Dictionary<string, OpenCloseObject> openCloseObjects = new Dictionary<string, OpenCloseObject>();
		private OnObjectClicked _ExteriorCallback;

		/// <summary>
		/// Runs before the first variant hides its trim's parts, so every part the scene has is found.
		/// </summary>
		void Start()
		{
			foreach (string sName in aPartNames)
			{
				GameObject pPart = GameObject.Find(sName);
				if (pPart != null)
					openCloseObjects[sName] = new OpenCloseObject(sName, pPart);
			}
		}

		/// <summary>
		/// A release of the left button after a press the GUI did not take is a click on the car. The
		/// GUI's flag is cleared on every release.
		/// </summary>
		void Update()
		{
			if (!Input.GetMouseButtonUp(0))
				return;
			bool bGUIClick = AppModel.bGUI_Clicked;
			AppModel.bGUI_Clicked = false;
			RaycastHit hitInfo;
			if (bGUIClick || !Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitInfo))
				return;
			foreach (OpenCloseObject pPart in openCloseObjects.Values)
			{
				if (pPart.GetObject() == hitInfo.collider.gameObject)
				{
					// Main_UI reads the part's state before the toggle, so it is called first.
					if (_ExteriorCallback != null)
						_ExteriorCallback(-1, pPart);
					ToggleState(pPart);
					return;
				}
			}
		}

		public Dictionary<string, OpenCloseObject> GetOpenCloseObjects()
		{
			return openCloseObjects;
		}

		/// <summary>
		/// Flips the state at once and plays the part's clip, named as the part: forward from its start
		/// to open, backward from its end to close.
		/// </summary>
		public void ToggleState(OpenCloseObject pPart)
		{
			AnimationState pClip = pPart.GetObject().animation[pPart.GetName()];
			if (pPart.State == EOpenCloseState.eOpenCloseState_Close)
			{
				pPart.State = EOpenCloseState.eOpenCloseState_Open;
				pClip.speed = 1f;
				pClip.time = 0f;
			}
			else
			{
				pPart.State = EOpenCloseState.eOpenCloseState_Close;
				pClip.speed = -1f;
				pClip.time = pClip.length;
			}
			pPart.GetObject().animation.Play(pPart.GetName());
		}

		public void RegisterUICallbackForExterior(OnObjectClicked callback)
		{
			_ExteriorCallback = callback;
		}

		public void DeRegisterCallbacks()
		{
			_ExteriorCallback = null;
		}
	}
}
