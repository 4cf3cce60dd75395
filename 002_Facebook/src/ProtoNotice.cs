/*
 * Keeps the lobby and room server connections alive and turns server notices into messages on
 * screen. Create builds one persistent game object, and its Init hooks on_message to both servers
 * and starts a ten-second OnTimer loop. Each tick sends a keep-alive request to every server that
 * NetworkState marks as up and raises that server's count in keepAliveCount; a keep-alive reply
 * lowers it again. Incoming packets pass through ProtocolUtility.HeaderProcess to
 * on_protobuf_message. That method handles notice-group packets (keep-alive replies, achievement
 * and mission popups with Play Games reporting, and forced logout) and relation-group packets for
 * friendly match requests, replies, invites and cancellations.
 */
using UnityEngine;
using System.Collections.Generic;

using ProtoHeaderPackage;

public class ProtoNotice : MonoBehaviour
{
	//서버 ALIVE
	private Dictionary<CNetworkManager.eServer, int> keepAliveCount = new Dictionary<CNetworkManager.eServer, int>()
	{
		{ CNetworkManager.eServer.LobbyServer, 0 }, 
		{ CNetworkManager.eServer.RoomServer, 0 }, 
	};

	/// <summary>
	/// Guards Create so that only one ProtoNotice object is built. It is set before Init runs and
	/// is never cleared.
	/// </summary>
	private static bool create = false;
	public static ProtoNotice instance;

	/// <summary>
	/// One-shot callback that runs when the next friendly match request reply arrives, whatever its
	/// result. It is cleared after it runs, so a caller must set it again for each request.
	/// </summary>
	public System.Action delegateFriendlyMatchResult = null;

	public static void Create()
	{

		if (!create)
		{
			create = true;

			GameObject obj = new GameObject("ProtoNotice");
			instance = obj.AddComponent<ProtoNotice>();
			instance.Init();

			// Keeps the object, its timer and its server subscriptions alive across scene loads.
			GameObject.DontDestroyOnLoad(obj);
		}
	}
			
	void Init()
	{
		// CNetworkManager.servers must already hold both the lobby and room entries when Create
		// first runs. If it is empty, no timer or handler is set up, and because create is already
		// true, Init is never tried again.
		if(CNetworkManager.servers.Count > 0)
		{
			// InvokeRepeating finds OnTimer by its name as a string, so renaming that method stops
			// the keep-alive without any error. The first call comes after ten seconds, then one
			// every ten seconds.
			InvokeRepeating("OnTimer", 10.0f, 10.0f);
			CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message += on_message;
			CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message += on_message;
		}
	}

