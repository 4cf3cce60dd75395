/*
 * Popup that shows a clan's public details and, when opened for registration, lets the user apply
 * to join. Popup loads the prefab once, creates an instance under the lobby canvas and calls Init.
 * Init clears the labels, registers ClosePopup as the back action, sends a clan-info request and
 * subscribes on_message to the lobby server's scene-only message callback. Replies reach
 * on_protobuf_message through on_message: clan-info fills the labels, and an enroll reply closes
 * the popup and either refreshes the lobby clan data or shows an error. ClosePopup removes the
 * subscription and destroys the object.
 */
using FreeNet;
using FreeNetUnity;
using ProtoBufLobby_Clan;
using ProtoHeaderPackage;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LobbyClanInfoPopup : Popup
{
	/// <summary>
	/// Prefab cached across all instances; it is loaded only on the first Popup call and reused
	/// after that.
	/// </summary>
	private static GameObject loadedObject;

	private TextBinder textClanName;

	private TextBinder textClanIntroduce;

	private TextBinder textLeaderName;

	private TextBinder textMemberCount;

	private TextBinder textTrophy;

	private TextBinder textTerms;

	/// <summary>
	/// Kept from Init so that OnButtonAction can name the clan in the enroll request.
	/// </summary>
	private string clanName;

	/// <summary>
	/// Instantiates with worldPositionStays false so the popup takes the canvas layout. The
	/// component is added at runtime and not taken from the prefab, so Init has to find every label
	/// by child name.
	/// </summary>
	public static LobbyClanInfoPopup Popup(string clanName, bool isRegister)
	{
		if (LobbyClanInfoPopup.loadedObject == null)
		{
			LobbyClanInfoPopup.loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Clan_Info.prefab", ResourceLoader.eResourceLocation.External);
		}
		GameObject popupObject = UnityEngine.Object.Instantiate<GameObject>(LobbyClanInfoPopup.loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
		LobbyClanInfoPopup popup = popupObject.AddComponent<LobbyClanInfoPopup>();
		popup.Init(clanName, isRegister);
		return popup;
	}

	public void Init(string clanName, bool isRegister)
	{
		this.clanName = clanName;
		GameObject infoObject = base.gameObject.FindChild("Object_Info", false);
		this.textClanName = TextBinder.FindObjectByName(infoObject, "Text_Clan_Name", false);
		this.textClanIntroduce = TextBinder.FindObjectByName(infoObject, "Text_Clan_Introduce", false);
		GameObject imageBox = infoObject.FindChild("Image_Box", false);
		this.textLeaderName = TextBinder.FindObjectByName(imageBox, "Text_Leader_Name", false);
		this.textMemberCount = TextBinder.FindObjectByName(imageBox, "Text_Member_Count", false);
		this.textTrophy = TextBinder.FindObjectByName(imageBox, "Text_Trophy", false);
		this.textTerms = TextBinder.FindObjectByName(imageBox, "Text_Terms", false);
		// Labels stay blank until the clan-info reply arrives, and stay blank for good if it
		// fails.
		this.textClanName.text = string.Empty;
		this.textClanIntroduce.text = string.Empty;
		this.textLeaderName.text = string.Empty;
		this.textMemberCount.text = string.Empty;
		this.textTrophy.text = string.Empty;
		this.textTerms.text = string.Empty;
		// ClosePopup is the back action, so every OnBackButton call below is the route that
		// dismisses this popup.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(this.ClosePopup));
		// In registration mode confirm sends an enroll request. Otherwise the single button only
		// closes the popup.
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
		// The info request uses the Nonmember group, and on_protobuf_message filters on that same
		// group.
		ProtoBufLobby_Clan.ProtoLobby_Clan request = new ProtoBufLobby_Clan.ProtoLobby_Clan();
		request.packet_index = (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eClan_Info;
		request.proto_clan_info_req = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoClanInfo_Req();
		request.proto_clan_info_req.clan_name = clanName;
		CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, request);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new CFreeNetUnityService.MessageHandler(this.on_message);
	}

	/// <summary>
	/// Unsubscribing with a new delegate works because delegate equality compares target and
	/// method. Without it the handler would keep firing for a destroyed popup.
	/// </summary>
	private bool ClosePopup()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new CFreeNetUnityService.MessageHandler(this.on_message);
		UnityEngine.Object.Destroy(base.gameObject);
		return true;
	}

	/// <summary>
	/// b is true for confirm and false for cancel. Confirm sends the enroll request but leaves the
	/// popup open until the reply comes.
	/// </summary>
	public void OnButtonAction(Popup popup, bool b)
	{
		if (b)
		{
			ProtoBufLobby_Clan.ProtoLobby_Clan request = new ProtoBufLobby_Clan.ProtoLobby_Clan();
			request.packet_index = (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eEnroll;
			ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoEnroll_Req enrollReq = new ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoEnroll_Req();
			enrollReq.clan_name = this.clanName;
			request.proto_enroll_req = enrollReq;
			CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, request);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
		}
		else
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
	}

	/// <summary>
	/// found is false when the header does not belong to the Nonmember group, and then the message
	/// is ignored. Only the enroll and clan-info indexes are handled.
	/// </summary>
	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool found = false;
		ProtoBufLobby_Clan.ProtoLobby_Clan clanPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Clan.ProtoLobby_Clan>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, out found);
		if (found)
		{
			int packetIndex = clanPacket.packet_index;
			if (packetIndex == (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eEnroll)
			{
				int result = clanPacket.proto_enroll_res.result.result;
				// On success the popup closes and the lobby clan view asks the server for fresh
				// clan info.
				if (result == (int)ProtoResult.EnumResult.eSuccess)
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.RequestClanInfo();
				}
				else if (result == (int)ProtoResult.EnumResult.eDBError)
				{
					int code = clanPacket.proto_enroll_res.result.code;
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
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), clanPacket.proto_enroll_res.result.code), global::Popup.ButtonKind.eOne_Button, null);
						break;
					}
				}
				else
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), clanPacket.proto_enroll_res.result.result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
			else if (packetIndex == (int)ProtoBufLobby_Clan.ProtoLobby_Clan.EnumPacketIndex.eClan_Info)
			{
				int result = clanPacket.proto_clan_info_res.result.result;
				if (result == (int)ProtoResult.EnumResult.eSuccess)
				{
					this.textClanName.text = clanPacket.proto_clan_info_res.name;
					// Only the introduction passes through FilteredString. The name and leader
					// name are shown as received.
					this.textClanIntroduce.text = Singleton<LanguageController>.Instance.FilteredString(clanPacket.proto_clan_info_res.introduce);
					this.textLeaderName.text = clanPacket.proto_clan_info_res.leader_name;
					// Shown as current over limit, e.g. member_count 12 and limit 30 give "12 /
					// 30".
					this.textMemberCount.text = string.Format("{0} / {1}", clanPacket.proto_clan_info_res.member_count, clanPacket.proto_clan_info_res.limit_member_count);
					this.textTrophy.text = clanPacket.proto_clan_info_res.clan_trophy.ToString();
					this.textTerms.text = clanPacket.proto_clan_info_res.terms.ToString();
				}
				else
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), result), global::Popup.ButtonKind.eOne_Button, null);
				}
			}
		}
	}

	/// <summary>
	/// Every message from the lobby server reaches this method while the subscription lasts.
	/// HeaderProcess unpacks the header and passes it to on_protobuf_message.
	/// </summary>
	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}
}
