/// <summary>
/// Vertical ad placement choices; an unset field defaults to CENTER_VERTICAL.
/// </summary>
public enum AdVerticalPosition
{
	CENTER_VERTICAL,			// 0
	TOP,						// 1
	BOTTOM						// 2
}
