/*
 * Draws a colour swatch with its name 5 px below it and, when selected, a 20 px tick box to its
 * right. Clicks use the base Tick.
 */
using UnityEngine;

public class GUI_ColorBtn : GUI_Btn 
{
    #region Unity Methods
    public GUI_ColorBtn()
    {

    }

    void Start()
    {
        base.Start();
    }

    public override void DrawGUI()
    {
        GUI.skin = this.skin;
        if (bSelected)
        {
            // Centres the tick vertically: rect y 50 and height 40 give a tick y of 60.
            Rect rectTick = new Rect(this.rContaingRect.x + this.rContaingRect.width + 5, this.rContaingRect.y + this.rContaingRect.height/2 - 10, 20, 20);
            GUI.Box(rectTick,string.Empty);
        }
        GUI.DrawTexture(this.rContaingRect, this.img);
        
        Rect tmpRect = new Rect(this.rContaingRect.x, this.rContaingRect.y + this.rContaingRect.height + 5, this.rContaingRect.width, this.rContaingRect.height);
        GUI.Label(tmpRect, this.DisplayName);
        
    }

    #endregion
}
