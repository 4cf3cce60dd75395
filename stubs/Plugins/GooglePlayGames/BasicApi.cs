// Stand-in for the Google Play Games plug-in: the GooglePlayGames.BasicApi types that the client's
// IClientImpl names (the client configuration, the status codes and the player stats). Nothing here
// talks to a game service.
namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
	}

	public enum CommonStatusCodes
	{
	}

	public class PlayerStats
	{
	}
}
