using System.Threading;
using FreeNetUnity;
using GameServerStandIn;
using ProtoBufLobby_Connect;
using ProtoHeaderPackage;
using UnityEngine.Headless;
using Xunit;

public class NetworkTests
{
    [Fact]
    public void GatewayAnswersChangeServerWithTheLobbysPort()
    {
        // Start returns the server itself, and the Stop in the finally block shuts it down even
        // when an assertion fails.
        GameServer server = new GameServer(new GameServerSettings()).Start();
        try
        {
            CNetworkManager.Instance.Initialize();
            CFreeNetUnityService gateway = CNetworkManager.servers[CNetworkManager.eServer.Gateway].server;
            ProtoLobby_Connect answer = null;
            CFreeNetUnityService.StatusChangedHandler onStatus = (slot, status) =>
            {
                if (status != NETWORK_EVENT.connected) return;
                var request = new ProtoLobby_Connect
                {
                    packet_index = 20001,
                    proto_change_server_req = new ProtoLobby_Connect.ProtoChangeServer_Req { req = 1 },
                };
                CNetworkManager.Instance.send(slot, ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, request));
            };
            CFreeNetUnityService.MessageHandler onMessage = (slot, msg) => ProtocolUtility.HeaderProcess(msg, header =>
                answer = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Connect>(header, EnumPacketGroup.ePacket_Group_Lobby_Connect, out _));
            gateway.appcallback_on_status_changed_scene_only += onStatus;
            gateway.appcallback_on_message_scene_only += onMessage;

            CNetworkManager.Instance.Connect(CNetworkManager.eServer.Gateway, server.Host, server.GatewayPort.ToString(), false);
            // Runs up to 500 frames with a 10 ms sleep each, about five seconds, and ends early
            // once the message handler has set the answer.
            for (int frame = 0; frame < 500 && answer == null; frame++)
            {
                Host.Frame();
                Thread.Sleep(10);
            }
            CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.Gateway);
            gateway.appcallback_on_status_changed_scene_only -= onStatus;
            gateway.appcallback_on_message_scene_only -= onMessage;

            Assert.Equal(server.Host, answer.proto_change_server_res.host_name);
            Assert.Equal(server.LobbyPort, answer.proto_change_server_res.host_port);
        }
        finally
        {
            server.Stop();
        }
    }
}
