/*
 * Tells per server whether its connection is up: ProtoNotice sends keep-alives only while it is.
 * Create subscribes once to the lobby's and room's persistent status delegates, which keep
 * serverStatus in step with the connection events; ReInit marks both down again.
 */
using System.Collections.Generic;
using FreeNetUnity;

public static class NetworkState
{
	public static Dictionary<CNetworkManager.eServer, bool> serverStatus = new Dictionary<CNetworkManager.eServer, bool>()
	{
		{ CNetworkManager.eServer.LobbyServer, false },
		{ CNetworkManager.eServer.RoomServer, false },
	};

	private static bool create = false;

	public static void Create()
	{
		if (!create)
		{
			create = true;

			CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_status_changed += on_status_changed;
			CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed += on_status_changed;
		}
	}

	public static void ReInit()
	{
		serverStatus[CNetworkManager.eServer.LobbyServer] = false;
		serverStatus[CNetworkManager.eServer.RoomServer] = false;
	}

	static void on_status_changed(CNetworkManager.eServer serverIndex, NETWORK_EVENT status)
	{
		serverStatus[serverIndex] = status == NETWORK_EVENT.connected;
	}
}
