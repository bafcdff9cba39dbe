/*
 * Declares a platform-specific factory for a platform configuration and a token client. It also
 * fetches player stats for a native API client pointer and passes a status code plus the stats to
 * a callback.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using System;

namespace GooglePlayGames {
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient();

        void GetPlayerStats(IntPtr apiClient,
            Action<CommonStatusCodes, PlayGamesLocalUser.PlayerStats> callback);
    }
}
