/*
 * Receives room-server messages during a game, keeps them in sequence order, and passes each
 * accepted header to the nine NetworkInGame_* handlers in a fixed order. Initialize subscribes
 * on_message to the room server's scene-only callback and initializes the handlers. DeInitialize
 * undoes both. on_message hands the raw packet to ProtocolUtility.HeaderProcess, which calls
 * on_protobuf_message with the parsed header. on_protobuf_message and RequestDifferentialPacket
 * share messageSeq and waitForDifferentialPacket, so a detected gap sends one lost-packet request
 * until an in-order message arrives.
 */
using UnityEngine;

public class NetworkInGame : Singleton<NetworkInGame>
{
   
    /// <summary>
    /// Last accepted message_seq. It is -1 after Initialize, and while it stays negative every
    /// message that carries a sequence number is dropped.
    /// </summary>
    public int messageSeq;
    /// <summary>
    /// True while a lost-packet request is outstanding. It keeps RequestDifferentialPacket from
    /// sending again until an in-order message clears it.
    /// </summary>
    public bool waitForDifferentialPacket;

    public void Initialize()
    {
        messageSeq = -1;
        waitForDifferentialPacket = false;
        // Because this subscribes with +=, calling Initialize a second time without DeInitialize
        // would deliver each message twice.
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += on_message;
        Singleton<NetworkInGame_Separator>.Instance.Initialize();
        Singleton<NetworkInGame_Manager>.Instance.Initialize();
        Singleton<NetworkInGame_InGame>.Instance.Initialize();
        Singleton<NetworkInGame_Card>.Instance.Initialize();
        Singleton<NetworkInGame_Unit>.Instance.Initialize();
        Singleton<NetworkInGame_Hero>.Instance.Initialize();
        Singleton<NetworkInGame_Turn>.Instance.Initialize();
        Singleton<NetworkInGame_Info>.Instance.Initialize();
        Singleton<NetworkInGame_Gesture>.Instance.Initialize();
    }

    public void DeInitialize()
    {
        Singleton<NetworkInGame_Separator>.Instance.DeInitialize();
        Singleton<NetworkInGame_Manager>.Instance.DeInitialize();
        Singleton<NetworkInGame_InGame>.Instance.DeInitialize();
        Singleton<NetworkInGame_Card>.Instance.DeInitialize();
        Singleton<NetworkInGame_Unit>.Instance.DeInitialize();
        Singleton<NetworkInGame_Hero>.Instance.DeInitialize();
        Singleton<NetworkInGame_Turn>.Instance.DeInitialize();
        Singleton<NetworkInGame_Info>.Instance.DeInitialize();
        Singleton<NetworkInGame_Gesture>.Instance.DeInitialize();
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_message;
    }

    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        // Headers without a sequence number skip the ordering check and always reach the handlers.
        if (protoHeader.message_seqSpecified == true)
        {
            if (this.messageSeq < 0)
            {
                return;
            }

            // Only exactly messageSeq + 1 is accepted. For example, with messageSeq 5, seq 6 is
            // taken, while 7 (a gap) or 5 (a duplicate) asks for a resend from 5 and the message
            // is not dispatched.
            if (this.messageSeq + 1 != protoHeader.message_seq)
            {
                RequestDifferentialPacket(this.messageSeq);
                return;
            }

            this.messageSeq = protoHeader.message_seq;
            this.waitForDifferentialPacket = false;
        }

        Singleton<NetworkInGame_Separator>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Manager>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_InGame>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Card>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Unit>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Hero>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Turn>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Info>.Instance.MessageProcess(protoHeader);
        Singleton<NetworkInGame_Gesture>.Instance.MessageProcess(protoHeader);
    }

    void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    public void RequestDifferentialPacket(int seq)
    {
        // Once the game has ended, no resend is requested.
        if (StaticVariable.isEndGame)
            return;

        if (waitForDifferentialPacket == false)
        {
            var protoInfo = new ProtoBufInGame_Info.ProtoInGame_Info();
            protoInfo.packet_index = (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eLost_Packet;
            protoInfo.proto_lost_packet_req = new ProtoBufInGame_Info.ProtoInGame_Info.ProtoLostPacket_Req();
            protoInfo.proto_lost_packet_req.message_seq = seq;

            var packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Info, protoInfo);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);

            waitForDifferentialPacket = true;
        }
    }

}
