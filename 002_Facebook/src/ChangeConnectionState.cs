/*
 * Sends one request to the lobby server asking it to change this user's connection state. Change
 * wraps the given state in a Manager_Notice protobuf message, packs it into a packet and sends it
 * without waiting for a reply.
 */
using FreeNetUnity;
using ProtoBufManager_Notice;
using ProtoHeaderPackage;

public class ChangeConnectionState
{
	public ChangeConnectionState()
	{
	}

	public static void Change(ProtoCommon.EnumUserConnectionState state)
	{
		// The packet_index picks which sub-message the receiver reads, so it has to match the
		// request field that is filled in below.
		ProtoManager_Notice ProtoManager_Notice = new ProtoManager_Notice();
		ProtoManager_Notice.packet_index = (int)ProtoManager_Notice.EnumPacketIndex.eChangeConnectionState;
		ProtoManager_Notice.proto_change_connection_state_req = new ProtoManager_Notice.ProtoChangeConnectionState_Req();
		ProtoManager_Notice.proto_change_connection_state_req.connect_state = state;
		FreeNet.CPacket packet = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Manager_Notice, ProtoManager_Notice);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
	}
}
