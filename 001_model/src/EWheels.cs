/// <summary>
/// Wheel kind of a variant; DataLoader casts the catalogue's integer "wheels" field to it, so 0 is
/// alloys and 1 is wheel caps.
/// </summary>
public enum EWheels
{
	eWheels_Alloys,
	eWheels_WheelCap
}
