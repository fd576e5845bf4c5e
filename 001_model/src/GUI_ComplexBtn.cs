/*
 * Adds an add/remove button and a zoom button to the image button, with their skins loaded in
 * Start. Tick sends clicks on the add/remove rectangle to the item callback, and clicks on the
 * magnifier rectangle to the zoom callback with the current image. A subclass's DrawGUI must fill
 * in both rectangles.
 */
using UnityEngine;

public class GUI_ComplexBtn : GUI_Btn
{
    protected GUISkin AddBtnSkin;
    protected GUISkin RemoveBtnSkin;
    protected GUISkin MagnifyBtnSkin;
    protected Rect rAddRemoveBtnRect;
    protected Rect rMagnifyBtnRect;
    protected OnZoomClicked ZoomFunc;
    
    public GUI_ComplexBtn()
    {

    }
    void Start()
    {
        this.AddBtnSkin = Resources.Load("AddBtnSkin") as GUISkin;
        this.RemoveBtnSkin = Resources.Load("RemoveBtnSkin") as GUISkin;
        this.MagnifyBtnSkin = Resources.Load("MagnifyBtnSkin") as GUISkin;
        base.Start();
    }
    
    public void Initialize(OnButtonClicked func, int id, Rect rect, Main_UI ui, string imgSrc, string text, float price, bool selectedFlag, OnZoomClicked zoomfunc)
    {
        this.ZoomFunc = zoomfunc;
        base.Initialize(func, id, rect, ui, imgSrc, text, price, selectedFlag);

    }

    public override void Tick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (idx != -1 && this.bDownloaded)
            {
                // The add/remove area is checked first. A click in the main rectangle outside both
                // areas does nothing here, unlike the base Tick.
                if (rAddRemoveBtnRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    callbackFunc(idx);
                }
                else if (rMagnifyBtnRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    ZoomFunc(this.img);
                }
            }
        }
    }

}
