/*
 * Handles the handoff from the lobby server to a room server before a networked match. Start
 * subscribes on_message to both servers and a status handler to the room server; OnDestroy removes
 * them. A room-server-info notice stores the room identity and address, sets connectType to Normal
 * and connects. Once connected, the status handler sends one room-connect request, and a failed
 * connect is retried once before an error popup appears. A start-game reply saves the start
 * parameters, runs delegateStartGame and loads the arena scene.
 */
using UnityEngine;
using System;

public class RoomManager : MonoBehaviour
{
    /// <summary>
    /// Normal means the next room-server connected event should send the room-connect request. None
    /// means a connected event sends nothing.
    /// </summary>
    public enum ConnectType
    {
        None,
        Normal
    }

    /// <summary>
    /// Invoked just before the arena scene load on a successful start-game reply. It is cleared in
    /// OnDestroy.
    /// </summary>
    public Action              delegateStartGame;
    /// <summary>
    /// Sent as stage and param in the room-connect request. Start resets both to 0.
    /// </summary>
    public enInt32             stageIndex;
    public enInt32             difficulty;
    /// <summary>
    /// Number of connect attempts to the current room address: set to 1 on the first attempt and
    /// capped at 2 by the retry logic.
    /// </summary>
    private int                tryConnectCount;
    private enString           roomIP;
    private enInt32            roomPort;
    
    public ConnectType connectType = ConnectType.None;

    void Start()
    {
        stageIndex = 0;
        difficulty = 0;
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only                      += on_message;
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only                       += on_message;        
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only                += on_room_server_status_changed;
    }

    /// <summary>
    /// Removes the same three handlers that Start added. The lobby removal is guarded by a null
    /// check on that delegate.
    /// </summary>
    void OnDestroy()
    {
        delegateStartGame = null;

        if(CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only != null)
            CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only                  -= on_message;        
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only                       -= on_message; 
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only                -= on_room_server_status_changed;
    }

    public void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// Tries the header first as a game-room packet and then as a connect-room packet. Each call
    /// rewrites isProtobuf for its own group.
    /// </summary>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isProtobuf = false;
        
        //게임시작
        ProtoGameRoom.ProtoLobby_GameRoom message_room_result = ProtocolUtility.ProtoBufHeaderProcess<ProtoGameRoom.ProtoLobby_GameRoom>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, out isProtobuf);        
        if (isProtobuf)
        {
            switch (message_room_result.packet_index)
            {
                case (int)ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eStart_Game:
                    {
                        // Success is tested against the literal 1 here, not
                        // ProtoResult.EnumResult.eSuccess as in the connect branch.
                        if (message_room_result.proto_start_game_res.result.result == 1)
                        {
                            // Logs the analytics event only for live ranked or ranked-AI games,
                            // never for replays or observing.
                            if (!StaticVariable.isReplay && !StaticVariable.isObserve)
                            {
                                if (message_room_result.proto_start_game_res.play_mode == ProtoCommon.EnumBattleType.eRankedMatch ||
                                    message_room_result.proto_start_game_res.play_mode == ProtoCommon.EnumBattleType.eRankedMatch_AI)
                                {
                                    GoogleAnalyticsHelper.LogEvent("PlayEvent", "RankedMatch", "Job", (int)StaticVariable.heroJob);
                                }
                            }

                            // Clears any open friend-match popups and stores the start reply in
                            // StaticVariable.startGameParam before leaving the scene.
                            PopupRequestFriendMatch.RemovePopupAll();
                            // 게임 시작 정보 백업
                            StaticVariable.startGameParam = message_room_result.proto_start_game_res;

                            if (delegateStartGame != null)
                            {
                                delegateStartGame();
                            }

                            // Runs after delegateStartGame and passes isNet = true to the arena
                            // scene.
                            SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Arena", "isNet", (object)true);
                        }
                    }
                    break;
            }
        }

        //Room Server 접속
        ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom message_room_connect = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, out isProtobuf);

        if (isProtobuf)
        {
            switch (message_room_connect.packet_index)
            {
                //게임서버 접속 응답
                case (int)ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.EnumPacketIndex.eRoom_Connect:
                    {
                        if(message_room_connect.proto_room_connect_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
                        {
                            // Syncs the room clock from the server time in a successful
                            // room-connect reply.
                            DateTimeControl.SetServerTime(DateTimeControl.TimeServer.eRoom, message_room_connect.proto_room_connect_res.server_time);
                        }
                    }
                    break;
                //게임 룸 서버 IP, Port 통보
                case (int)ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.EnumPacketIndex.eRoom_Server_Info:
                    {
                        //게임 룸 서버 IP, Port 정보 받았음
                        connectType = ConnectType.Normal;
                        StaticVariable.roomUUID = message_room_connect.proto_room_server_info_noti.room_uuid;
                        StaticVariable.gameUUID = message_room_connect.proto_room_server_info_noti.room_key;
                        
                        // Counts this first attempt, so a single connect_failed still allows one
                        // retry.
                        tryConnectCount = 1;
                        // Drops any existing room connection before connecting to the new address.
                        SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
                        // The address is kept in StaticVariable because the retry in
                        // on_room_server_status_changed reconnects from there.
                        StaticVariable.roomIP = message_room_connect.proto_room_server_info_noti.room_server_ip;
                        StaticVariable.roomPort = message_room_connect.proto_room_server_info_noti.room_server_port;
                        SingletonMonoBehaviour<CNetworkManager>.Instance.Connect(CNetworkManager.eServer.RoomServer, message_room_connect.proto_room_server_info_noti.room_server_ip,
                                                                                    message_room_connect.proto_room_server_info_noti.room_server_port.ToString(), false);
                    }
                    break;
            }
        }
    }

    private void on_room_server_status_changed(CNetworkManager.eServer serverIndex, FreeNetUnity.NETWORK_EVENT status)
    {
        switch (status)
        {
            case FreeNetUnity.NETWORK_EVENT.connected:
                switch (connectType)
                {
                    // Only a connection started by a room-server-info notice sends the
                    // authentication request carrying room uuid, key, stage and difficulty.
                    case ConnectType.Normal:
                        {
                            //로비서버에 게임 룸서버 인증 요청
                            ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom req = new ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom();
                            req.packet_index                            = (int)ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.EnumPacketIndex.eRoom_Connect;
                            req.proto_room_connect_req                  = new ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomConnect_Req();
                            req.proto_room_connect_req.room_uuid        = StaticVariable.roomUUID;
                            req.proto_room_connect_req.room_key         = StaticVariable.gameUUID;
                            req.proto_room_connect_req.stage            = stageIndex;
                            req.proto_room_connect_req.param            = difficulty;
                            
                            FreeNet.CPacket packet                  = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, req);
                            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);
                            // Resets to None so a later connected event does not send the request
                            // again.
                            connectType = ConnectType.None;
                        }
                        break;
                }
                break;

            case FreeNetUnity.NETWORK_EVENT.connect_failed:
                // Trace: the first failure finds count 1, increments it to 2 and reconnects. A
                // second failure finds 2 and shows the room_10001 popup instead.
                if (tryConnectCount < 2)
                {
                    ++tryConnectCount;
                    SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.Connect(CNetworkManager.eServer.RoomServer, StaticVariable.roomIP.ToString(),
                                                                                StaticVariable.roomPort.ToString(), false);
                }
                else
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                       Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "room_10001"), Popup.ButtonKind.eOne_Button,
                       null);

                break;
        }
    }
}
