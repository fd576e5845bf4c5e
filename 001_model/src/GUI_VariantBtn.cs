/*
 * Variant button that labels its name at mid-height and draws a divider texture at native size on
 * both the left and right edges. When selected it also draws a small box near the centre.
 */
using UnityEngine;

public class GUI_VariantBtn : GUI_Btn
{
	GUISkin VariantSelectedSkin;
	GUISkin VariantNotSelectedSkin;

#region init / cleanup
		// Use this for initialization
		void Start() 
		{
				// Resources.Load returns null when the asset is missing, and "as" gives null for a
				// non-GUISkin asset.
				VariantSelectedSkin = Resources.Load("VariantSelectedSkin") as GUISkin;
				VariantNotSelectedSkin = Resources.Load("VariantNotSelectedSkin") as GUISkin;

				base.Start();
		}
#endregion


#region update loop
	void OnGUI()
	{
		 
	}
	
	public override void DrawGUI ()
	{
		GUI.skin = skin;

		if(bSelected)
		{
			// A 20x20 box whose left edge is at the horizontal centre and which starts 20 pixels
			// above mid-height, e.g. (50,10) for a 100x60 rect at (0,0).
			Rect staticRectOffset = new Rect(rContaingRect.x + rContaingRect.width/2, 
                                rContaingRect.y + rContaingRect.height/2 - 20,
				                                20,
				                                20);

			GUI.Box(staticRectOffset,string.Empty);
		}

		GUI.Label(new Rect(rContaingRect.x, rContaingRect.y+rContaingRect.height / 2, rContaingRect.width, rContaingRect.height), sDisplayName);

		GUI.DrawTexture(new Rect(rContaingRect.x , rContaingRect.y, divider.width, divider.height), divider);
		GUI.DrawTexture(new Rect(rContaingRect.x + rContaingRect.width, rContaingRect.y, divider.width, divider.height), divider);
	}
#endregion
}
