using UnityEngine;
using model;
using utils.Direction;
using utils.OpenClose;

/// <summary>
/// callback specification for on object clicked event
/// </summary>
public delegate void OnObjectClicked(int id, OpenCloseObject refObj);

/// <summary>
/// callbacke specification for on object removed from summary event
/// </summary>
public delegate void OnObjectRemovedFromSummary(int id, string type);

/// <summary>
/// Callback that receives the texture to zoom.
/// </summary>
public delegate void OnZoomClicked(Texture tex);

/// <summary>
/// callbackspecification for assetloader
/// </summary>
public delegate void OnAssetLoadedCallbackFunction (GameObject instancedObject, 
	GameObject parentObject, AssetBundle bundle);

/// <summary>
/// Callback that receives the id of the clicked button.
/// </summary>
public delegate void OnButtonClicked(int buttonid);

/// <summary>
/// State the NGUI button scripts share: each panel's open flag (x1 to x13), the trim and colour picked,
/// the doors, boot, arm rests and sunroof, and the camera pose a feature asks for.
/// </summary>
public static partial class NGUITools
{
	public static int Colour, Variant;
	public static int x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, x13;
	public static int Boot1, Boot2, DoorFL, DoorFR, DoorRL, DoorRR;
	public static int ArmAnim, CupAnim, TrayAnim, ThruAnim, FirstArm1, FirstArm2, SR, ExtFea10, Park;
	public static bool Animate;
	public static Vector3 carRot, camRot;
	public static float camFov;
}
