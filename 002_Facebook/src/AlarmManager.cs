/*
 * Receives lobby server messages and passes alarm responses to whatever is assigned to
 * delegateAlarm. Start subscribes on_message to the lobby server's scene-only callback, and
 * OnDestroy removes it, so messages are handled only while this component exists. Each packet is
 * unwrapped into a header and parsed as a lobby main-menu message. Only the alarm packet index is
 * forwarded.
 */
using System;
using FreeNet;
using FreeNetUnity;
using ProtoBufLobby_MainMenu;
using ProtoHeaderPackage;

/// <summary>
/// AlarmManager
/// </summary>
public class AlarmManager : UnityEngine.MonoBehaviour
{
    public enum AlarmPivot
    {
        e1010 = 1010,
        e1020 = 1020,
        /// <summary>
        /// A member without its own value takes the previous value plus one, so e1021 is 1021 and
        /// e1022 is 1022.
        /// </summary>
        e1021,
        e1022,
        e1030 = 1030,
        e1031,
        e1032,
        e1040 = 1040,
        e1041,
        e1050 = 1050,
        e1110 = 1110,
        e1120 = 1120,
        e1130 = 1130
    } // AlarmPivot

    public Action<ProtoLobby_MainMenu.ProtoAlarm_Res> delegateAlarm;

    // Use this for initialization
    void Start()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
    } // end Start


    void OnDestroy()
    {
        delegateAlarm = null;
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
    } // end OnDestroy


    void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    } // end on_message


    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isChecked = false;
        ProtoLobby_MainMenu result = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_MainMenu>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, out isChecked);
        // If the header is not accepted for the lobby main-menu group, result is ignored and
        // nothing is forwarded.
        if (isChecked == true)
        {
                int packet_idx = result.packet_index;
                if (packet_idx == (int)ProtoLobby_MainMenu.EnumPacketIndex.eAlarm)
                {
                    // When no listener is assigned, alarm responses are dropped.
                    if (delegateAlarm != null)
                        delegateAlarm(result.proto_alarm_list_res);
                }
        }
    } // end on_protobuf_message
} // end AlarmManager
