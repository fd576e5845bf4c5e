/*
 * Base for image-backed IMGUI buttons. Initialize stores the index, rectangle, callback, caption,
 * price and selection, then starts loading the image. Tick fires the callback on a left click
 * inside the rectangle, and DrawGUI is left to subclasses. Update is empty, so both are driven
 * from outside. Clicks are ignored while the index is -1 or the image is still loading.
 */
using UnityEngine;
using System.Collections;

public class GUI_Btn : MonoBehaviour
{
    protected Rect rContaingRect;
    protected int idx;
    protected OnButtonClicked callbackFunc;
    protected Texture img;
    protected bool bDownloaded = false;
    Main_UI _UI;
    protected bool bSelected;
    protected GUISkin skin;
    protected string sDisplayName;
    protected float fPrice;
    protected Texture divider;
    #region Unity Methods
    /// <summary>
    /// Loads the shared tick skin and divider texture. Subclasses that declare their own Start call
    /// this explicitly.
    /// </summary>
    protected void Start()
    {
        this.skin = Resources.Load("TickSkin") as GUISkin;
        this.divider = Resources.Load("Divider") as Texture;
    }

    /// <summary>
    /// Stops an earlier download and resets bDownloaded, so clicks are ignored until the new image
    /// finishes loading.
    /// </summary>
    public virtual void Initialize(OnButtonClicked func, int id, Rect rect, Main_UI ui, string imgSrc, string text, float price, bool selectedFlag)
    {
        StopAllCoroutines();
        bDownloaded = false;
        _UI = ui;
        this.idx = id;
        this.rContaingRect = rect;
        this.callbackFunc = func;
        this.Selected = selectedFlag;
        this.sDisplayName = text;
        this.fPrice = price;
        StartCoroutine(StartDownloading(imgSrc));
    }
	
	protected virtual IEnumerator StartDownloading(string src) 
    {
        Debug.Log("StartDownloading::GUI_Btn");
		WWW www = new WWW(src); 
        
        // The loading texture is shown while the request is pending. A failed request shows the
        // default texture instead of keeping that placeholder.
        img = Resources.Load("loading") as Texture;
        
        while(!www.isDone)
        {
            yield return null;
        }
        
        if(www.error == null)
        {
            img = www.texture;
        }
        else
        {
            img = Resources.Load("default") as Texture;
        }
        www.Dispose();
        
        bDownloaded = true;
	}
 
    void Update()
    {

    }
    
    public virtual void Tick()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (idx != -1 && bDownloaded)
            {
                // Input.mousePosition counts y from the bottom, but GUI rects count from the top,
                // so y is flipped. On a 600 px screen, a mouse y of 100 becomes 500.
                if (rContaingRect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
                {
                    callbackFunc(idx);
                }
            }
        }
    }

    public virtual void DrawGUI()
    {

    }

    #endregion

    #region Getters/Setters
    public int Index
    {
        get { return this.idx; }
    }

    public bool Selected
    {
        get { return this.bSelected; }
        set { this.bSelected = value; }
    }

    public string DisplayName
    {
        get { return this.sDisplayName; }
    }
    #endregion

    /// <summary>
    /// Only moves the rectangle; the index, image and selection stay as they are.
    /// </summary>
    public virtual void ResetContainigRect(Rect newrect)
    {
        this.rContaingRect = newrect;
    }
    
    public virtual void ResetIndex(int index)
    {
    }
}
