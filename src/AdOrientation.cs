/// <summary>
/// Two ad orientations; an unset field of this type defaults to HORIZONTAL.
/// </summary>
public enum AdOrientation
{
	HORIZONTAL,					// 0
	VERTICAL					// 1
}
