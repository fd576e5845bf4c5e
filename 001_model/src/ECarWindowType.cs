/// <summary>
/// Window fitment of a variant; DataLoader casts the catalogue's integer "windows" field to it, so
/// 0 is manual and 2 is auto.
/// </summary>
public enum ECarWindowType
{
	eCarWindow_Manual,
	eCarWindow_OnlyFrontAuto,
	eCarWindow_Auto
}
