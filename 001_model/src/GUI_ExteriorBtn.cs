/*
 * Button for an exterior option whose image comes from Resources by name rather than a download.
 * Its clicks go to a second callback together with an OpenCloseObject it carries. The loading
 * coroutine sets the image and the ready flag before its first yield, which StartCoroutine runs at
 * once, so the button accepts clicks as soon as Initialize returns.
 */
using UnityEngine;
using System.Collections;

public class GUI_ExteriorBtn : GUI_Btn
{
    OnObjectClicked returnFunc;
    utils.OpenClose.OpenCloseObject refObj;
    
    public GUI_ExteriorBtn()
    {

    }
    void Start()
    {
        base.Start();
    }
    
    public virtual void Initialize(OnButtonClicked func, int id, Rect rect, Main_UI ui, string imgSrc, string text, float price, bool selectedFlag, utils.OpenClose.OpenCloseObject refO,OnObjectClicked retFunc)
    {
        this.refObj = refO;
        this.returnFunc = retFunc;
        base.Initialize(func, id, rect, ui, imgSrc, text, price, selectedFlag);
    }
    
    protected override IEnumerator StartDownloading(string src) 
    {
        Debug.Log("StartDownloading::GUI_ExteriorBtn");
        this.img = Resources.Load(src) as Texture;
        this.bDownloaded = true;
        yield return this.img;
    }

    public override void Tick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (idx != -1 && bDownloaded)
            {
                if (rContaingRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    // Uses returnFunc with the stored object. The callbackFunc passed to
                    // Initialize is stored, but this Tick does not call it.
                    returnFunc(idx, this.refObj);
                }
            }
        }
    }

    public override void DrawGUI()
    {
        GUI.skin = this.skin;
        if (bSelected)
        {
            // The tick box starts at the horizontal centre and 20 px above the vertical centre.
            // The label starts at the centre line below it.
            Rect rectTick = new Rect(this.rContaingRect.x + this.rContaingRect.width/2, this.rContaingRect.y + this.rContaingRect.height/2 - 20, 20, 20);
            GUI.Box(rectTick,string.Empty);
        }
        GUI.Label(new Rect(this.rContaingRect.x, this.rContaingRect.y + this.rContaingRect.height/2, this.rContaingRect.width, this.rContaingRect.height), this.sDisplayName);
        // The dividers at the left and right edges keep the texture's own size. The divider is
        // loaded in Start, so drawing follows Start.
        GUI.DrawTexture(new Rect(this.rContaingRect.x, this.rContaingRect.y, divider.width, divider.height), this.divider);
        GUI.DrawTexture(new Rect(this.rContaingRect.x + this.rContaingRect.width , this.rContaingRect.y, divider.width, divider.height), this.divider);
        
    }
    
    public utils.OpenClose.OpenCloseObject GetRefObject()
    {
        return this.refObj;
    }
}
