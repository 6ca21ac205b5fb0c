/// <summary>
/// Gender values for ads; an unset field defaults to UNKNOWN.
/// </summary>
public enum AdGender
{
	UNKNOWN,					// 0
	MALE,						// 1
	FEMALE						// 2
}
