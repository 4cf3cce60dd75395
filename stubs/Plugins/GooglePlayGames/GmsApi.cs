// Stand-in for the Google Play Games plug-in: the Java bindings of Google Play services that the
// client's Com/Google/Android/Gms interfaces name (the API client, a pending result, a status and
// the player stats with its load result). The Java side is absent; none of these is ever made.
namespace Com.Google.Android.Gms.Common.Api
{
	public class GoogleApiClient
	{
	}

	public class PendingResult<R>
	{
	}

	public class Status
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats
	{
	}

	public class Stats_LoadPlayerStatsResultObject
	{
	}
}
