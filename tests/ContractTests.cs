using System.IO;
using ProtoBufLobby_Connect;
using ProtoHeaderPackage;
using Xunit;

public class ContractTests
{
    [Fact]
    public void ChangeServerRequestRoundTripsInsideAHeader()
    {
        var connect = new ProtoLobby_Connect
        {
            packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eChange_Server,
            proto_change_server_req = new ProtoLobby_Connect.ProtoChangeServer_Req { req = 7 },
        };
        byte[] body;
        using (var stream = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(stream, connect);
            body = stream.ToArray();
        }
        var header = new ProtoHeader
        {
            packet_group = (int)EnumPacketGroup.ePacket_Group_Lobby_Connect,
            message_size = body.Length,
            message_data = body,
            message_sig = "",
        };
        var wire = new MemoryStream();
        ProtoBuf.Serializer.Serialize(wire, header);
        wire.Position = 0;

        var readHeader = ProtoBuf.Serializer.Deserialize<ProtoHeader>(wire);
        var read = ProtoBuf.Serializer.Deserialize<ProtoLobby_Connect>(new MemoryStream(readHeader.message_data));

        Assert.Equal((int)EnumPacketGroup.ePacket_Group_Lobby_Connect, readHeader.packet_group);
        Assert.Equal(20001, read.packet_index);
        Assert.Equal(7, read.proto_change_server_req.req);
        Assert.Null(read.proto_change_server_res);
    }
}
