/*
 * Summary-list button with two small side controls, one for removal and one for zoom. Initialize
 * stores the object type and removal callback, then runs the base initialization. DrawGUI
 * recomputes both side rectangles on each draw, and Tick hit-tests clicks against whatever
 * rectangles were last drawn.
 */
using UnityEngine;

public class GUI_SummaryBtn : GUI_ComplexBtn
{
	string sObjectType;
	OnObjectRemovedFromSummary RemoveFunc;

	public void Initialize(OnButtonClicked func, int id, Rect rect, Main_UI ui, string imgSrc, string text,
	                       float price, bool selectedFlag, OnZoomClicked zoomfunc,
	                       string objectType, OnObjectRemovedFromSummary removeFunc
	)
	{
		RemoveFunc = removeFunc;
		sObjectType = objectType;

		Initialize(func, id, rect, ui, imgSrc, text, price, selectedFlag, zoomfunc);
	}


	#region update loop
	public override void Tick ()
	{
		// Reacts only to a left-button press, and only when the index is not -1 and the image has
		// downloaded.
		if(Input.GetMouseButtonDown(0) && idx != -1 && bDownloaded)
		{
			// Mouse y counts from the bottom but GUI rects count from the top, so on a 600-high
			// screen mouse y 100 tests GUI y 500.
			if(rAddRemoveBtnRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
			{
				//id, category
				RemoveFunc(idx, sObjectType);
			}
			else if(rMagnifyBtnRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
			{
				ZoomFunc(img);
			}			
		}
	}

	public override void DrawGUI ()
	{
		if(bSelected)
			GUI.skin = RemoveBtnSkin;
		else
			GUI.skin = AddBtnSkin;

		// Both controls are 15x15, sitting 2 pixels right of the button, at 10 and 30 pixels below
		// its top.
		rAddRemoveBtnRect = new Rect(rContaingRect.x + rContaingRect.width + 2, rContaingRect.y + 10, 15, 15);
		GUI.Box(rAddRemoveBtnRect,string.Empty);

		rMagnifyBtnRect = new Rect(rContaingRect.x + rContaingRect.width + 2, rContaingRect.y + 30, 15, 15);
		GUI.skin = MagnifyBtnSkin;
		GUI.Box(rMagnifyBtnRect,string.Empty);

	
		GUI.skin = skin;
		GUI.DrawTexture(rContaingRect, img);
		GUI.Label(rContaingRect, sDisplayName);
		GUI.Label(new Rect(rContaingRect.x, rContaingRect.y + rContaingRect.height + 20, rContaingRect.width, 20), "Rs " + fPrice);
	}

	public override void ResetIndex(int index)
	{
		idx = index;
	}

	#endregion
}
