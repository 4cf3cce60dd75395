/*
 * Runs the title screen of the lobby. Initialize wires the widgets once, and
 * Activation/DeActivation attach and detach the network handlers that everything else depends on.
 * Tapping the title picks a login route from the saved account type: social sign-in, a stored id,
 * or a guest GUID. Connect then either sends the connect request at once, if the lobby is already
 * connected, or goes Gateway first: the Gateway connects, a change-server request goes out, the
 * reply supplies the lobby host, and the lobby's connected event sends the connect request. The
 * connect reply either opens nickname enrollment or continues to user info and the main menu. The
 * main-menu reply either sends a start-game request or checks for a running room, which may
 * reconnect to a room server and resume the arena scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FreeNetUnity;
using FreeNet;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using ProtoBufLobby_Connect;
using ProtoBufLobby_ConnectRoom;
using ProtoBufLobby_MainMenu;
using ProtoGameRoom;
using ProtoHeaderPackage;
using ProtoCommon;

/// <summary>
/// Initialize must run before Activation, because every handler below dereferences the widgets it
/// looks up. accountType and accountID are the state shared between the login handlers, Connect,
/// SendName and the lobby-connected branch of on_status_changed.
/// </summary>
public class LobbyTitle : MonoBehaviour
{
	Button buttonConnect = null;
	Button buttonSingle = null;
	Button buttonTitle = null;
	TextInputFieldBinder inputFieldID = null;	// 애칭
	/// <summary>
	/// Gateway address fields. Connect passes their current text, so the values prefilled in
	/// Initialize are used unless something changes the fields in between.
	/// </summary>
	InputField inputFieldIP = null;
	InputField inputFieldPORT = null;
	
	GameObject rootLogIn = null;
	
	GameObject touchScreenObject = null;
	TextBinder textinvalidInput = null;
	
	GameObject imageSLName = null;
	
	GameObject accountSelectObject = null;
	enString roomUUID;
	/// <summary>
	/// Set by the login handlers to 2, 3 or 100 before Connect is called. If it is 1, both Connect
	/// and the lobby-connected handler return without sending anything.
	/// </summary>
	enInt32 accountType;
	/// <summary>
	/// Sent as account_uuid. An empty value stops both Connect and the lobby-connected handler
	/// before any request goes out.
	/// </summary>
	enString accountID;
	
	GameObject rootOption = null;
	GameObject nicknameCorrectObject = null;
	TextBinder textNickname = null;
	
	/// <summary>
	/// Finds the children by name, attaches listeners and prefills the address fields. It then
	/// hides the login and account panels and the root itself, so nothing shows until Activation
	/// turns the root back on.
	/// </summary>
	public void Initialize()
	{
		ExObject.SetActive(gameObject, true);

		// Confirm 버튼
		buttonConnect = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm");
		// The Confirm button does not send the name directly. OnButtonUserName validates it first
		// and opens the confirmation panel, whose own Confirm button calls SendName.
		buttonConnect.onClick.AddListener(() =>
		{
			OnButtonUserName();
		});

		// 타이틀 버튼
		buttonTitle = ExObject.GetComponentInChild<Button>(gameObject, "Object_Title_Image");
		buttonTitle.onClick.AddListener(() =>
		{
			OnTitleClick();
		});

		// version 표시
		TextBinder textVer = TextBinder.FindObjectByName(gameObject, "Text_Ver");
		textVer.text = "v " + Application.version;

		// 로비 서버 연결
		inputFieldIP = ExObject.GetComponentInChild<InputField>(gameObject, "InputField_IP");
		inputFieldPORT = ExObject.GetComponentInChild<InputField>(gameObject, "InputField_Port");
		
		// 닉네임
		inputFieldID = TextInputFieldBinder.FindObjectByName(gameObject, "InputField_ID");
		
		// 싱글모드
		buttonSingle = ExObject.GetComponentInChild<Button>(gameObject, "Button_Single_Mode");
		buttonSingle.onClick.AddListener(() =>
		{
			SingleMode();
		});

		rootLogIn = ExObject.FindChild(gameObject, "Object_LogIn");
		textinvalidInput = TextBinder.FindObjectByName(rootLogIn, "Text_Invalid");
		// The warning label stays hidden except during the one-second window opened by
		// CoroutineInvalidInput.
		ExObject.SetActive(textinvalidInput.gameObject, false);

		// touch screen text 무빙 비활성화
		touchScreenObject = ExObject.FindChild(gameObject, "Text_Touch_Screen");
		imageSLName = ExObject.FindChild(gameObject, "Image_SL_Name");

		Button buttonBack = ExObject.GetComponentInChild<Button>(rootLogIn, "Button_Back");
		buttonBack.onClick.AddListener(Scenes.Instance.OnBackButton);
		ExObject.SetActive(buttonBack.gameObject, false);

		// 옵션 버튼
		rootOption = ExObject.FindChild(gameObject, "Object_Option");
		// The options panel is shown only in develop builds. The login handlers also hide it once
		// a fresh login proceeds.
		if (!GameDefine.isDevelop)
		{
			ExObject.SetActive(rootOption, false);
		}
		
		// 계정 선택
		accountSelectObject = ExObject.FindChild(gameObject, "Object_Account_Select");
		Button buttonFaceBook = ExObject.GetComponentInChild<Button>(accountSelectObject, "Button_FaceBook");
		Button buttonGooglePlay = ExObject.GetComponentInChild<Button>(accountSelectObject, "Button_GooglePlay");
		Button buttonGameCenter = ExObject.GetComponentInChild<Button>(accountSelectObject, "Button_GameCenter");
		Button buttonGuest = ExObject.GetComponentInChild<Button>(accountSelectObject, "Button_Guest");
		
		// The Facebook and GameCenter buttons are hidden, so the selection panel offers only
		// Google Play and Guest. OnButtonGameCenter is still reached from OnTitleClick when the
		// saved account type is 3.
		ExObject.SetActive(buttonFaceBook.gameObject, false);
		buttonGooglePlay.onClick.AddListener(OnButtonGooglePlay);
		ExObject.SetActive(buttonGameCenter.gameObject, false);
		buttonGuest.onClick.AddListener(OnButtonGuest);
		
		nicknameCorrectObject = ExObject.FindChild(rootLogIn, "Object_Correct");
		textNickname = TextBinder.FindObjectByName(nicknameCorrectObject, "Text_Nickname");
		Button buttonConfirm = ExObject.GetComponentInChild<Button>(nicknameCorrectObject, "Button_Confirm");
		// OnButtonUserName pushes NameCancel onto the Scenes back actions before showing this
		// panel. SendName begins with Scenes.Instance.OnBackButton, just as Cancel does.
		buttonConfirm.onClick.AddListener(SendName);
		
		Button buttonCancel = ExObject.GetComponentInChild<Button>(nicknameCorrectObject, "Button_Cancel");
		buttonCancel.onClick.AddListener(Scenes.Instance.OnBackButton);
		ExObject.SetActive(nicknameCorrectObject, false);

		#region NetWork
		// Both branches start from the configured address. Off the Windows player and the editors,
		// StaticVariable.GWIP and GWPort replace it only when GWIP is non-empty, is not "default"
		// in any letter case, and GWPort is nonzero. For example, GWIP "DEFAULT" with port 9000
		// keeps the configured address.
		string ip = "";
		int port = 0;
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{
			ip = Configure.configureSetting.networkInfo.connectIP.Trim();
			port = Configure.configureSetting.networkInfo.connectPort;
		}
		else
		{
			ip = Configure.configureSetting.networkInfo.connectIP.Trim();
			port = Configure.configureSetting.networkInfo.connectPort;
			if (!string.IsNullOrEmpty(StaticVariable.GWIP) && StaticVariable.GWIP.ToLower() != "default" && StaticVariable.GWPort != 0)
			{
				ip = StaticVariable.GWIP;
				port = StaticVariable.GWPort;
			}
		}

		// An empty address or a zero port leaves the field's existing text untouched rather than
		// blanking it.
		if (!string.IsNullOrEmpty(ip))
		{
			inputFieldIP.text = ip;
		}
		
		if (port != 0)
		{
			inputFieldPORT.text = port.ToString();
		}
		#endregion NetWork
		
		ExObject.SetActive(touchScreenObject, false);
		ExObject.SetActive(imageSLName, false);
		
		ExObject.SetActive(accountSelectObject, false);
		ExObject.SetActive(rootLogIn, false);
		// The root is turned off last, after every lookup under it is done.
		ExObject.SetActive(gameObject, false);

		#region GooglePlay
		// Activates Google Play Games as the Social platform, which is the Social.localUser that
		// OnButtonGooglePlay and OnButtonGameCenter authenticate against.
		PlayGamesPlatform.Activate();
		#endregion GooglePlay
		
		// A one-shot analytics event guarded by a PlayerPrefs flag. The other "Install_" keys in
		// this class follow the same pattern, so each event is logged at most once per stored
		// preferences.
		if (PlayerPrefs.GetInt("Install_Title", 0) == 0)
		{
			GoogleAnalyticsHelper.LogEvent("Install", "Install_Title", "Install_Title", 1);
			PlayerPrefs.SetInt("Install_Title", 1);
		}
	}
	
	public void DeInitialize()
	{
	}
	
	/// <summary>
	/// Registers on_status_changed and on_message on both the LobbyServer and the Gateway, because
	/// one login passes through both. Call it only once per DeActivation: adding the same delegate
	/// twice makes each callback fire twice.
	/// </summary>
	public void Activation()
	{
		StaticVariable.isTitle = true;
		
		GoogleAnalyticsHelper.LogScreen("Title");
		ExObject.SetActive(gameObject, true);
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_status_changed_scene_only += on_status_changed;
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
		
		CNetworkManager.servers[CNetworkManager.eServer.Gateway].server.appcallback_on_status_changed_scene_only += on_status_changed;
		CNetworkManager.servers[CNetworkManager.eServer.Gateway].server.appcallback_on_message_scene_only += on_message;
		
		// 방을 만들거나, 자동매칭 시에 호출
		LobbyManager.Instance.roomManager.delegateStartGame += DeActivation;
		// BGM
		SoundManager.Instance.PlayBGM2("sound_bgm_lobby", true, false);
		
		StartTitle();
	}
	
	/// <summary>
	/// Reached from several exits: the start-game delegate, the room-check reply, room connect
	/// failure and the continue-game reply. Removing a delegate that is no longer attached leaves
	/// the invocation list unchanged, so repeated calls do no harm.
	/// </summary>
	public void DeActivation()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_status_changed_scene_only -= on_status_changed;
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
		
		CNetworkManager.servers[CNetworkManager.eServer.Gateway].server.appcallback_on_status_changed_scene_only -= on_status_changed;
		CNetworkManager.servers[CNetworkManager.eServer.Gateway].server.appcallback_on_message_scene_only -= on_message;
		
		// 방을 만들거나, 자동매칭 시에 호출
		LobbyManager.Instance.roomManager.delegateStartGame -= DeActivation;
		
		ExObject.SetActive(gameObject, false);
	}

	/// <summary>
	/// Shows the touch prompt and logo. The terms popup opens when either agreement flag is still
	/// 0, which is also the value when the key was never saved.
	/// </summary>
	public void StartTitle()
	{
		ExObject.SetActive(touchScreenObject, true);
		ExObject.SetActive(imageSLName, true);
		
		int a = ExPlayerPrefs.GetInt("TermsOfService", 0);
		int p = ExPlayerPrefs.GetInt("PrivacyPolicy", 0);
		if (a == 0 || p == 0)
		{
			PopupTerms.Popup();
		}
	}

	public void SingleMode()
	{
		// Loads the arena scene with isNet false, skipping every server step in this class.
		Scenes.Instance.Load("Scene_Arena", "isNet", false);
	}

	/// <summary>
	/// Chooses a login route from the account type that Connect saved on an earlier run.
	/// </summary>
	public void OnTitleClick()
	{
		if (PlayerPrefs.GetInt("Install_Title_Touch", 0) == 0)
		{
			GoogleAnalyticsHelper.LogEvent("Install", "Install_Title_Touch", "Install_Title_Touch", 1);
			PlayerPrefs.SetInt("Install_Title_Touch", 1);
		}
		
		// When no account type is saved, the value is 0, which goes to Google Play; so does any
		// value not listed. Examples: -1 opens the selection panel, 3 goes to Game Center, and 100
		// goes to Guest.
		int ePlayerPrefsAccountType = ExPlayerPrefs.GetInt("accountType", 0);

		if (ePlayerPrefsAccountType == -1)
		{
			ExObject.SetActive(accountSelectObject, true);
			ExObject.SetActive(touchScreenObject, false);
		}
		else if (ePlayerPrefsAccountType == 0 || 
			ePlayerPrefsAccountType == 1 ||
			ePlayerPrefsAccountType == 2)
		{
			OnButtonGooglePlay();
		}
		else if (ePlayerPrefsAccountType == 3)
		{
			OnButtonGameCenter();
		}
		else if (ePlayerPrefsAccountType == 100)
		{
			OnButtonGuest();
		}
		else
		{
			OnButtonGooglePlay();
		}
	}

	/// <summary>
	/// Shows the given message in the warning label and hides it again after one second of scaled
	/// game time.
	/// </summary>
	IEnumerator CoroutineInvalidInput(string text)
	{
		ExObject.SetActive(textinvalidInput.gameObject, true);
		textinvalidInput.text = text;
		yield return new WaitForSeconds(1.0f);
		ExObject.SetActive(textinvalidInput.gameObject, false);
	}

	/// <summary>
	/// Sends an enroll request with the typed nickname and the account from the last login. It is
	/// reachable only after an eConnect_NotExist reply has opened the login panel, so accountType
	/// and accountID are already set.
	/// </summary>
	void SendName()
	{
		Scenes.Instance.OnBackButton();
		
		ProtoLobby_Connect approf = new ProtoLobby_Connect();
		approf.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eEnroll_v14;
		approf.proto_enroll_req_v14 = new ProtoLobby_Connect.ProtoEnroll_Req_v14();
		approf.proto_enroll_req_v14.user_name = inputFieldID.text;
		approf.proto_enroll_req_v14.account_type = (int)accountType;
		approf.proto_enroll_req_v14.account_uuid = accountID.ToString();
		// Both acceptance fields are sent as 1 whatever the stored agreement flags hold.
		approf.proto_enroll_req_v14.accept_privacy_policy = 1;
		approf.proto_enroll_req_v14.accept_terms_of_service = 1;
		
		CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, approf);
		CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
		
		if (PlayerPrefs.GetInt("Install_NickName_Send", 0) == 0)
		{
			GoogleAnalyticsHelper.LogEvent("Install", "Install_NickName_Send", "Install_NickName_Send", 1);
			PlayerPrefs.SetInt("Install_NickName_Send", 1);
		}
		
		// The Confirm button stays disabled until the enroll reply re-enables it on an error
		// result. A successful reply leaves it disabled.
		buttonConnect.interactable = false;
	}

	/// <summary>
	/// Back action registered by OnButtonUserName. It undoes that method's changes: Confirm becomes
	/// clickable again and the confirmation panel is hidden.
	/// </summary>
	bool NameCancel()
	{
		buttonConnect.interactable = true;
		ExObject.SetActive(nicknameCorrectObject, false);
		return true;
	}

	/// <summary>
	/// Runs three checks in order and stops at the first failure, showing its message. Length must
	/// be 3 to 10 characters inclusive, so "ab" (2) and "abcdefghijk" (11) fail. Next come the word
	/// filter and then the special-character check. Only a name that passes all three opens the
	/// confirmation panel.
	/// </summary>
	public void OnButtonUserName()
	{
		// 입력 후 체크
		if (string.IsNullOrEmpty(inputFieldID.text) || (inputFieldID.text.Length < 3) || (inputFieldID.text.Length > 10))
		{
			// invalid input 3 ~ 10
			StartCoroutine(CoroutineInvalidInput(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10001")));
			return;
		}
		
		if (Singleton<LanguageController>.Instance.InvalidID(inputFieldID.text) == true)
		{
			// invalid input 욕설
			StartCoroutine(CoroutineInvalidInput(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10004")));
			return;
		}
		
		if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputFieldID.text) == true)
		{
			// invalid input 특수문자
			StartCoroutine(CoroutineInvalidInput(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003")));
			return;
		}
		
		buttonConnect.interactable = false;
		ExObject.SetActive(nicknameCorrectObject, true);
		// For input hero the panel shows "[ hero ]".
		textNickname.text = string.Format("[ {0} ]", inputFieldID.text);
		Scenes.Instance.PushBackAction(NameCancel);
	}
	
	/// <summary>
	/// Sends the connect request directly when the lobby is already connected. Otherwise it starts
	/// the Gateway connection, and the same request is sent later from on_status_changed once the
	/// change-server reply has led to a lobby connection.
	/// </summary>
	void Connect()
	{
		if (CNetworkManager.Instance.IsConnect(CNetworkManager.eServer.LobbyServer))
		{
			if ((string)accountID == string.Empty || accountID.ToString() == string.Empty)
			{
				return;
			}
			
			if ((int)accountType == 1)
			{
				// 에러
				return;
			}
			
			// 로비 서버 연결
			{
				ProtoLobby_Connect approf = new ProtoLobby_Connect();
				approf.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eConnect_v14;
				approf.proto_connect_req_v14 = new ProtoLobby_Connect.ProtoConnect_Req_v14();

				// Saves the account type before sending, which is what OnTitleClick reads on the
				// next launch to choose a route.
				ExPlayerPrefs.SetInt("accountType", (int)accountType);
				approf.proto_connect_req_v14.account_type = (int)accountType;
				approf.proto_connect_req_v14.account_uuid = accountID.ToString();

				CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, approf);
				CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
				
				// Cleared on each connect request. In this class it is set again only by a
				// successful enroll reply.
				StaticVariable.userName = string.Empty;
			}
		}
		else
		{
			// Gateway 다른점 Enum.사용
			LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10002"));
			// Runs before every Gateway attempt, including retries from the connect_failed popup.
			StaticVariable.socketCrypto.SetDefaultKey();
			CNetworkManager.Instance.Connect(CNetworkManager.eServer.Gateway, inputFieldIP.text, inputFieldPORT.text, false);
		}
	}
	
	void OnButtonGooglePlay()
	{
		// The loading indicator stays up across sign-in and connection. It is hidden by a server
		// reply, a connect failure, or the failure branch of Game Center.
		LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10002"));
		
		PlayGamesPlatform.DebugLogEnabled = true;
		
		if (!Social.localUser.authenticated)
		{
			// When sign-in fails, a previously saved Google Play login (type 2 with a stored id)
			// reconnects with that id and an empty display account. Without one, it falls back to
			// the guest route.
			Social.localUser.Authenticate((bool success, string errorMsg) =>
			{
				if (success)
				{
					accountType = 2;
					accountID = Social.localUser.id;
					
					// OnButtonGuest reads the same "accountID" key and reuses any stored value as
					// its id.
					ExPlayerPrefs.SetString("accountID", accountID.ToString());
					StaticVariable.accountID = Social.localUser.userName;
					
					Connect();
					
					ExObject.SetActive(rootOption, false);
				}
				else
				{
					int ePlayerPrefsAccountType = ExPlayerPrefs.GetInt("accountType", 0);
					string ePlayerPrefsAccountID = ExPlayerPrefs.GetString("accountID", null);
					if (ePlayerPrefsAccountType == 2 && !string.IsNullOrEmpty(ePlayerPrefsAccountID))
					{
						// 구글 플레이
						accountType = 2;
						accountID = ePlayerPrefsAccountID;
						
						StaticVariable.accountID = string.Empty;
						
						Connect();
					}
					else
					{
						OnButtonGuest();
					}
				}
			});
		}
		else
		{
			// When already signed in, it skips authentication but sets the same state. The options
			// panel is not hidden on this path.
			accountType = 2;
			accountID = Social.localUser.id;
			
			ExPlayerPrefs.SetString("accountID", accountID.ToString());
			StaticVariable.accountID = Social.localUser.userName;
			
			Connect();
		}
	}

	/// <summary>
	/// Uses type 3 and does not write an id to ExPlayerPrefs. On sign-in failure it only hides the
	/// loading indicator, leaving the title as it was.
	/// </summary>
	void OnButtonGameCenter()
	{
		LoadingProgress.Show(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10002"));
		if (!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate((bool success) =>
			{
				if (success)
				{
					accountType = 3;
					accountID = Social.localUser.id;
					
					StaticVariable.accountID = Social.localUser.userName;
					
					Connect();
					
					ExObject.SetActive(rootOption, false);
				}
				else
				{
					LoadingProgress.Hide();
				}
			});
		}
		else
		{
			accountType = 3;
			accountID = Social.localUser.id;
		
			StaticVariable.accountID = Social.localUser.userName;

			Connect();
		}
	}

	/// <summary>
	/// Both branches send type 100. The first run creates a GUID and stores it, and later runs
	/// reuse the stored id, so the server sees the same guest account across launches.
	/// </summary>
	void OnButtonGuest()
	{
		StaticVariable.accountID = "Guest";
		
		string ePlayerPrefsAccountID = ExPlayerPrefs.GetString("accountID", null);
		if (string.IsNullOrEmpty(ePlayerPrefsAccountID))
		{
			accountType = 100;
			accountID = Guid.NewGuid().ToString();
			ExPlayerPrefs.SetString("accountID", accountID.ToString());

			Connect();
			
			ExObject.SetActive(rootOption, false);
		}
		else
		{
			accountType = 100;
			accountID = ePlayerPrefsAccountID;
			
			Connect();
		}
	}
	
	#region Server Callback
	
	/// <summary>
	/// Shared by the Gateway and the LobbyServer, so serverIndex decides which step of the login
	/// runs next.
	/// </summary>
	void on_status_changed(CNetworkManager.eServer serverIndex, NETWORK_EVENT status)
	{
		switch (status)
		{
			case NETWORK_EVENT.connected:
				{
					if (serverIndex == CNetworkManager.eServer.Gateway)
					{
						// MW 버전 GW전용 패킷
						ProtoLobby_Connect approf = new ProtoLobby_Connect();
						// The Gateway's only request from this class. Its eChange_Server reply
						// carries the lobby host and port that on_protobuf_message connects to.
						approf.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eChange_Server;
						approf.proto_change_server_req = new ProtoLobby_Connect.ProtoChangeServer_Req();
						approf.proto_change_server_req.req = 1;
						
						CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, approf);
						CNetworkManager.Instance.send(CNetworkManager.eServer.Gateway, sendPacket);
						// 로비 서버 연결될경우.
					}
					else if (serverIndex == CNetworkManager.eServer.LobbyServer)
					{
						// Repeats the guards and request of Connect, because a Gateway login
						// reaches the lobby through this event rather than through Connect.
						if ((string)accountID == string.Empty || accountID.ToString() == string.Empty)
						{
							return;
						}
						
						if ((int)accountType == 1)
						{
							// 에러
							return;
						}
						
						// 로비 서버 연결
						{
							ProtoLobby_Connect approf = new ProtoLobby_Connect();
							approf.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eConnect_v14;
							approf.proto_connect_req_v14 = new ProtoLobby_Connect.ProtoConnect_Req_v14();

							ExPlayerPrefs.SetInt("accountType", (int)accountType);
							approf.proto_connect_req_v14.account_type = (int)accountType;
							approf.proto_connect_req_v14.account_uuid = accountID.ToString();

							CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, approf);
							CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
							
							StaticVariable.userName = string.Empty;
						}
					}
				}
				break;
			case NETWORK_EVENT.disconnected:
				break;
			// Either server failing ends here. Choosing OK calls Connect again, which checks
			// whether the lobby is connected; if it is not, the Gateway is retried with the
			// address fields' current text.
			case NETWORK_EVENT.connect_failed:
				{
					LoadingProgress.Hide();
					buttonConnect.interactable = true;
					PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
						Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10004"),
						Popup.ButtonKind.eTwo_Button,
						delegate(Popup popup, bool isOk)
						{
							if (isOk)
								Connect();
						});
				}
				break;
		}
	}
	
	/// <summary>
	/// First tries to parse the header as a Lobby_Connect group packet. If it is one, the packet is
	/// handled and the method returns before the MainMenu attempt. Packet indexes or results with
	/// no case here are ignored.
	/// </summary>
	void on_protobuf_message(ProtoHeader protoHeader)
	{
		// GW 전용 패킷
		bool bGWProcessResult = false;
		ProtoLobby_Connect connRecvPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Connect>(protoHeader,
			EnumPacketGroup.ePacket_Group_Lobby_Connect,
			out bGWProcessResult);

		if (bGWProcessResult)
		{
			switch (connRecvPacket.packet_index)
			{
				case (int)ProtoLobby_Connect.EnumPacketIndex.eConnect_v14:
				{
					switch (connRecvPacket.proto_connect_res_v14.result.result)
					{
						// No account exists yet, so the nickname login panel replaces account
						// selection. The server and restart params are stored only when their
						// Specified flags are set.
						case (int)ProtoResult.EnumResult.eConnect_NotExist:
							// 아이디 없음
							LoadingProgress.Hide();
							if (connRecvPacket.proto_connect_res_v14.server_paramSpecified == true)
								StaticVariable.serverParam = connRecvPacket.proto_connect_res_v14.server_param;

							if (connRecvPacket.proto_connect_res_v14.restart_paramSpecified == true)
								StaticVariable.restartParam = connRecvPacket.proto_connect_res_v14.restart_param;
							
							ExObject.SetActive(rootLogIn, true);
							ExObject.SetActive(accountSelectObject, false);
							
							if (PlayerPrefs.GetInt("Install_NickName", 0) == 0)
							{
								GoogleAnalyticsHelper.LogEvent("Install", "Install_NickName", "Install_NickName", 1);
								PlayerPrefs.SetInt("Install_NickName", 1);
							}
							break;
						// A restart param stored earlier that differs from the new one makes the
						// client quit through the popup. For example, a stored value A followed by
						// a reply carrying B ends the session. A null stored value skips the
						// check.
						case (int)ProtoResult.EnumResult.eSuccess:
							{
								// 로그인 성공
								if (StaticVariable.restartParam != null &&
									StaticVariable.restartParam.Equals(connRecvPacket.proto_connect_res_v14.restart_param) == false)
								{
									LoadingProgress.Hide();
									PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
										Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10005"),
										Popup.ButtonKind.eOne_Button,
										delegate(Popup popup, bool isOk)
										{
											Scenes.Quit();
										});

									return;
								}

								// Stores both params, sends user info, then requests the main
								// menu, all on the lobby connection in that order.
								StaticVariable.restartParam = connRecvPacket.proto_connect_res_v14.restart_param;
								StaticVariable.serverParam = connRecvPacket.proto_connect_res_v14.server_param;
								
								SendUserData();
								
								// 여기서 로비 메인 GET하자.
								{
									ProtoLobby_MainMenu approf = new ProtoLobby_MainMenu();
									approf.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_v14;
									approf.proto_main_menu_req_v14 = new ProtoLobby_MainMenu.ProtoMainMenu_Req_v14();
									approf.proto_main_menu_req_v14.refresh = ProtoLobby_MainMenu.ProtoMainMenu_Req_v14.RefreshType.eRefresh;
									
									CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, approf);
									CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
								}
							}
							break;
						case (int)ProtoResult.EnumResult.eDBError:
							// 다중 로그인
							{
								// 팝업 메시지
								if (connRecvPacket.proto_connect_res_v14.result.code == -101039003)
								{
									LoadingProgress.Hide();
									PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
										Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "quit_10002"), 
										Popup.ButtonKind.eOne_Button,
										delegate(Popup popup, bool isOk)
										{
											Scenes.Quit();
										});
								}
							}
							break;
					}
				}
				break;
				case (int)ProtoLobby_Connect.EnumPacketIndex.eSync_Server_Param:
				{
					// Each time is applied only when its Specified flag is set, while cs_code is
					// overwritten on every notification.
					if (connRecvPacket.proto_sync_server_param_noti.server_timeSpecified == true)
					{
						DateTimeControl.SetServerTime(DateTimeControl.TimeServer.eLobby, connRecvPacket.proto_sync_server_param_noti.server_time);
					}

					// DB Time 설정
					if (connRecvPacket.proto_sync_server_param_noti.db_timeSpecified == true)
					{
						DateTimeControl.SetServerTime(DateTimeControl.TimeServer.eDB, connRecvPacket.proto_sync_server_param_noti.db_time);
					}

					StaticVariable.cs_code = connRecvPacket.proto_sync_server_param_noti.cs_code;
				}
					break;
				case (int)ProtoLobby_Connect.EnumPacketIndex.eEnroll_v14:
				{
					switch (connRecvPacket.proto_enroll_res_v14.result.result)
					{
						// Both error results re-enable the Confirm button that SendName disabled,
						// then show the matching message.
						case (int)ProtoResult.EnumResult.eConnect_Exist_Name: 
							// 닉네임 중복
							buttonConnect.interactable = true;
							StartCoroutine(CoroutineInvalidInput(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10007")));
							break;
						case (int)ProtoResult.EnumResult.eInvalid_Text:
							// 입력 후 특수문자
							buttonConnect.interactable = true;
							StartCoroutine(CoroutineInvalidInput(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003")));
							break;
						// Records the enrolled name. The guest flag is set only for type 100.
						case (int)ProtoResult.EnumResult.eSuccess:
							StaticVariable.userName = inputFieldID.text;
							if ((int)accountType == 100)
							{
								StaticVariable.isGuest = true;
							}
							break;
					}
				}
					break;
				// 입장 체크
				case (int)ProtoLobby_Connect.EnumPacketIndex.eRoom_Playing_Check:
				{
					// 이거 트렌잭션 순서에 의도하지 않게 꼬여서 응답이 옴으로
					// 1 대기중 혹은 2 로 들어왔을때만 처리를 하자.
					if (connRecvPacket.proto_room_playing_check_res.state == EnumUserConnectionState.eBattle || connRecvPacket.proto_room_playing_check_res.state == EnumUserConnectionState.eBattle_Single)
					{
						// A battle state with room_port 0 returns to the lobby main menu instead
						// of attempting a room connection.
						if (connRecvPacket.proto_room_playing_check_res.room_port == 0)
						{
							// 방에 못들어간 상태
							LoadingProgress.Hide();
							StaticVariable.lobbyState = EnumUserConnectionState.eLobby;
							ChangeConnectionState.Change(StaticVariable.lobbyState);
							
							DeActivation();
							LobbyManager.Instance.lobbyMainMenu.Activation(true);
						}
						else
						{
							LoadingProgress.Hide();
							
							// 들어가질 방이 있을때만 UUID 사용
							StaticVariable.roomUUID = connRecvPacket.proto_room_playing_check_res.room_uuid;
							
							StaticVariable.gameUUID = connRecvPacket.proto_room_playing_check_res.room_key;
							
							// Any existing room connection is dropped first. The handlers are then
							// removed before being added, so a repeated check reply cannot leave
							// them attached twice.
							CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
							StaticVariable.roomIP = connRecvPacket.proto_room_playing_check_res.room_ip;
							StaticVariable.roomPort = connRecvPacket.proto_room_playing_check_res.room_port;
							
							CNetworkManager.Instance.Connect(CNetworkManager.eServer.RoomServer,
								connRecvPacket.proto_room_playing_check_res.room_ip.ToString(),
								connRecvPacket.proto_room_playing_check_res.room_port.ToString(),
								false);

							CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_room_server_message;
							CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only -= on_room_server_status_changed;
							CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += on_room_server_message;
							CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only += on_room_server_status_changed;
						}
					}
					else
					{
						// Any state other than the two battle states goes straight to the main
						// menu and shows the notice popup.
						LoadingProgress.Hide();
						
						// Event Popup
						DeActivation();
						LobbyManager.Instance.lobbyMainMenu.Activation(true);
						
						IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.showPopUp("notice");
					}
				}
					break;
				case (int)ProtoLobby_Connect.EnumPacketIndex.eChange_Server:
				{
					StaticVariable.changeServerIP = connRecvPacket.proto_change_server_res.host_name;
					StaticVariable.changeServerPort = connRecvPacket.proto_change_server_res.host_port;
					
					// Drops the Gateway and connects to the lobby host from the reply. When that
					// connection comes up, on_status_changed sends the connect request.
					CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.Gateway);
					CNetworkManager.Instance.Connect(CNetworkManager.eServer.LobbyServer, connRecvPacket.proto_change_server_res.host_name, connRecvPacket.proto_change_server_res.host_port.ToString(), false);
				}
					break;

			}
			return;
		}

		// 로비 서버 패킷
		bool bLobbyProcessResult = false;
		// Tried only when the packet was not a Lobby_Connect packet.
		ProtoLobby_MainMenu lobbyMainMenu = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_MainMenu>(protoHeader,
			EnumPacketGroup.ePacket_Group_Lobby_MainMenu,
			out bLobbyProcessResult);
		
		if (bLobbyProcessResult)
		{
			switch (lobbyMainMenu.packet_index)
			{
				case (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_v14:
				{
					switch (lobbyMainMenu.proto_main_menu_res_v14.result.result)
					{
						case (int)ProtoResult.EnumResult.eSuccess:
							{
								ProtoLobby_MainMenu.ProtoMainMenu_Res_v14 resMsg = lobbyMainMenu.proto_main_menu_res_v14;
								StaticVariable.heroJob = resMsg.hero_job;
								StaticVariable.heroSkin = resMsg.hero_skin;
								StaticVariable.deckSeq = resMsg.deck_seq;

								StaticVariable.userGrade = resMsg.grade;
								StaticVariable.userTrophy = resMsg.trophy;
								StaticVariable.heroLv = resMsg.lv;
								StaticVariable.clanName = resMsg.clan_name;
								StaticVariable.jewelCount = resMsg.jewel_count;
								StaticVariable.flag = resMsg.flag;

								// With progress GAME_LOBBY it sends a start-game request of type
								// eTutorial for stage 0. Any other progress value asks whether a
								// room is still running, and the reply is handled in the
								// eRoom_Playing_Check case above.
								if (resMsg.progress == (int)EnumGameProgressState.GAME_LOBBY)
								{
									// 로비로 이동
									LoadingProgress.Hide();
									// 게임 시작시 여기 타는지
									ProtoLobby_GameRoom msg = new ProtoLobby_GameRoom();
									msg.packet_index = (int)ProtoLobby_GameRoom.EnumPacketIndex.eStart_Game;
									msg.proto_start_game_req = new ProtoLobby_GameRoom.ProtoStartGame_Req();
									msg.proto_start_game_req.play_type = EnumBattleType.eTutorial;
									msg.proto_start_game_req.stage = 0;
									
									CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Game_Room, msg);
									CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
								}
								else
								{
									// 이미 방에 들어가 있던 유저 처리
									ProtoLobby_Connect smsg = new ProtoLobby_Connect();
									smsg.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eRoom_Playing_Check;
									smsg.proto_room_playing_check_req = new ProtoLobby_Connect.ProtoRoomPlayingCheck_Req();
									smsg.proto_room_playing_check_req.check = 1;
									
									CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, smsg);
									CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
								}
							}
							break;
					}
				}
					break;
			}
			return;
		}
	}
	
	/// <summary>
	/// Reports device, OS and language data, with platform fixed at 1. The store is chosen from the
	/// market setting ignoring case, so "Google" gives 1 and "iOS" gives 201. Any other market
	/// leaves store unset.
	/// </summary>
	void SendUserData()
	{
		ProtoLobby_Connect approf = new ProtoLobby_Connect();
		approf.packet_index = (int)ProtoLobby_Connect.EnumPacketIndex.eUpdate_User_Info_v14;
		approf.proto_update_user_info_req_v14 = new ProtoLobby_Connect.ProtoUpdateUserInfo_Req_v14();
		
		approf.proto_update_user_info_req_v14.platform = 1;
		approf.proto_update_user_info_req_v14.device_model = SystemInfo.deviceModel;
		approf.proto_update_user_info_req_v14.device_name = SystemInfo.deviceName;
		approf.proto_update_user_info_req_v14.operating_system = SystemInfo.operatingSystem;
		approf.proto_update_user_info_req_v14.device_uuid = SystemInfo.deviceUniqueIdentifier;
		approf.proto_update_user_info_req_v14.language = Application.systemLanguage.ToString();
		if (Configure.configureSetting.assetBundleInfo.market.ToLower() == "google")
		{
			// Google Play
			approf.proto_update_user_info_req_v14.store = 1;
		}
		else if (Configure.configureSetting.assetBundleInfo.market.ToLower() == "ios")
		{
			// App Store
			approf.proto_update_user_info_req_v14.store = 201;
		}

		CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect, approf);
		CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, sendPacket);
	}
	
	/// <summary>
	/// Both servers' messages go through here. HeaderProcess parses the packet header and hands it
	/// to on_protobuf_message.
	/// </summary>
	void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}
	
	/// <summary>
	/// Attached only while a room reconnect is in progress.
	/// </summary>
	void on_room_server_status_changed(CNetworkManager.eServer serverIndex, NETWORK_EVENT status)
	{
		switch (status)
		{
			case NETWORK_EVENT.connected:
				{
					// 방에 들어가자.
					ProtoLobby_ConnectRoom userToGameRoommsg = new ProtoLobby_ConnectRoom();
					userToGameRoommsg.packet_index = (int)ProtoLobby_ConnectRoom.EnumPacketIndex.eRoom_New_Connect;
					userToGameRoommsg.proto_room_new_connect_req = new ProtoLobby_ConnectRoom.ProtoRoomNewConnect_Req();
					// Uses the room UUID and key saved from the eRoom_Playing_Check reply, which
					// runs before this connection is attempted.
					userToGameRoommsg.proto_room_new_connect_req.room_uuid = StaticVariable.roomUUID;
					userToGameRoommsg.proto_room_new_connect_req.room_key = StaticVariable.gameUUID;
					
					CPacket sendPacket = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Connect_Room, userToGameRoommsg);
					CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, sendPacket);
				}
				break;
			case NETWORK_EVENT.disconnected:
				break;
			// When the room server cannot be reached, the handlers are detached, the state is set
			// back to lobby, and the main menu is shown.
			case NETWORK_EVENT.connect_failed:
				{
					CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_room_server_message;
					CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only -= on_room_server_status_changed;
					
					StaticVariable.lobbyState = EnumUserConnectionState.eLobby;
					ChangeConnectionState.Change(StaticVariable.lobbyState);
					
					DeActivation();
					LobbyManager.Instance.lobbyMainMenu.Activation(true);
				}
				break;
		}
	}
	
	void on_room_server_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, on_room_server_protobuf_message);
	}
	
	/// <summary>
	/// Handles only the GameRoom group. Its single case, eContinue_Game, first detaches the room
	/// handlers whatever the result.
	/// </summary>
	void on_room_server_protobuf_message(ProtoHeader protoHeader)
	{
		// GW 전용 패킷
		bool bGWProcessResult = false;
		ProtoLobby_GameRoom gameRoomRecvPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_GameRoom>(protoHeader,
			EnumPacketGroup.ePacket_Group_Lobby_Game_Room,
			out bGWProcessResult);
		
		if (bGWProcessResult)
		{
			LoadingProgress.Hide();
			switch (gameRoomRecvPacket.packet_index)
			{
				case (int)ProtoLobby_GameRoom.EnumPacketIndex.eContinue_Game:
				{
					// 게임 접속 끝났으니 연결 끊
					CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_room_server_message;
					CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_status_changed_scene_only -= on_room_server_status_changed;
					
					if (gameRoomRecvPacket.proto_continue_game_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
					{
						// On success the start-game data is stored for the arena scene, and
						// Continue is added before Load together with isNet true. On failure the
						// room connection is closed and the user is sent back to the lobby main
						// menu.
						StaticVariable.startGameParam = gameRoomRecvPacket.proto_continue_game_res.start_game;
						
						DeActivation();

						Scenes.Instance.AddParam("Continue", true);
						Scenes.Instance.Load("Scene_Arena", "isNet", true);
					}
					else
					{
						// 강제로 로비로
						CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
						StaticVariable.lobbyState = EnumUserConnectionState.eLobby;
						ChangeConnectionState.Change(StaticVariable.lobbyState);
						
						DeActivation();
						LobbyManager.Instance.lobbyMainMenu.Activation(true);
					}
				}
					break;
			}
			return;
		}
	}
	
	#endregion Server Callback
}
