/// <summary>
/// Two mockup styles for ads; an unset field defaults to DARK.
/// </summary>
public enum AdMockupStyle
{
	DARK,						// 0
	LIGHT						// 1
}
