using FreeNet;
using FreeNetUnity;
using ProtoBufLobby_Clan;
using ProtoBufLobby_ClanMember;
using ProtoBufLobby_ClanMemberManager;
using ProtoHeaderPackage;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LobbyClanMakePopup : Popup
{
	private static GameObject loadedObject;

	private TextInputFieldBinder clanName;

	private TextInputFieldBinder clanIntroduce;

	private TextBinder clanTerms;

	private enInt32 termsTrophy;

	public static LobbyClanMakePopup Popup(ProtoLobby_ClanMember.ProtoClanInfo_Res.InnerClanInfo clanInfo)
	{
		if (LobbyClanMakePopup.loadedObject == null)
		{
			LobbyClanMakePopup.loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Clan_Make.prefab", ResourceLoader.eResourceLocation.External);
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(LobbyClanMakePopup.loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
		LobbyClanMakePopup lobbyClanMakePopup = gameObject.AddComponent<LobbyClanMakePopup>();
		lobbyClanMakePopup.Init(clanInfo);
		return lobbyClanMakePopup;
	}

	public void Init(ProtoLobby_ClanMember.ProtoClanInfo_Res.InnerClanInfo clanInfo)
	{
		GameObject gameObject = base.gameObject.FindChild("Object_Make", false);
		TextBinder textBinder = TextBinder.FindObjectByName(base.gameObject, "Text_Title", false);
		this.clanName = TextInputFieldBinder.FindObjectByName(gameObject, "InputField_Clan_Name", false);
		this.clanIntroduce = TextInputFieldBinder.FindObjectByName(gameObject, "InputField_Clan_Introduce", false);
		GameObject gameObject2 = gameObject.FindChild("Object_Clan_Terms_Cost", false);
		this.clanTerms = TextBinder.FindObjectByName(gameObject2, "Text_Cost", false);
		Button componentInChild = gameObject.GetComponentInChild<Button>("Button_Left", false);
		Button componentInChild2 = gameObject.GetComponentInChild<Button>("Button_Right", false);
		this.termsTrophy = 0;
		componentInChild.onClick.AddListener(delegate
		{
			this.SetLimitTerms(0);
		});
		componentInChild2.onClick.AddListener(delegate
		{
			this.SetLimitTerms(1);
		});
		if (clanInfo == null)
		{
			textBinder.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10014");
			base.Init(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10015"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), new Action<Popup, bool>(this.OnButtonMake));
		}
		else
		{
			textBinder.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10016");
			Image component = this.clanName.gameObject.GetComponent<Image>();
			component.enabled = false;
			this.clanName.interactable = false;
			this.clanName.readOnly = true;
			GameObject gameObject3 = gameObject.FindChild("Object_Making_Price", false);
			ExObject.SetActive(gameObject3, false);
			this.termsTrophy = clanInfo.terms;
			this.clanName.text = clanInfo.name;
			this.clanIntroduce.text = Singleton<LanguageController>.Instance.FilteredString(clanInfo.introduce);
			this.clanTerms.text = this.termsTrophy.ToString();
			base.Init(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_5"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), new Action<Popup, bool>(this.OnButtonModify));
		}
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new CFreeNetUnityService.MessageHandler(this.on_message);
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(this.ClosePopup));
	}

	private void SetLimitTerms(int type)
	{
		if (type == 0)
		{
			this.termsTrophy -= 500;
		}
		else if (type == 1)
		{
			this.termsTrophy += 500;
		}
		if (this.termsTrophy < 0)
		{
			this.termsTrophy = 0;
		}
		else if (this.termsTrophy > 3000)
		{
			this.termsTrophy = 3000;
		}
		this.clanTerms.text = this.termsTrophy.ToString();
	}

	public void OnButtonMake(Popup popup, bool b)
	{
		if (b)
		{
			if (string.IsNullOrEmpty(this.clanName.text) || this.clanName.text.Length < 3)
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10017"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			if (this.clanName.text.Length > 10 || this.clanIntroduce.text.Length > 80)
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10018"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			if (Singleton<LanguageController>.Instance.CheckSpecialChar(this.clanName.text) || Singleton<LanguageController>.Instance.InvalidID(this.clanName.text))
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10019"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			if (Singleton<LanguageController>.Instance.CheckSpecialChar2(this.clanIntroduce.text))
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10020"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			string introduce = this.clanIntroduce.text;
			ProtoBufLobby_Clan.ProtoLobby_Clan protoLobby_Clan = new ProtoBufLobby_Clan.ProtoLobby_Clan();
			protoLobby_Clan.packet_index = 1025;
			protoLobby_Clan.proto_make_clan_req = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoMakeClan_Req();
			protoLobby_Clan.proto_make_clan_req.name = this.clanName.text;
			protoLobby_Clan.proto_make_clan_req.introduce = introduce;
			protoLobby_Clan.proto_make_clan_req.terms = this.termsTrophy;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, protoLobby_Clan);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
		else
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
	}

	private bool ClosePopup()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new CFreeNetUnityService.MessageHandler(this.on_message);
		UnityEngine.Object.Destroy(base.gameObject);
		return true;
	}

	public void OnButtonModify(Popup popup, bool b)
	{
		if (b)
		{
			if (this.clanIntroduce.text.Length > 80)
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10021"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			if (Singleton<LanguageController>.Instance.CheckSpecialChar2(this.clanIntroduce.text))
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10020"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			string introduce = this.clanIntroduce.text;
			ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager protoLobby_ClanMemberManager = new ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager();
			protoLobby_ClanMemberManager.packet_index = 513;
			ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req protoModifyInfo_Req = new ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req();
			protoModifyInfo_Req.introduce = introduce;
			protoModifyInfo_Req.terms = this.termsTrophy;
			protoLobby_ClanMemberManager.proto_modify_info_req = protoModifyInfo_Req;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, protoLobby_ClanMemberManager);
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
			if (packet_index == 1025)
			{
				int num = protoLobby_Clan.proto_make_clan_res.result.result;
				if (num == 1)
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.RequestClanInfo();
				}
				else if (num == -2)
				{
					int code = protoLobby_Clan.proto_make_clan_res.result.code;
					switch (code)
					{
					case -109029001:
						this.SetButtonInteractable();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10022"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					case -109029003:
						this.SetButtonInteractable();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10023"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					case -109029006:
						this.SetButtonInteractable();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10024"), global::Popup.ButtonKind.eOne_Button, null);
						break;
					default:
						this.SetButtonInteractable();
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protoLobby_Clan.proto_make_clan_res.result.code), global::Popup.ButtonKind.eOne_Button, null);
						break;
					}
				}
				else if (num == -4001)
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), global::Popup.ButtonKind.eOne_Button, null);
				}
				else if (num == -1001)
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004"), global::Popup.ButtonKind.eOne_Button, null);
				}
				else
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protoLobby_Clan.proto_make_clan_res.result.result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
		}
		ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager protoLobby_ClanMemberManager = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, out flag);
		if (flag)
		{
			int packet_index2 = protoLobby_ClanMemberManager.packet_index;
			if (packet_index2 == 513)
			{
				int result = protoLobby_ClanMemberManager.proto_modify_info_res.result.result;
				if (result == 1)
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.ModifyClanInfo(this.clanIntroduce.text, this.termsTrophy);
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10025"), global::Popup.ButtonKind.eOne_Button, null);
				}
				else
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
		}
	}

	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}
}
