/*
 * Declares the interfaces for results of Google Play Games calls. Result carries a Status, and
 * ResultCallback receives a typed result. Stats.loadPlayerStats returns a pending result whose
 * loaded value exposes a PlayerStats record of per-player session and spending figures.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}
namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// R is constrained to Result, so any callback target can report its Status.
	/// </summary>
	public interface ResultCallback<R>
		where R : Result
	{
		void onResult(R arg_Result_1);
	}
}
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats
	{
		float getAverageSessionLength();
		
		float getChurnProbability();
		
		int getDaysSinceLastPlayed();
		
		int getNumberOfPurchases();
		
		int getNumberOfSessions();
		
		float getSessionPercentile();
		
		float getSpendPercentile();
	}
}
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
	}
}
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult
		: Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}
}
