/*
 * Draws an accessory tile: its image, name and price, with an add or remove toggle and a magnifier
 * to its right. DrawGUI also stores the two small button rectangles that the inherited Tick
 * hit-tests, so clicks on them register only after a first draw.
 */
using UnityEngine;

public class GUI_AccessoryBtn : GUI_ComplexBtn
{
    #region Unity Methods
    public GUI_AccessoryBtn()
    {

    }

    void OnGUI()
    {

    }

    public override void DrawGUI()
    {
        if (this.bSelected)
        {
            GUI.skin = this.RemoveBtnSkin;
        }
        else 
        {
            GUI.skin = this.AddBtnSkin;
        }
        // Both 15 px buttons sit 2 px past the right edge: with rect x 100 and width 80 they start
        // at x 182.
        this.rAddRemoveBtnRect = new Rect(this.rContaingRect.x + this.rContaingRect.width + 2, this.rContaingRect.y + 10, 15, 15);
        GUI.Box(this.rAddRemoveBtnRect, string.Empty);
        this.rMagnifyBtnRect = new Rect(this.rContaingRect.x + this.rContaingRect.width + 2, this.rContaingRect.y + 30, 15, 15);
        GUI.skin = this.MagnifyBtnSkin;
        GUI.Box(this.rMagnifyBtnRect, string.Empty);
        GUI.skin = this.skin;
        GUI.DrawTexture(this.rContaingRect, this.img);
        GUI.Label(this.rContaingRect, this.sDisplayName);
        GUI.Label(new Rect(this.rContaingRect.x, this.rContaingRect.y + this.rContaingRect.height + 20, this.rContaingRect.width, 20), "Rs " + this.fPrice);
    }

    #endregion
}
