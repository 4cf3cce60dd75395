/*
 * Builds a lobby-connect change-server request with ProtocolUtility.MakePacket, then feeds a fresh
 * CPacket made from its buffer and size back through HeaderProcess and ProtoBufHeaderProcess. This
 * checks that the sending and receiving sides agree on the packet format.
 */
using FreeNet;
using ProtoBufLobby_Connect;
using ProtoHeaderPackage;
using Xunit;

public class ContractTests
{
    [Fact]
    public void ChangeServerRequestMadeByMakePacketIsReadBackByHeaderProcess()
    {
        var request = new ProtoLobby_Connect
        {
            packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eChange_Server,
            proto_change_server_req = new ProtoLobby_Connect.ProtoChangeServer_Req { req = 1 },
        };
        CPacket sent = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, request);
        sent.record_size();

        ProtoLobby_Connect read = null;
        bool isReceived = false;
        ProtocolUtility.HeaderProcess(new CPacket(sent.buffer, sent.size), header =>
            read = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Connect>(header, EnumPacketGroup.ePacket_Group_Lobby_Connect, out isReceived));

        Assert.True(isReceived);
        // The request was built from EnumPacketIndex.eChange_Server, so this pins that enum value
        // to 20001 on the wire. The null response field below shows that only the request part
        // came back.
        Assert.Equal(20001, read.packet_index);
        Assert.Equal(1, read.proto_change_server_req.req);
        Assert.Null(read.proto_change_server_res);
    }
}
