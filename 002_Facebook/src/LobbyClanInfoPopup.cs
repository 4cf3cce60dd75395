using FreeNet;
using FreeNetUnity;
using ProtoBufLobby_Clan;
using ProtoHeaderPackage;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LobbyClanInfoPopup : Popup
{
	private static GameObject loadedObject;

	private TextBinder textClanName;

	private TextBinder textClanIntroduce;

	private TextBinder textLeaderName;

	private TextBinder textMemberCount;

	private TextBinder textTrophy;

	private TextBinder textTerms;

	private string clanName;

	public static LobbyClanInfoPopup Popup(string clanName, bool isRegister)
	{
		if (LobbyClanInfoPopup.loadedObject == null)
		{
			LobbyClanInfoPopup.loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Clan_Info.prefab", ResourceLoader.eResourceLocation.External);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(LobbyClanInfoPopup.loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
		LobbyClanInfoPopup lobbyClanInfoPopup = gameObject.AddComponent<LobbyClanInfoPopup>();
		lobbyClanInfoPopup.Init(clanName, isRegister);
		return lobbyClanInfoPopup;
	}

	public void Init(string clanName, bool isRegister)
	{
		this.clanName = clanName;
		GameObject gameObject = base.gameObject.FindChild("Object_Info", false);
		this.textClanName = TextBinder.FindObjectByName(gameObject, "Text_Clan_Name", false);
		this.textClanIntroduce = TextBinder.FindObjectByName(gameObject, "Text_Clan_Introduce", false);
		GameObject gameObject2 = gameObject.FindChild("Image_Box", false);
		this.textLeaderName = TextBinder.FindObjectByName(gameObject2, "Text_Leader_Name", false);
		this.textMemberCount = TextBinder.FindObjectByName(gameObject2, "Text_Member_Count", false);
		this.textTrophy = TextBinder.FindObjectByName(gameObject2, "Text_Trophy", false);
		this.textTerms = TextBinder.FindObjectByName(gameObject2, "Text_Terms", false);
		this.textClanName.text = string.Empty;
		this.textClanIntroduce.text = string.Empty;
		this.textLeaderName.text = string.Empty;
		this.textMemberCount.text = string.Empty;
		this.textTrophy.text = string.Empty;
		this.textTerms.text = string.Empty;
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(this.ClosePopup));
		if (isRegister)
		{
			base.Init(global::Popup.ButtonKind.eTwo_Button, new Action<Popup, bool>(this.OnButtonAction));
		}
		else
		{
			base.Init(global::Popup.ButtonKind.eOne_Button, delegate(Popup popup, bool b)
			{
				SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
			});
		}
		ProtoBufLobby_Clan.ProtoLobby_Clan protoLobby_Clan = new ProtoBufLobby_Clan.ProtoLobby_Clan();
		protoLobby_Clan.packet_index = 2561;
		protoLobby_Clan.proto_clan_info_req = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoClanInfo_Req();
		protoLobby_Clan.proto_clan_info_req.clan_name = clanName;
		CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, protoLobby_Clan);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new CFreeNetUnityService.MessageHandler(this.on_message);
	}

	private bool ClosePopup()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new CFreeNetUnityService.MessageHandler(this.on_message);
		UnityEngine.Object.Destroy(base.gameObject);
		return true;
	}

	public void OnButtonAction(Popup popup, bool b)
	{
		if (b)
		{
			ProtoBufLobby_Clan.ProtoLobby_Clan protoLobby_Clan = new ProtoBufLobby_Clan.ProtoLobby_Clan();
			protoLobby_Clan.packet_index = 2049;
			ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoEnroll_Req protoEnroll_Req = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoEnroll_Req();
			protoEnroll_Req.clan_name = this.clanName;
			protoLobby_Clan.proto_enroll_req = protoEnroll_Req;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, protoLobby_Clan);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
		else
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
	}

	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool flag = false;
		ProtoBufLobby_Clan.ProtoLobby_Clan protoLobby_Clan = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Clan.ProtoLobby_Clan>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, out flag);
		if (flag)
		{
			int packet_index = protoLobby_Clan.packet_index;
			if (packet_index == 2049)
			{
				int num = protoLobby_Clan.proto_enroll_res.result.result;
				if (num == 1)
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.RequestClanInfo();
				}
				else if (num == -2)
				{
					int code = protoLobby_Clan.proto_enroll_res.result.code;
					switch (code)
					{
					case -110019001:
						SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10010"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					case -109029004:
						SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10011"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					case -109029003:
						SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10012"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					case -109029005:
						SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10013"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					default:
						SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protoLobby_Clan.proto_enroll_res.result.code), global::Popup.ButtonKind.eOne_Button, null);
						break;
					}
				}
				else
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protoLobby_Clan.proto_enroll_res.result.result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
			else if (packet_index == 2561)
			{
				int num = protoLobby_Clan.proto_clan_info_res.result.result;
				if (num == 1)
				{
					this.textClanName.text = protoLobby_Clan.proto_clan_info_res.name;
					this.textClanIntroduce.text = Singleton<LanguageController>.Instance.FilteredString(protoLobby_Clan.proto_clan_info_res.introduce);
					this.textLeaderName.text = protoLobby_Clan.proto_clan_info_res.leader_name;
					this.textMemberCount.text = string.Format("{0} / {1}", protoLobby_Clan.proto_clan_info_res.member_count, protoLobby_Clan.proto_clan_info_res.limit_member_count);
					this.textTrophy.text = protoLobby_Clan.proto_clan_info_res.clan_trophy.ToString();
					this.textTerms.text = protoLobby_Clan.proto_clan_info_res.terms.ToString();
				}
				else
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), num), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
		}
	}

	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}
}
