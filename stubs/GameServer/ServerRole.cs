// Part of the stand-in for the game's servers: which of the three TCP servers a request came to.
namespace GameServerStandIn
{
	public enum ServerRole
	{
		Gateway,
		Lobby,
		Room,
	}
}
