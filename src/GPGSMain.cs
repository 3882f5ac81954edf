/// <summary>
/// Holds constant string IDs for two achievements and one leaderboard.
/// </summary>
public static class GPGSMain
{
	public const string achievement_gps___ = "YOUR_ACHIEVEMENT_GPS_ID";
	public const string leaderboard___ = "YOUR_LEADERBOARD_ID";
	public const string achievement___ = "YOUR_ACHIEVEMENT_ID";
}
