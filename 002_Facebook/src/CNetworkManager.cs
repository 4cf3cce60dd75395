/*
 * Keeps one FreeNetUnity service per server (gateway, lobby, room) in the static servers table, kept
 * across scenes. Initialize makes the missing slots and leaves existing ones, with their connections
 * and subscribers, as they are, so it can run on every lobby load. Connect, Disconnect and send act
 * on one slot; send records the packet's size and drops it silently while that slot is not
 * connected. Update hands each slot's received packets and status changes to its handlers on the
 * main thread.
 */
using System.Collections.Generic;
using FreeNet;
using FreeNetUnity;

public class CNetworkManager : SingletonMonoBehaviour<CNetworkManager>
{
	// LobbyServer and RoomServer are 0 and 1: keep-alive replies carry them as numbers.
	public enum eServer
	{
		LobbyServer = 0,
		RoomServer = 1,
		Gateway = 2,
	}

	public class ServerInfo
	{
		public CFreeNetUnityService server;
	}

	public static Dictionary<eServer, ServerInfo> servers = new Dictionary<eServer, ServerInfo>();

	static readonly eServer[] serverList = new eServer[] { eServer.LobbyServer, eServer.RoomServer, eServer.Gateway };

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public void Initialize()
	{
		foreach (eServer server in serverList)
		{
			if (!servers.ContainsKey(server))
			{
				servers.Add(server, new ServerInfo() { server = new CFreeNetUnityService(server) });
			}
		}
	}

	// The port comes as text; one that is not a number fails to connect like a closed one. Every
	// caller passes false for the last argument and nothing reads it.
	public void Connect(eServer server, string host, string port, bool option)
	{
		int portNumber;
		int.TryParse(port, out portNumber);
		servers[server].server.connect(host, portNumber);
	}

	public void Disconnect(eServer server)
	{
		servers[server].server.disconnect();
	}

	public bool IsConnect(eServer server)
	{
		return servers[server].server.is_connected();
	}

	public void send(eServer server, CPacket msg)
	{
		msg.record_size();
		servers[server].server.send(msg);
	}

	void Update()
	{
		foreach (eServer server in serverList)
		{
			ServerInfo info;
			if (servers.TryGetValue(server, out info))
			{
				info.server.update();
			}
		}
	}
}
