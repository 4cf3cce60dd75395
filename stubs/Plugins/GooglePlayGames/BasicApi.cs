// Stand-in for the Google Play Games plug-in: the GooglePlayGames.BasicApi types that the client's
// IClientImpl names (the client configuration and its Builder, the status codes and the player
// stats). Nothing here talks to a game service.
namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}

	public enum CommonStatusCodes
	{
		Success = 0,
	}

	public class PlayerStats
	{
	}
}
