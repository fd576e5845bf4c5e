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
