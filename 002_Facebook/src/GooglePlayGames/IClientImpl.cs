/*
 * Builds a platform configuration from client settings, creates token clients, and loads player
 * stats from a native pointer, passing a status code and the stats to a callback.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(System.IntPtr apiClientPtr, System.Action<CommonStatusCodes, PlayerStats> callback);
    }
}
