/*
 * Button for an interior option that loads its image synchronously from Resources by name and
 * draws a centred tick, a caption and left and right dividers. It has no Initialize or Tick of its
 * own, so the base Initialize sets it up, and a click inside its rectangle calls the base item
 * callback with its index.
 */
using UnityEngine;
using System.Collections;

public class GUI_InteriorBtn : GUI_Btn
{
    OnObjectClicked returnFunc;
    
    public GUI_InteriorBtn()
    {

    }
    void Start()
    {
        base.Start();
    }
    
    protected override IEnumerator StartDownloading(string src) 
    {
        Debug.Log("StartDownloading::GUI_ExteriorBtn");
        this.img = Resources.Load(src) as Texture;
        this.bDownloaded = true;
        yield return this.img;
    }
    
    public override void DrawGUI()
    {
        GUI.skin = this.skin;
        if (bSelected)
        {
            Rect rectTick = new Rect(this.rContaingRect.x + this.rContaingRect.width/2, this.rContaingRect.y + this.rContaingRect.height/2 - 20, 20, 20);
            GUI.Box(rectTick,string.Empty);
        }
        GUI.Label(new Rect(this.rContaingRect.x, this.rContaingRect.y + this.rContaingRect.height/2, this.rContaingRect.width, this.rContaingRect.height), this.sDisplayName);
        GUI.DrawTexture(new Rect(this.rContaingRect.x, this.rContaingRect.y, divider.width, divider.height), this.divider);
        GUI.DrawTexture(new Rect(this.rContaingRect.x + this.rContaingRect.width , this.rContaingRect.y, divider.width, divider.height), this.divider);
    }
}
