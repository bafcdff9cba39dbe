/*
 * Declares a player-stats service: loadPlayerStats takes an API client and a flag, and returns a
 * pending result that carries the loaded stats object.
 */
using GooglePlayGames.OurUtils;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats {
public interface Stats  {

		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
}
}
