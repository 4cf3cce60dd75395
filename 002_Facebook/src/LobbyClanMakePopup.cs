/*
 * One popup both creates a clan and edits an existing one. Popup with null clanInfo opens create
 * mode, which validates the name and introduction and sends a make-clan request in the Nonmember
 * group. A non-null clanInfo opens modify mode: the name is locked, the making-price row is hidden
 * and only the introduction and trophy terms go out in a Clan_Member_Manager modify request. The
 * left and right buttons step the trophy requirement by 500 within 0 to 3000. Replies arrive
 * through the lobby server's scene-only callback, subscribed in Init and removed in ClosePopup.
 * Success closes the popup and updates the lobby clan data, while failures keep it open and show a
 * message.
 */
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
	/// <summary>
	/// Prefab cached across all instances and loaded only on the first Popup call.
	/// </summary>
	private static GameObject loadedObject;

	private TextInputFieldBinder clanName;

	private TextInputFieldBinder clanIntroduce;

	private TextBinder clanTerms;

	/// <summary>
	/// Trophy requirement chosen by the user. Both the make request and the modify request send it
	/// as terms.
	/// </summary>
	private enInt32 termsTrophy;

	/// <summary>
	/// A null clanInfo selects create mode and a non-null one selects modify mode.
	/// </summary>
	public static LobbyClanMakePopup Popup(ProtoLobby_ClanMember.ProtoClanInfo_Res.InnerClanInfo clanInfo)
	{
		if (LobbyClanMakePopup.loadedObject == null)
		{
			LobbyClanMakePopup.loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Clan_Make.prefab", ResourceLoader.eResourceLocation.External);
		}
		GameObject popupObject = UnityEngine.Object.Instantiate<GameObject>(LobbyClanMakePopup.loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
		LobbyClanMakePopup popup = popupObject.AddComponent<LobbyClanMakePopup>();
		popup.Init(clanInfo);
		return popup;
	}

	public void Init(ProtoLobby_ClanMember.ProtoClanInfo_Res.InnerClanInfo clanInfo)
	{
		GameObject makeObject = base.gameObject.FindChild("Object_Make", false);
		TextBinder titleText = TextBinder.FindObjectByName(base.gameObject, "Text_Title", false);
		this.clanName = TextInputFieldBinder.FindObjectByName(makeObject, "InputField_Clan_Name", false);
		this.clanIntroduce = TextInputFieldBinder.FindObjectByName(makeObject, "InputField_Clan_Introduce", false);
		GameObject termsCostObject = makeObject.FindChild("Object_Clan_Terms_Cost", false);
		this.clanTerms = TextBinder.FindObjectByName(termsCostObject, "Text_Cost", false);
		Button buttonLeft = makeObject.GetComponentInChild<Button>("Button_Left", false);
		Button buttonRight = makeObject.GetComponentInChild<Button>("Button_Right", false);
		// Create mode starts with no requirement. Modify mode replaces this with clanInfo.terms
		// below.
		this.termsTrophy = 0;
		// Left passes 0 (decrease) and right passes 1 (increase) to SetLimitTerms.
		buttonLeft.onClick.AddListener(delegate
		{
			this.SetLimitTerms(0);
		});
		buttonRight.onClick.AddListener(delegate
		{
			this.SetLimitTerms(1);
		});
		// Create mode: the confirm button is wired to OnButtonMake.
		if (clanInfo == null)
		{
			titleText.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10014");
			base.Init(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10015"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), new Action<Popup, bool>(this.OnButtonMake));
		}
		else
		{
			titleText.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10016");
			// The name cannot be edited: its background image is hidden and the field is made
			// non-interactable and read-only. The modify request carries no name.
			Image clanNameImage = this.clanName.gameObject.GetComponent<Image>();
			clanNameImage.enabled = false;
			this.clanName.interactable = false;
			this.clanName.readOnly = true;
			GameObject makingPriceObject = makeObject.FindChild("Object_Making_Price", false);
			ExObject.SetActive(makingPriceObject, false);
			// The server value need not be a multiple of 500. For example, 1200 steps to 700 or
			// 1700.
			this.termsTrophy = clanInfo.terms;
			this.clanName.text = clanInfo.name;
			this.clanIntroduce.text = Singleton<LanguageController>.Instance.FilteredString(clanInfo.introduce);
			this.clanTerms.text = this.termsTrophy.ToString();
			base.Init(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_5"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), new Action<Popup, bool>(this.OnButtonModify));
		}
		// From here until ClosePopup runs, every lobby server message is routed to on_message.
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new CFreeNetUnityService.MessageHandler(this.on_message);
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(this.ClosePopup));
	}

	/// <summary>
	/// Moves the requirement one step of 500, clamps it to 0..3000 and refreshes the label. Any
	/// type other than 0 or 1 only clamps and refreshes.
	/// </summary>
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
		// Clamping comes after the step, so 3000 + 500 = 3500 is stored as 3000 and 0 - 500 = -500
		// is stored as 0.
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

	/// <summary>
	/// Checks run in order. The first failing check calls SetButtonInteractable, shows its message
	/// and returns without sending anything. Cancel only closes the popup.
	/// </summary>
	public void OnButtonMake(Popup popup, bool b)
	{
		if (b)
		{
			// The name must be 3 to 10 characters long. A null or empty name and "ab" stop here,
			// and an 11-character name stops at the next check.
			if (string.IsNullOrEmpty(this.clanName.text) || this.clanName.text.Length < 3)
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10017"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			// One message covers both a name that is too long and an introduction over 80
			// characters.
			if (this.clanName.text.Length > 10 || this.clanIntroduce.text.Length > 80)
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10018"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			// The name is screened by two checks, CheckSpecialChar and InvalidID, and either one
			// rejects it.
			if (Singleton<LanguageController>.Instance.CheckSpecialChar(this.clanName.text) || Singleton<LanguageController>.Instance.InvalidID(this.clanName.text))
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10019"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			// The introduction uses a different checker, CheckSpecialChar2, from the name.
			if (Singleton<LanguageController>.Instance.CheckSpecialChar2(this.clanIntroduce.text))
			{
				this.SetButtonInteractable();
				PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10020"), global::Popup.ButtonKind.eOne_Button, null);
				return;
			}
			string introduce = this.clanIntroduce.text;
			ProtoBufLobby_Clan.ProtoLobby_Clan request = new ProtoBufLobby_Clan.ProtoLobby_Clan();
			request.packet_index = (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eMake_Clan;
			request.proto_make_clan_req = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoMakeClan_Req();
			request.proto_make_clan_req.name = this.clanName.text;
			request.proto_make_clan_req.introduce = introduce;
			// Sends the current stepped value, which is 0 if the user never touched the buttons.
			request.proto_make_clan_req.terms = this.termsTrophy;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, request);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
		else
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
	}

	/// <summary>
	/// Unsubscribing with a new delegate works because delegate equality compares target and
	/// method. Without it the handler would keep running for a destroyed popup.
	/// </summary>
	private bool ClosePopup()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new CFreeNetUnityService.MessageHandler(this.on_message);
		UnityEngine.Object.Destroy(base.gameObject);
		return true;
	}

	/// <summary>
	/// Modify mode checks only the introduction, because the name is locked and is not sent. The
	/// limit is the same 80 characters, but the message differs from create mode.
	/// </summary>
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
			ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager request = new ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager();
			request.packet_index = (int)ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.EnumPacketIndex.eModify_Info;
			ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req modifyInfoReq = new ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req();
			modifyInfoReq.introduce = introduce;
			modifyInfoReq.terms = this.termsTrophy;
			request.proto_modify_info_req = modifyInfoReq;
			// This request uses the Clan_Member_Manager group, so its reply is handled in the
			// second half of on_protobuf_message.
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, request);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
		else
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
	}

	/// <summary>
	/// Tries the Nonmember group and then, not as an else, the Clan_Member_Manager group, reusing
	/// found. A header that misses the first group is still checked against the second.
	/// </summary>
	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool found = false;
		ProtoBufLobby_Clan.ProtoLobby_Clan clanPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Clan.ProtoLobby_Clan>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, out found);
		if (found)
		{
			int clanPacketIndex = clanPacket.packet_index;
			if (clanPacketIndex == (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eMake_Clan)
			{
				int result = clanPacket.proto_make_clan_res.result.result;
				if (result == (int)ProtoResult.EnumResult.eSuccess)
				{
					// On success the popup closes and the lobby clan view re-requests clan info.
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.RequestClanInfo();
				}
				else if (result == (int)ProtoResult.EnumResult.eDBError)
				{
					// Three DB codes have their own messages. Any other code shows the generic
					// error with the raw code, e.g. "(DB:-5)". Unlike the join popup, DB failures
					// leave this popup open.
					int code = clanPacket.proto_make_clan_res.result.code;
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
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), clanPacket.proto_make_clan_res.result.code), global::Popup.ButtonKind.eOne_Button, null);
						break;
					}
				}
				else if (result == (int)ProtoResult.EnumResult.eInvalid_Text)
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), global::Popup.ButtonKind.eOne_Button, null);
				}
				else if (result == (int)ProtoResult.EnumResult.eNot_Enough_Jewel)
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004"), global::Popup.ButtonKind.eOne_Button, null);
				}
				else
				{
					this.SetButtonInteractable();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), clanPacket.proto_make_clan_res.result.result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
		}
		ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager managerPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, out found);
		if (found)
		{
			int managerPacketIndex = managerPacket.packet_index;
			if (managerPacketIndex == (int)ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.EnumPacketIndex.eModify_Info)
			{
				int result = managerPacket.proto_modify_info_res.result.result;
				// The lobby copy is updated from this popup's own fields, not from the reply, and
				// the fields are read before OnBackButton closes the popup.
				if (result == (int)ProtoResult.EnumResult.eSuccess)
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

	/// <summary>
	/// Unpacks each lobby server message and passes the header to on_protobuf_message.
	/// </summary>
	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}
}
