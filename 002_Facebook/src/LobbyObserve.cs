/*
 * Drives the client side of watching a room. StartObserve creates or reuses one "Observe"
 * GameObject holding this component, and Init listens to lobby messages and asks the lobby to
 * observe a named user. A room-server-info reply stores the room identifiers and address in
 * StaticVariable, listens to the room server and connects to it. On connect,
 * on_room_server_status_changed sends a connect request built from those stored values. A
 * successful connect reply saves the observer key and start parameters, tears down and loads the
 * arena scene in observe mode; a zero port or a failed reply tears down and shows a popup.
 */
using FreeNet;
using ProtoBufLobby_Observe;
using ProtoHeaderPackage;
using ProtoGameRoom;
using ProtoCommon;
using UnityEngine;

public class LobbyObserve : MonoBehaviour
{
    /// <summary>
    /// Shared host object, created lazily by StartObserve. Unity's null comparison treats it as
    /// null once Deinit destroys it, so the next call builds a new one.
    /// </summary>
    static GameObject go = null;

    public static void StartObserve(string name, EnumRelationType relationType)
    {
        if (go == null) { go = new GameObject("Observe"); }

        // Reuses the existing component so only one sits on the object; Init still runs on each
        // call and sends a fresh request.
        LobbyObserve obj = go.GetComponent<LobbyObserve>();
        if (obj == null) { obj = go.AddComponent<LobbyObserve>(); }

        obj.Init(name, relationType);
    }

    public void Init(string name, EnumRelationType relationType)
    {
        // Subscribing before sending means the lobby's reply has a handler when it arrives.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new FreeNetUnity.CFreeNetUnityService.MessageHandler(on_message);

        ProtoLobby_Observe proto = new ProtoLobby_Observe();
        proto.packet_index = (int)ProtoLobby_Observe.EnumPacketIndex.eObserve_Request;
        proto.proto_observe_request_req = new ProtoLobby_Observe.ProtoObserveRequest_Req();
        proto.proto_observe_request_req.user_name = name;
        proto.proto_observe_request_req.relation_type = relationType;

        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Observe, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    public void Deinit()
    {
        // A new delegate with the same target and method compares equal, so this removes the one
        // added in Init.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new FreeNetUnity.CFreeNetUnityService.MessageHandler(on_message);
        Destroy(this.gameObject);
    }

    void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        // HeaderProcess receives on_protobuf_message as the callback for the decoded header. Both
        // lobby and room server messages arrive here.
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    void on_protobuf_message(ProtoHeader protoHeader)
    {
        bool isOK;
        // Packets from another group, or ones that fail to decode, leave isOK false and are
        // ignored.
        ProtoLobby_Observe proto = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Observe>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Observe, out isOK);
        if (isOK == false) { return; }

        switch (proto.packet_index)
        {

            // The echo of the request needs no action.
            case (int)ProtoLobby_Observe.EnumPacketIndex.eObserve_Request:
                {
                }
                break;

            case (int)ProtoLobby_Observe.EnumPacketIndex.eObserve_Room_Server_Info:
                {
                    // A port of 0 means there is no room to join, so the observer stops and shows
                    // a popup.
                    if (proto.proto_observe_room_server_info.port == 0)
                    {
                        Deinit();
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "room_10002"),
                                          Popup.ButtonKind.eOne_Button, null);
                        return;
                    }

                    // Hooked up before Connect so the connected event and the connect reply from
                    // the room server are both caught.
                    CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += new FreeNetUnity.CFreeNetUnityService.MessageHandler(on_message);
                    CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only += new FreeNetUnity.CFreeNetUnityService.StatusChangedHandler(on_room_server_status_changed);

                    // Read back by on_room_server_status_changed to build the connect request.
                    StaticVariable.roomUUID = proto.proto_observe_room_server_info.room_uuid;
                    StaticVariable.gameUUID = proto.proto_observe_room_server_info.room_key;
                    StaticVariable.roomIP = proto.proto_observe_room_server_info.ip;
                    StaticVariable.roomPort = proto.proto_observe_room_server_info.port;

                    SingletonMonoBehaviour<CNetworkManager>.Instance.Connect(CNetworkManager.eServer.RoomServer, proto.proto_observe_room_server_info.ip, proto.proto_observe_room_server_info.port.ToString(), false);
                }
                break;

            case (int)ProtoLobby_Observe.EnumPacketIndex.eObserve_Connect:
                {
                    // Room server handlers are removed before the result is checked, so neither
                    // branch keeps them.
                    CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= new FreeNetUnity.CFreeNetUnityService.MessageHandler(on_message);
                    CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only -= new FreeNetUnity.CFreeNetUnityService.StatusChangedHandler(on_room_server_status_changed);

                    if (proto.proto_observe_connect_res.result.result == 1)
                    {
                        StaticVariable.observerUUID = proto.proto_observe_connect_res.observer_key;
                        StaticVariable.startGameParam = proto.proto_observe_connect_res.start_game;
                        // The component is destroyed before the scene load. The scene parameters
                        // and StaticVariable values carry the observe state across.
                        Deinit();
                        SingletonMonoBehaviour<Scenes>.Instance.AddParam("Observe", true);
                        SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Arena", "isNet", true);

                    }
                    else
                    {
                        // On failure the room connection is dropped as well as the lobby handler.
                        SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
                        Deinit();
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "room_10002"),
                                          Popup.ButtonKind.eOne_Button, null);
                    }
                }
                break;
        }
    }

    void on_room_server_status_changed(CNetworkManager.eServer serverIndex, FreeNetUnity.NETWORK_EVENT status)
    {
        // Any status other than connected is ignored here, including disconnects.
        if (status != FreeNetUnity.NETWORK_EVENT.connected) { return; }

        ProtoLobby_Observe proto = new ProtoLobby_Observe();
        proto.packet_index = (int)ProtoLobby_Observe.EnumPacketIndex.eObserve_Connect;
        proto.proto_observe_connect_req = new ProtoLobby_Observe.ProtoObserveConnect_Req();
        proto.proto_observe_connect_req.room_uuid = StaticVariable.roomUUID;
        proto.proto_observe_connect_req.room_key = StaticVariable.gameUUID;
        // Uses StaticVariable.userName, not the name given to StartObserve.
        proto.proto_observe_connect_req.observer_name = StaticVariable.userName;
        
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Observe, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, msg);
    }
}
