// Part of the stand-in for the game's servers and asset server: its settings (settings.xml beside the
// program), the loopback host and the ports of the gateway, lobby and room (TCP) and of the asset
// server (HTTP). A port of 0 means a free port, chosen at Start; a new instance has host 127.0.0.1 and
// all ports 0, which is what a test wants.
using System.IO;
using System.Xml.Serialization;

namespace GameServerStandIn
{
	public class GameServerSettings
	{
		public string Host = "127.0.0.1";
		public int GatewayPort;
		public int LobbyPort;
		public int RoomPort;
		public int HttpPort;

		/// <summary>Reads the settings file; null reads stubs/GameServer/settings.xml.</summary>
		public static GameServerSettings Load(string path = null)
		{
			using (FileStream file = File.OpenRead(path ?? Path.Combine(GameServer.Folder, "settings.xml")))
			{
				return (GameServerSettings)new XmlSerializer(typeof(GameServerSettings)).Deserialize(file);
			}
		}
	}
}
