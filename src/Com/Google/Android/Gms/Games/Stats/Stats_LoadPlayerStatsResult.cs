/*
 * Declares a result type that, beyond its Status, also exposes the loaded PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats {
public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
{
		PlayerStats getPlayerStats();
}
}