	void OnTimer()
	{
		if (NetworkState.serverStatus[CNetworkManager.eServer.LobbyServer])
		{
			// The counter goes back to zero before each send. Right after a send it reads 1, and a
			// reply brings it back to 0.
			if (keepAliveCount[CNetworkManager.eServer.LobbyServer] != 0)
			{
				keepAliveCount[CNetworkManager.eServer.LobbyServer] = 0;
			}

			ProtoBufManager_Notice.ProtoManager_Notice protoJobChange = new ProtoBufManager_Notice.ProtoManager_Notice();
			protoJobChange.packet_index = (int)ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex.eKeepAlive;

			protoJobChange.proto_keep_alive_req = new ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Req();
			// req is 0 for the lobby server here and 1 for the room server below. The reply's res
			// value is cast to eServer to pick which counter to lower.
			protoJobChange.proto_keep_alive_req.req = 0;

			FreeNet.CPacket packetReq = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Notice, protoJobChange);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packetReq);
			keepAliveCount[CNetworkManager.eServer.LobbyServer]++;
		}

		// Same request as the lobby block, sent only while NetworkState reports the room server as
		// up.
		if (NetworkState.serverStatus[CNetworkManager.eServer.RoomServer])
		{
			if (keepAliveCount[CNetworkManager.eServer.RoomServer] != 0)
			{
				keepAliveCount[CNetworkManager.eServer.RoomServer] = 0;
			}

			ProtoBufManager_Notice.ProtoManager_Notice protoJobChange = new ProtoBufManager_Notice.ProtoManager_Notice();
			protoJobChange.packet_index = (int)ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex.eKeepAlive;

			protoJobChange.proto_keep_alive_req = new ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Req();
			protoJobChange.proto_keep_alive_req.req = 1;

			FreeNet.CPacket packetReq = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Notice, protoJobChange);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packetReq);
			keepAliveCount[CNetworkManager.eServer.RoomServer]++;
		}
	}

	/// <summary>
	/// Ranked-battle achievement ids, indexed by order_num for type 3 achievements. An order_num
	/// past these ten entries is skipped and not reported.
	/// </summary>
	private string[] achievementRankedBattles = new string[]
	{
		"CgkI2riqxYUCEAIQAw",
		"CgkI2riqxYUCEAIQBA",
		"CgkI2riqxYUCEAIQBQ",
		"CgkI2riqxYUCEAIQBg",
		"CgkI2riqxYUCEAIQBw",
		"CgkI2riqxYUCEAIQCA",
		"CgkI2riqxYUCEAIQCQ",
		"CgkI2riqxYUCEAIQCg",
		"CgkI2riqxYUCEAIQCw",
		"CgkI2riqxYUCEAIQDA",
	};
	/// <summary>
	/// Job-level achievement ids in 8 rows of 6. The row is the achievement type minus 11 (types 11
	/// to 18) and the column is order_num; for example, type 13 with order_num 2 reads row 2,
	/// column 2. order_num must be below 6, or the lookup throws IndexOutOfRangeException.
	/// </summary>
	private string[,] achievementJobLevel = new string[,]
	{
		{
			"CgkI2riqxYUCEAIQDQ",
			"CgkI2riqxYUCEAIQDg",
			"CgkI2riqxYUCEAIQDw",
			"CgkI2riqxYUCEAIQEA",
			"CgkI2riqxYUCEAIQEQ",
			"CgkI2riqxYUCEAIQEg",
		},
		{
			"CgkI2riqxYUCEAIQEw",
			"CgkI2riqxYUCEAIQFA",
			"CgkI2riqxYUCEAIQFQ",
			"CgkI2riqxYUCEAIQFg",
			"CgkI2riqxYUCEAIQFw",
			"CgkI2riqxYUCEAIQGA",
		},
		{
			"CgkI2riqxYUCEAIQGQ",
			"CgkI2riqxYUCEAIQGg",
			"CgkI2riqxYUCEAIQGw",
			"CgkI2riqxYUCEAIQHA",
			"CgkI2riqxYUCEAIQHQ",
			"CgkI2riqxYUCEAIQHg",
		},
		{
			"CgkI2riqxYUCEAIQHw",
			"CgkI2riqxYUCEAIQIA",
			"CgkI2riqxYUCEAIQIQ",
			"CgkI2riqxYUCEAIQIg",
			"CgkI2riqxYUCEAIQIw",
			"CgkI2riqxYUCEAIQJA",
		},
		{
			"CgkI2riqxYUCEAIQJQ",
			"CgkI2riqxYUCEAIQJg",
			"CgkI2riqxYUCEAIQJw",
			"CgkI2riqxYUCEAIQKA",
			"CgkI2riqxYUCEAIQKQ",
			"CgkI2riqxYUCEAIQKg",
		},
		{
			"CgkI2riqxYUCEAIQKw",
			"CgkI2riqxYUCEAIQLA",
			"CgkI2riqxYUCEAIQLQ",
			"CgkI2riqxYUCEAIQLg",
			"CgkI2riqxYUCEAIQLw",
			"CgkI2riqxYUCEAIQMA",
		},
		{
			"CgkI2riqxYUCEAIQMQ",
			"CgkI2riqxYUCEAIQMg",
			"CgkI2riqxYUCEAIQMw",
			"CgkI2riqxYUCEAIQNA",
			"CgkI2riqxYUCEAIQNQ",
			"CgkI2riqxYUCEAIQNg",
		},
		{
			"CgkI2riqxYUCEAIQNw",
			"CgkI2riqxYUCEAIQOA",
			"CgkI2riqxYUCEAIQOQ",
			"CgkI2riqxYUCEAIQOg",
			"CgkI2riqxYUCEAIQOw",
			"CgkI2riqxYUCEAIQPA",
		},
	};

	/// <summary>
	/// Each header is parsed twice, once as a notice-group message and once as a relation-group
	/// message. ProtoBufHeaderProcess only decodes when packet_group matches, so at most one of the
	/// two switches runs for a given header. Packet indexes not listed in either switch are
	/// ignored.
	/// </summary>
	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool isReceived;

		ProtoBufManager_Notice.ProtoManager_Notice res = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufManager_Notice.ProtoManager_Notice>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Notice, out isReceived);
		if (isReceived)
		{
			switch ((ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex)res.packet_index)
			{
			case ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex.eKeepAlive:
			{
				// The reply names which server it answers, and only that server's counter goes
				// down.
				--keepAliveCount[(CNetworkManager.eServer)res.proto_keep_alive_res.res];
			}
			break;

			case ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex.eAvhievement:
				{
					// Each entry gets its own popup. Kind 0 is an achievement, kind 1 is a
					// mission, and other kinds are skipped.
					for (int i = 0; i < res.proto_achievement_info_noti.achievement_info.Count; i++)
					{
						if(res.proto_achievement_info_noti.achievement_info[i].kind == 0)
						{
							int type = res.proto_achievement_info_noti.achievement_info[i].type;
							int order_num = res.proto_achievement_info_noti.achievement_info[i].order_num;
							// param1 is read for every achievement before the type switch.
							// achievementTable must therefore have an entry for this type and
							// order_num, even for types that never use the value.
							int param1 = Singleton<TableManager>.Instance.achievementTable[type][order_num].param1;

							var title = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_title_{0}", type));

							// Types with no case below keep an empty description but still show a
							// popup with their title.
							var desc = "";
							switch (type)
							{
								case 1:
									// Type 1 has a separate text for each order_num and is not
									// formatted with param1; for example, order 3 reads
									// achieve_content_1_3.
									desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}_{1}", type, order_num));
									break;
								case 11:
								case 12:
								case 13:
								case 14:
								case 15:
								case 16:
								case 17:
								case 18:
									desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", type));
									desc = string.Format(desc, param1);
									// Maps types 11 to 18 onto rows 0 to 7 of achievementJobLevel.
									int row = type - 11;
									GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress(achievementJobLevel[row, order_num], 100.0f, null);
									break;
								case 2:
								case 3:
									desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", type));
									desc = string.Format(desc, param1);
									if (type == 3)
									{
										// Only order_num values 0 to 9 have a ranked-battle id to
										// report.
										if ((order_num < achievementRankedBattles.Length))
										{
											GooglePlayGames.PlayGamesPlatform.Instance.ReportProgress(achievementRankedBattles[order_num], 100.0f, null);
										}
									}
									break;
								case 4:
									// Type 4 shows a grade name in place of the raw number. param1
									// is padded to two digits, so 3 looks up grade_03.
									var grade = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", param1));
									
									desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", type));
									desc = string.Format(desc, grade);
									break;
								case 101:
								case 102:
									desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", type));
									desc = string.Format(desc, param1);
									break;
							}

							MissionComplete.Show(title, desc);
						}
						else if(res.proto_achievement_info_noti.achievement_info[i].kind == 1)
						{
							
							// Missions use only their type for both texts; order_num and param1
							// play no part.
							int type = res.proto_achievement_info_noti.achievement_info[i].type;

							var title = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("mission_title_{0}", type));
							var desc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("mission_content_{0}", type));

							MissionComplete.Show(title, desc);
							
						}
					}
				}
				break;


			case ProtoBufManager_Notice.ProtoManager_Notice.EnumPacketIndex.eOut:
				{
					// A logout started by the server. The lobby link is always dropped, and the
					// room link only when the player is outside the lobby. Network state is then
					// reset, and the popup's one button quits the game.
					SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.LobbyServer);
					if(StaticVariable.isLobby == false)
						SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
					NetworkState.ReInit();

					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
									, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "quit_10003")
									, Popup.ButtonKind.eOne_Button
									, (popup, b) => { Scenes.Quit();});
				}
				break;
			}
		}

		ProtoBufManager_Relation.ProtoManager_Relation res_Relation = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufManager_Relation.ProtoManager_Relation>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Relation, out isReceived);
		if (isReceived)
		{
			switch ((ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex)res_Relation.packet_index)
			{
			case ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request:
				{
					// Runs before the result is checked, so it fires on success as well as on
					// failure.
					if(delegateFriendlyMatchResult != null)
					{
						delegateFriendlyMatchResult();
						delegateFriendlyMatchResult = null;
					}

					// Only these three failure results hide the loading indicator and show a
					// message. Any other result changes nothing here, so the loading indicator
					// stays up.
					switch(res_Relation.proto_friendly_match_request_res.result.result)
					{
					case (int)ProtoResult.EnumResult.eDeck_Check:
						LoadingProgress.Hide();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
										, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "deck_10001")
										, Popup.ButtonKind.eOne_Button
										, null);
						break;
					case (int)ProtoResult.EnumResult.eFriendlyMatchRefuse:
						LoadingProgress.Hide();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
										, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10005")
										, Popup.ButtonKind.eOne_Button
										, null);
						break;
					case (int)ProtoResult.EnumResult.eFriendlyMatchImposible:
						LoadingProgress.Hide();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
										, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10006")
										, Popup.ButtonKind.eOne_Button
										, null);
						break;
					}
				}
				break;
			case ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Response:
				{
					// Of the replies to this player's own answer to an invite, only the deck check
					// failure is shown.
					switch (res_Relation.proto_friendly_match_response_res.result.result)
					{
					case (int)ProtoResult.EnumResult.eDeck_Check:
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
										, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "deck_10001")
										, Popup.ButtonKind.eOne_Button
										, null);
						break;
					}
				}
				break;
			case ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match:
				{
					// An incoming invite is shown only when the player is in the lobby and no
					// other invite popup is open. Otherwise it is declined at once as Impossible,
					// using the session ids carried in the notice.
					if(StaticVariable.lobbyState == ProtoCommon.EnumUserConnectionState.eLobby && PopupRequestFriendMatch.PopupCount() == 0)
					{
						PopupRequestFriendMatch.Popup(res_Relation.proto_friendly_match_noti);
					}
					else
					{
						PopupRequestFriendMatch.Reject(res_Relation.proto_friendly_match_noti.server_session_id, res_Relation.proto_friendly_match_noti.user_session_id, res_Relation.proto_friendly_match_noti.user_session_seq, ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType.Impossible);
					}
				}
				break;
			case ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request_Cancel:
				{
					// The open invite popup that matches the sender's name is closed before the
					// player is told of the cancellation.
					PopupRequestFriendMatch.RemovePopup(res_Relation.proto_friendly_match_request_cancel_req.name);

					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001")
									, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10007")
									, Popup.ButtonKind.eOne_Button
									, null);
				}
				break;
			}
		}
	}

	void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
	{
		// Shared by both server subscriptions. The server index is not passed on, because each
		// protobuf header carries its own packet group.
		ProtocolUtility.HeaderProcess(msg, (ProtocolUtility.ProtoBufHandler)on_protobuf_message);
	}
}
