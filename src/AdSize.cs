/// <summary>
/// Ad size choices; an unset field of this type defaults to BANNER.
/// </summary>
public enum AdSize
{
	BANNER,						// 0
	IAB_MRECT,					// 1
	IAB_BANNER,					// 2
	IAB_LEADERBOARD,			// 3
	SMART_BANNER				// 4
}
