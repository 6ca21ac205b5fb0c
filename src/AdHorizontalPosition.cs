/// <summary>
/// Horizontal ad placement choices; an unset field defaults to CENTER_HORIZONTAL.
/// </summary>
public enum AdHorizontalPosition
{
	CENTER_HORIZONTAL,			// 0
	LEFT,						// 1
	RIGHT						// 2
}
