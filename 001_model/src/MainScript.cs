/*
 * Runs a car configurator scene and keeps the shared AppModel state (current variant and running
 * net price fNetPrice) in step with the 3D scene. Start caches camera holders, light groups and
 * the pivot, shows the exterior view, and asks the DataLoader component to load the catalogue.
 * When the catalogue is loaded, the first variant is applied and Main_UI is enabled. The UI then
 * calls the selection handlers, which update AppModel and re-apply the scene through LoadVariant,
 * LoadAccessory and LoadColor. Accessories are loaded from an asset bundle in coroutines, and the
 * name of each fitted instance is how the code later finds it, removes it and reprices it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using utils;
using utils.OpenClose;
using model;

public class MainScript : MonoBehaviour
{
	// Cache
	private GameObject pTarget;		// Pivot point which car revolves around
	private GameObject pCar;		// Reference to loaded car 3D objs
	private GameObject pInterior;	// Reference to loaded interior 3D objs

	/// <summary>
	/// Assigned only in OnCatalogueLoaded, so it stays null until the catalogue has loaded.
	/// </summary>
	private Main_UI _UI;

	private GameObject pStartCamera;
	private GameObject pExteriorCamera;
	private GameObject pInteriorCamera;
    private OpenCloseScript _OpenCloseScript;
	private GUIStyle fpsTextStyle;

	private GameObject interior_lights;
	private GameObject exterior_lights;
	private GameObject Evnmt_Merc;

	private VariantChanges _VariantChangesScript;

	void Start()
	{
        _OpenCloseScript = gameObject.GetComponent<OpenCloseScript>();

        // AddComponent attaches a new VariantChanges to this object each time Start runs, rather
        // than looking for an existing one.
        _VariantChangesScript = gameObject.AddComponent<VariantChanges>();

	    fpsTextStyle = new GUIStyle();
	    fpsTextStyle.alignment = TextAnchor.MiddleLeft;
		fpsTextStyle.normal.textColor = Color.black;
	    
        // GameObject.Find only returns active objects, so these must be active when Start runs.
        // They are cached because, once deactivated by the view switches below, Find could no
        // longer reach them.
        pStartCamera = GameObject.Find("StartCameraHolder");
        pExteriorCamera = GameObject.Find("ExteriorCameraHolder");
        pInteriorCamera = GameObject.Find("InteriorCameraHolder");
        interior_lights = GameObject.Find("Lights_Interior");
        exterior_lights = GameObject.Find("Exterior_Light");
        pTarget = GameObject.Find("Target");
        Evnmt_Merc = GameObject.Find("Evnmt_Merc");

	    pExteriorCamera.SetActive(true);
        pInteriorCamera.SetActive(false);
		pStartCamera.SetActive(false);

   		interior_lights.SetActive(false);
        exterior_lights.SetActive(true);

        // Everything that depends on catalogue data waits for this callback; until it fires,
        // AppModel has no current variant.
        gameObject.GetComponent<utils.DataLoader.DataLoader>().LoadCatalogue(OnCatalogueLoaded);
	}

	/// <summary>
	/// The first variant is applied once the catalogue is in, and only then does the UI start.
	/// </summary>
	private void OnCatalogueLoaded()
	{
		// The catalogue must hold at least one variant, or this index fails.
		OnVariantSelected(AppModel.aVariants[0]);
		_UI = (Main_UI)FindObjectOfType(typeof(Main_UI));
		_UI.enabled = true;
	}
	
	public VariantChanges GetVariantChangeScript()
	{
		return _VariantChangesScript;
	}

	void Update()
	{
	}
	protected void OnGUI()
	{
	}
	public OpenCloseScript GetOpenCloseScriptRef()
	{
		return _OpenCloseScript;
	}
	public void ToggleView()
	{
		// The caller sets AppModel.eView to the wanted view before calling. Exterior tints the
		// environment mid grey (0.53) and interior a lighter grey (0.82).
		switch(AppModel.eView)
		{
		case ECurrentView.eCurrentView_Exterior:
			OnExterior();
			// Reading renderer.material gives this renderer its own material copy, so the tint
			// does not spread to other objects using the original.
			Evnmt_Merc.renderer.material.SetColor("_Color", new Color(0.53f,0.53f,0.53f,1f));
			break;
		case ECurrentView.eCurrentView_Interior:
			OnInterior();
			Evnmt_Merc.renderer.material.SetColor("_Color", new Color(0.82f,0.82f,0.82f,1f));
			break;
		}
	}
	private void OnExterior()
	{
		// The pivot is reset so each view starts from the same orientation, whatever rotation the
		// previous view left.
		pTarget.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));

		pInteriorCamera.SetActive(false);
		pStartCamera.SetActive(false);
		pExteriorCamera.SetActive(true);

		interior_lights.SetActive(false);
		exterior_lights.SetActive(true);

		_VariantChangesScript.SetParkingIndicators(false);

		RenderSettings.ambientLight = new Color(0.2f,0.2f,0.2f);
		// Paint is re-applied each time the view returns to exterior. The interior path does not
		// repaint and does not touch the parking indicators.
		LoadColor();

	}
	private void OnInterior()
	{
		pTarget.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
		pStartCamera.SetActive(false);
		pExteriorCamera.SetActive(false);

		exterior_lights.SetActive(false);

		pInteriorCamera.SetActive(true);

		interior_lights.SetActive(true);

		RenderSettings.ambientLight = new Color(0.27f,0.27f,0.27f);
	}
	public void OnVariantSelected(components.Variant pVariant)
	{	
		// A new variant resets the total to its base price and its current colour's price;
		// LoadVariant then adds back the accessories still fitted or flagged as equipped.
		AppModel.fNetPrice = pVariant.Price + pVariant.CurrentColor.Price;
		AppModel.pCurrentVariant = pVariant;
		LoadVariant();
	}
	public void OnAlloySelected(components.VariantAlloy pAlloy)
	{
		AppModel.pCurrentVariant.CurrentAlloy = pAlloy;
		LoadAlloy();
	}
	/// <summary>
	/// Matching is by Name, so pAccessory need not be the same object as the list entry. Every
	/// entry with that name gets the flag and starts its own coroutine.
	/// </summary>
	public void OnAccessorySelected(components.VariantAccessory pAccessory, bool flag)
	{	
		// Find this accessory and set equiped flag true/false
		List<components.VariantAccessory> accessories = AppModel.pCurrentVariant.GetSupportedAccessories();
		int iNumAccessories = accessories.Count;
		for( int i = 0; i < iNumAccessories; i ++ )
		{
			if( accessories[ i ].Name == pAccessory.Name )
			{
				accessories[ i ].Equipped = flag;
				if( flag ) StartCoroutine( IntantiateAccessory( pAccessory ));
				else
				{
					StartCoroutine( RemoveAccessory( pAccessory ));
					// When a wheel accessory is removed, the stock wheels for the variant's
					// WheelType are shown again.
					if( pAccessory.Category == "Wheels" ) ShowOriginalWheels();
				}
			}
		}
	}
	public void OnColorSelected(components.VariantColor pColor)
	{
		// The old colour price must come off before CurrentColor is replaced. For example, a total
		// of 20000 with a 500 colour, changed to an 800 colour, gives 20000 - 500 + 800 = 20300.
		AppModel.fNetPrice = AppModel.fNetPrice - AppModel.pCurrentVariant.CurrentColor.Price + pColor.Price;
		AppModel.pCurrentVariant.CurrentColor = pColor;
		LoadColor();
	}
	public void LoadAlloy()
	{
		
	}
	
	public void LoadColor()
	{

		// Catalogue channels run from 0 to 255 and Unity colours from 0 to 1. For example, 255,
		// 128, 0 gives 1, about 0.502, 0.
		float r_val = AppModel.pCurrentVariant.CurrentColor.RValue / 255f;
		float g_val = AppModel.pCurrentVariant.CurrentColor.GValue / 255f;
		float b_val = AppModel.pCurrentVariant.CurrentColor.BValue / 255f;
		Color cColorUsed = new Color(r_val, g_val, b_val, 1);
		
		// Paint goes through this door's sharedMaterial, so every renderer sharing that material
		// changes too. If no object with this name exists, nothing is painted.
		GameObject backDoor = GameObject.Find( "backDoor_L2" );
		if( backDoor != null )
		{
			backDoor.renderer.sharedMaterial.SetColor("_Color", cColorUsed);
			// These flake values are the defaults; only Candy White overrides them below.
			backDoor.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 5.0f);
			backDoor.renderer.sharedMaterial.SetFloat("_FlakePower", 0.5f);

			// Colour names are compared as exact strings. Any other name gets the grey secondary
			// paint colour and keeps the default specular colour.
			if( AppModel.pCurrentVariant.CurrentColor.Name == "Magic Black" )
			{
				backDoor.renderer.sharedMaterial.SetColor("_paintColor2", new Color(0.059f, 0.059f, 0.059f, 1f));
				backDoor.renderer.sharedMaterial.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
			}
			else if( AppModel.pCurrentVariant.CurrentColor.Name == "Candy White" )
			{
				backDoor.renderer.sharedMaterial.SetColor("_paintColor2", new Color(1, 1, 1, 1f));
				backDoor.renderer.sharedMaterial.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				backDoor.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 1f);
				backDoor.renderer.sharedMaterial.SetFloat("_FlakePower", 0.7f);
			}
			else
			{
				backDoor.renderer.sharedMaterial.SetColor("_paintColor2", new Color(0.51f, 0.54f, 0.55f, 1f));
			}

			// Elegance variants have a bonnet and two more surfaces with their own materials.
			// These three objects must exist for this model.
			if( AppModel.pCurrentVariant.Model == "Elegance" )
			{
			
			GameObject bon = GameObject.Find( "Bonet_Elegance" );
			// After .material has been read, the renderer holds its own copy, so the later
			// sharedMaterial calls on bon edit that copy.
			bon.renderer.material.SetColor("_Color", cColorUsed);
				GameObject cross = GameObject.Find ("polySurface2579");
				GameObject vcross = GameObject.Find ("polySurface2584");
				cross.renderer.material.SetColor("_Color", cColorUsed);
				vcross.renderer.material.SetColor("_Color", cColorUsed);
				
				bon.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 5.0f);
				bon.renderer.sharedMaterial.SetFloat("_FlakePower", 0.5f);
			cross.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 5.0f);
			cross.renderer.sharedMaterial.SetFloat("_FlakePower", 0.5f);
			vcross.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 5.0f);
			vcross.renderer.sharedMaterial.SetFloat("_FlakePower", 0.5f);

			if( AppModel.pCurrentVariant.CurrentColor.Name == "Magic Black" )
			{
				bon.renderer.sharedMaterial.SetColor("_paintColor2", new Color(0.059f, 0.059f, 0.059f, 1f));
				bon.renderer.sharedMaterial.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				cross.renderer.material.SetColor("_paintColor2", new Color(0.059f, 0.059f, 0.059f, 1f));
				vcross.renderer.material.SetColor("_paintColor2", new Color(0.059f, 0.059f, 0.059f, 1f));
				cross.renderer.material.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				vcross.renderer.material.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
			}
			else if( AppModel.pCurrentVariant.CurrentColor.Name == "Candy White" )
			{
				bon.renderer.sharedMaterial.SetColor("_paintColor2", new Color(1, 1, 1, 1f));
				bon.renderer.sharedMaterial.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				cross.renderer.material.SetColor("_paintColor2", new Color(1, 1, 1, 1f));
				vcross.renderer.material.SetColor("_paintColor2", new Color(1, 1, 1, 1f));
				cross.renderer.material.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				vcross.renderer.material.SetColor("_SpecColor", new Color(0.48f, 0.48f, 0.48f, 1));
				
				bon.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 1f);
				bon.renderer.sharedMaterial.SetFloat("_FlakePower", 0.7f);
				cross.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 1f);
				cross.renderer.sharedMaterial.SetFloat("_FlakePower", 0.7f);
				vcross.renderer.sharedMaterial.SetFloat("_OuterFlakePower", 1f);
				vcross.renderer.sharedMaterial.SetFloat("_FlakePower", 0.7f);
				
			}
			else
			{
				bon.renderer.sharedMaterial.SetColor("_paintColor2", new Color(0.51f, 0.54f, 0.55f, 1f));
				cross.renderer.material.SetColor("_paintColor2", new Color(0.51f, 0.54f, 0.55f, 1f));
				vcross.renderer.material.SetColor("_paintColor2", new Color(0.51f, 0.54f, 0.55f, 1f));
			}

			}
		}
	}
	public void LoadAccessory()
	{
		List<components.VariantAccessory> accessories = AppModel.pCurrentVariant.GetSupportedAccessories();
		// Brings the scene in line with every supported accessory's Equipped flag after a variant
		// change.
		for( int i = 0; i < accessories.Count; i ++ )
		{
			// The total was reset to the variant's price, so an accessory still fitted is counted
			// again: IntantiateAccessory keeps it, and RemoveAccessory takes its price off once more.
			if( GameObject.Find( accessories[ i ].Name ) != null )
				AppModel.fNetPrice += accessories[ i ].Price;
			if (accessories[i].Equipped == true)
			{
				StartCoroutine( IntantiateAccessory( accessories[ i ] ));
			}
			else
			{
				StartCoroutine( RemoveAccessory( accessories[ i ] ) );
			}
		}
		
	}
	/// <summary>
	/// Fitting is idempotent. If an object with the accessory's name already exists, nothing is
	/// loaded and no price is added.
	/// </summary>
	IEnumerator IntantiateAccessory( components.VariantAccessory accessory )
	{
		if( GameObject.Find( accessory.Name ) != null )
			yield break;

		// Only one wheel accessory is fitted at a time: the stock wheels are hidden, and the first
		// other equipped wheel is unflagged and removed.
		if( accessory.Category == "Wheels" )
		{	
			HideOriginalWheels();
			
			List<components.VariantAccessory> accessories = AppModel.pCurrentVariant.GetSupportedAccessories();
			for( int i = 0; i < accessories.Count; i ++ )
			{
				if(accessories[i].Category == "Wheels" && accessories[i].Equipped == true && accessories[i].Name != accessory.Name)
				{
					accessories[ i ].Equipped = false;
					StartCoroutine( RemoveAccessory( accessories[ i ] ) );
					break;
				}
			}
		}
		
		GameObject access = null;
		// The parent is looked up before the yield, so the scene lookup happens when the request
		// starts.
		GameObject parent = GameObject.Find( accessory.GameObjectName );
		AssetBundleRequest loadedObj = AppModel.asset_Accessories.LoadAsync( accessory.Name,
							 					typeof(GameObject) );
		// The coroutine pauses here until the asset bundle request has finished loading.
		yield return loadedObj;
		// Another request for the same accessory may have fitted it while this one loaded.
		if( GameObject.Find( accessory.Name ) != null )
			yield break;
		if( loadedObj != null  )
		{
			access = (GameObject) Instantiate( loadedObj.asset );
		}
		AppModel.fNetPrice += accessory.Price;
		if( access != null )
		{
			// Renaming to the accessory name is what lets the duplicate check above and
			// RemoveAccessory find this instance later, with or without its parent.
			if( parent != null ) access.transform.parent = parent.transform;
			// The accessory name is what GameObject.Find looks for in the duplicate checks, in
			// RemoveAccessory and in LoadAccessory's price count.
			access.name = accessory.Name;

		}
	}
	/// <summary>
	/// Price is subtracted only when an object with the accessory's name is found, so removing an
	/// accessory that is not fitted leaves the total unchanged. StartCoroutine runs this body up to
	/// its yield immediately.
	/// </summary>
	IEnumerator RemoveAccessory( components.VariantAccessory accessory )
	{
		GameObject access = GameObject.Find( accessory.Name );
		if( access != null)
		{
			GameObject.Destroy( access );
			AppModel.fNetPrice -= accessory.Price;
			yield return null;
		}
	}
	/// <summary>
	/// Each step reads AppModel.pCurrentVariant, so the variant must be set first, as
	/// OnVariantSelected does.
	/// </summary>
	public void LoadVariant()
	{
		_VariantChangesScript.UpdateChanges();

		LoadAccessory();
		LoadColor();
	}
	private void HideOriginalWheels()
	{
		// Both the object and its renderer are checked, so a scene lacking either stock wheel set
		// is left as it is.
		if(GameObject.Find("Alloys") != null && GameObject.Find("Alloys").renderer != null)
			GameObject.Find("Alloys").renderer.enabled = false;
			
		if(GameObject.Find("WheelCaps") != null && GameObject.Find("WheelCaps").renderer != null)
			GameObject.Find("WheelCaps").renderer.enabled = false;
	}
	
	/// <summary>
	/// Restores the stock wheel set named by WheelType. For any other WheelType, both sets keep
	/// their current visibility.
	/// </summary>
	private void ShowOriginalWheels()
	{
		if(AppModel.pCurrentVariant.WheelType == EWheels.eWheels_Alloys)
		{
			if(GameObject.Find("Alloys") != null && GameObject.Find("Alloys").renderer != null)
				GameObject.Find("Alloys").renderer.enabled = true;
				
			if(GameObject.Find("WheelCaps") != null && GameObject.Find("WheelCaps").renderer != null)
				GameObject.Find("WheelCaps").renderer.enabled = false;
		}
		else if(AppModel.pCurrentVariant.WheelType == EWheels.eWheels_WheelCap)
		{
			if(GameObject.Find("Alloys") != null && GameObject.Find("Alloys").renderer != null)
				GameObject.Find("Alloys").renderer.enabled = false;
				
			if(GameObject.Find("WheelCaps") != null && GameObject.Find("WheelCaps").renderer != null)
				GameObject.Find("WheelCaps").renderer.enabled = true;
		}
	}
}
