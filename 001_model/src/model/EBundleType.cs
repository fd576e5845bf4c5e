/*
 * Marks what an asset bundle holds: variant, alloy or accessory content.
 */
using UnityEngine;

namespace model
{
public enum EBundleType
{
	eBundleType_Variant,
	eBundleType_Alloy,
	eBundleType_Accessory
}
}
