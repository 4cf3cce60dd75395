// Part of the stand-in for the game's servers: one request as received, for GameServer.Requests.
using ProtoHeaderPackage;

namespace GameServerStandIn
{
	public class ReceivedRequest
	{
		public ServerRole Server { get; set; }
		public EnumPacketGroup Group { get; set; }
		public int PacketIndex { get; set; }
		/// <summary>The decoded contract envelope (e.g. a ProtoLobby_Connect); null for a group with no known envelope.</summary>
		public object Message { get; set; }

		public override string ToString()
		{
			return Server + " " + Group + " " + PacketIndex + " " + (Message == null ? "?" : Message.GetType().Name);
		}
	}
}
