/*
 * Holds application-wide state in static fields shared by all scripts. It covers the build type
 * and content URLs, the current view and interior state, the variant list and current variant, and
 * the net price. It also holds the exterior, interior and accessory asset bundles with their URLs,
 * ids and load flags.
 */
using System.Collections.Generic;
using components;
using UnityEngine;

namespace model
{
	public static class AppModel
	{
        public static string sBuildType = "WEB";
        public static string sBaseURL = "jar:file://" + Application.dataPath + "!/assets/android";
        public static string sJsonURL = "/assets/MELLETOR.Json";
        public static ECurrentView eView = ECurrentView.eCurrentView_Exterior;
        public static EInteriorState eInteriorState = EInteriorState.eInteriorState_Free;
        public static List<Variant> aVariants  = new List<Variant>();
        public static Variant pCurrentVariant;
        public static float fNetPrice;
        public static bool bIsDebug = true;
        
        public static string sBundleURL = string.Empty;
        /// <summary>
        /// The -1 ids and empty URLs are the starting values before any bundle is assigned.
        /// </summary>
        public static int iBundleId  = -1;
        
        public static AssetBundle asset_Exterior;

        public static string sInteriorBundleURL = string.Empty;
        public static int iInteriorBundleId  = -1;
		
        public static AssetBundle asset_Interior;
        
        public static string sAccessoryBundleURL = string.Empty;
        public static int iAccessoryBundleId  = -1;
        
        public static AssetBundle asset_Accessories;
		
		public static bool bGUI_Clicked = false;
		
		public static bool bShouldStopOtherScripts = false;

        public static bool bExteriorLoaded = false;
        public static bool bInteriorLoaded = false;
        public static bool bEnvironmentLoaded = false;
        public static bool bAccessoriesLoaded = false;
	}
}
