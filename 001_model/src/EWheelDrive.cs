/// <summary>
/// Drive layout of a variant; DataLoader casts the catalogue's integer "drive" field to it, so 0 is
/// front and 2 is four-wheel.
/// </summary>
public enum EWheelDrive
{
	eWheelDrive_Front,
	eWheelDrive_Rear,
	eWheelDrive_4WheelDrive
}
