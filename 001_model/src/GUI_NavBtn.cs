/*
 * Draws a navigation button: a box when selected, then the image inset within the button
 * rectangle, with the display name and price labels offset 20 and 40 pixels below the image's top
 * edge.
 */
using UnityEngine;

public class GUI_NavBtn : GUI_Btn
{


	#region update loop
	void OnGUI()
	{

	}
	
	public override void DrawGUI ()
	{
		GUI.skin = skin;

		if(bSelected)
			GUI.Box(rContaingRect,string.Empty);

		// Insets 10 pixels on every side, so a 100x80 button at (0,0) draws into 80x60 at (10,10).
		Rect staticRectOffset = new Rect(rContaingRect.x + 10, rContaingRect.y + 10, rContaingRect.width - 20, rContaingRect.height - 20);
			
		GUI.DrawTexture(staticRectOffset, img);
		GUI.Label(new Rect(staticRectOffset.x, staticRectOffset.y + 20, staticRectOffset.width, staticRectOffset.height), sDisplayName);
		GUI.Label(new Rect(staticRectOffset.x, staticRectOffset.y + 40, staticRectOffset.width, staticRectOffset.height), "Rs " + fPrice);
	}
	#endregion
}
