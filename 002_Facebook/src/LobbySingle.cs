/*
 * Runs the lobby's single-player stage-select screen. Initialize reads the stage rows under the
 * scroll view and the difficulty tabs, then restores the last chosen difficulty from PlayerPrefs.
 * Activation subscribes to lobby-server messages and to the room manager's start-game delegate,
 * then asks the server for stage progress. The reply fills stageClear per difficulty, and
 * SetStageLock redraws the lock images and jewel rewards from it. Pressing an unlocked stage
 * stores the stage and difficulty on the room manager and sends a start-game request. DeActivation
 * removes both subscriptions, so each Activation must be matched by it.
 */
using ProtoBufLobby_Single;
using ProtoGameRoom;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LobbySingle : MonoBehaviour {
	private const int PacketIndexStageInfo = 513;
	private const int PacketIndexStartGameReq = 2049;

	private ScrollRect scrollStages;
	/// <summary>
	/// imageLocks and textJewels are filled in the same loop, so index i in both refers to the i-th
	/// stage row of the scroll content.
	/// </summary>
	private List<GameObject> imageLocks = new List<GameObject>();
	private enString roomUUID;

	private List<TextBinder> textJewels = new List<TextBinder>();
	private Popup popup;
	private TabControl tabDifficulty = new TabControl();
	private bool isFirst = false;
	/// <summary>
	/// Progress per difficulty, indexed by the Difficulty value. A value v unlocks the first v + 1
	/// stages in SetStageLock.
	/// </summary>
	private int[] stageClear = new int[(int)(Difficulty.QUANTITY)];

	public void BindComponent() {}
	public void ReleaseComponent() {}

	public void Initialize() {
		Button buttonBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
		buttonBack.onClick.AddListener
		(
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton
		);
		
		ExObject.SetActive(gameObject, false);

        // Set Button
		scrollStages = ExObject.GetComponentInChild<ScrollRect>(gameObject, "Scroll View_Stage");

		for(int i = 0; i < scrollStages.content.childCount; i++)
		{
			GameObject objectStage = scrollStages.content.GetChild(i).gameObject;
			Button buttonEntrance = ExObject.GetComponentInChild<Button>(objectStage, "Button_Challenge");
			// A C# for loop shares one variable across iterations, so this copy gives each
			// listener its own stage index instead of the final count.
			int index = i;
			buttonEntrance.onClick.AddListener
			(
				() => { OnButtonStage(buttonEntrance, index); }
			);

			// The lock image's active state is also the gate that OnButtonStage checks before a
			// stage can be entered.
			GameObject imageLock = ExObject.FindChild(objectStage, "Image_Lock");
			imageLocks.Add(imageLock);

			TextBinder textJewel = TextBinder.FindObjectByName(objectStage, "Text_Jewel_Reward");
			textJewels.Add(textJewel);
		}

        // Set Difficulty
        GameObject objectDifficulty = ExObject.FindChild(gameObject, "Object_Difficulty");
		for(int i = 0; i < objectDifficulty.transform.childCount; i++)
		{
			GameObject objectChild = objectDifficulty.transform.GetChild(i).gameObject;

			TabInfo tab = new TabInfo();
			// seq is the child's position, and curTabIndex doubles as the Difficulty index into
			// stageClear, so the child order must match the Difficulty enum.
			tab.seq = i;
			tab.changer = new TabInfo.Changer(objectChild);

			Button selectButton = objectChild.GetComponent<Button>();
			selectButton.onClick.AddListener(() => { OnButtonDifficulty(tab); });

			tabDifficulty.Add(tab);
		}
        // Defaults to EASY when nothing is saved. The HARD requirement from OnButtonDifficulty is
        // not rechecked for a restored value.
        tabDifficulty.curTabIndex = PlayerPrefs.GetInt("stageDifficulty", (int)Difficulty.EASY);
		tabDifficulty.Select(tabDifficulty.curTabIndex);
		SetStageLock();
		isFirst = false;
	}

	public void DeInitialize() {}

	public void Activation(bool first = false) {
		StaticVariable.isTitle = false;
		GoogleAnalyticsHelper.LogScreen("Single");

		ExObject.SetActive(gameObject, true);

		// Adding the handler twice without a DeActivation in between would process each message
		// twice.
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only	+= on_message;
		// When a game starts, the room manager calls DeActivation, which unsubscribes this handler
		// as well.
		SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame += DeActivation;

		RequestStageInfo();

		// Remembered so the back handler knows how the screen was opened. The intro popup below is
		// only built on a first activation.
		isFirst = first;
		if(first) {
			GameObject popup = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Single_Start.prefab", ResourceLoader.eResourceLocation.External);
			var popupStartInfo = Instantiate(popup, transform, false);

			var text = TextBinder.FindObjectByName(popupStartInfo, "Text_Article");
			text.text = string.Format("<b>·  </b>{0}\n\n<b>·  </b>{1}\n\n<b>·  </b>{2}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "single_2"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "single_3"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "single_4"));

			var buttonConfirm = ExObject.GetComponentInChild<Button>(popupStartInfo, "Button_Confirm");
			buttonConfirm.onClick.AddListener(() => {
					Destroy(popupStartInfo);
			});
		}
		// The back action returns true from _OnButtonBack after deactivating and reopening the
		// lobby main menu.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(_OnButtonBack);	// Back
	}

	public void DeActivation() {
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only	-= on_message;
		SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame -= DeActivation;
		ExObject.SetActive(gameObject, false);
	}

	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader) {
        bool is_my_protocol;
        ProtoLobby_Single packet = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Single>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Single, out is_my_protocol);
        if( false == is_my_protocol ) {
			return;
        }
        
        switch( packet.packet_index ) {
		case PacketIndexStageInfo:
			// Only a result of 1 updates progress. Any other result leaves stageClear and the
			// locks as they were.
			int result = packet.proto_stage_info_res.result.result;
			if (result != 1)
				return;
			
			// Each entry's stage_difficulty selects the slot it overwrites. Difficulties the reply
			// does not mention keep their earlier values.
			for (int i = 0; i < packet.proto_stage_info_res.stage_info.Count; i++)
				stageClear[packet.proto_stage_info_res.stage_info[i].stage_difficulty] = packet.proto_stage_info_res.stage_info[i].stage_value;
			SetStageLock();
			break;
		default:
			break;
		}
	}

	private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg) {
		ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}

	private void OnButtonBack() { _OnButtonBack(); }
	private bool _OnButtonBack()
	{
		DeActivation();
		if(isFirst) {
			SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
		} else {
			SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
		}
		return true;
	}

	private void CloseStatePopup() { _CloseStatePopup(); }
	private bool _CloseStatePopup()
	{
		popup.SetButtonInteractable();
		return true;
	}

	private void OnButtonDifficulty(TabInfo tab)
	{
		// HARD needs at least 8 EASY stages cleared. For example, stageClear[EASY] = 7 shows the
		// popup and leaves the current tab and the saved preference unchanged.
		if (tab.seq == (int)Difficulty.HARD && stageClear[(int)Difficulty.EASY] < 8)
		{
			PopupCommon.Popup(
				Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
				Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "single_10001"));
			return;
		}

		tabDifficulty.Select(tab.seq);
		SetStageLock();
		// Saved only after a successful switch, so a refused HARD choice is never persisted.
		PlayerPrefs.SetInt("stageDifficulty", tabDifficulty.curTabIndex);
	}

	private void SetStageLock()
	{
		// First reset every stage to locked with a reward of 0. The next two loops then open and
		// price stages from the current difficulty's progress.
		for (int i = 0; i < imageLocks.Count; i++) 
		{
			ExObject.SetActive(imageLocks[i], true);
			textJewels[i].text = "0";
		}

		// With 3 stages cleared, stages 0 to 3 are unlocked: the cleared ones plus the next
		// playable one.
		for (int i = 0; i < imageLocks.Count && i < stageClear[tabDifficulty.curTabIndex] + 1; i++) 
		{
			ExObject.SetActive(imageLocks[i], false);
		}

		// Cleared stages keep "0" and the rest show "100". With 3 cleared, indices 3 and up show
		// 100. If the progress is at least the row count, nothing shows 100.
		for (int i = stageClear[tabDifficulty.curTabIndex]; i < imageLocks.Count; i++)
		{
			textJewels[i].text = "100";
		}
	}

	private void RequestStageInfo()
	{
		ProtoLobby_Single packet = new ProtoLobby_Single();
		packet.packet_index = PacketIndexStageInfo;

		packet.proto_stage_info_req = new ProtoLobby_Single.ProtoStageInfo_Req();
		packet.proto_stage_info_req.req = 1;
		FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Single, packet);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
	}

	#region Request
	private void RequestSingleGame(int stageIndex)
	{
		ProtoLobby_GameRoom packet = new ProtoLobby_GameRoom();
		packet.packet_index = PacketIndexStartGameReq;

		packet.proto_start_game_req = new ProtoLobby_GameRoom.ProtoStartGame_Req();
		packet.proto_start_game_req.play_type = ProtoCommon.EnumBattleType.eSingle;
		packet.proto_start_game_req.stage = stageIndex;

		FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, packet);

		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);

        // Any difficulty other than EASY is logged under the Hard label.
        if (tabDifficulty.curTabIndex == (int)Difficulty.EASY)
        	GoogleAnalyticsHelper.LogEvent("PlayEvent", "Single_Easy", "Stage", stageIndex);
		else
			GoogleAnalyticsHelper.LogEvent("PlayEvent", "Single_Hard", "Stage", stageIndex);

	}
	#endregion

	#region Event
	private void OnButtonStage(Button button, int stageIndex)
	{
		// Presses on locked stages are ignored. Disabling the button stops repeated presses from
		// sending more start requests.
		if (imageLocks[stageIndex].activeInHierarchy == false)
		{
			button.interactable = false;
			// The room manager gets the stage and difficulty before the request goes out, so they
			// are already set when the game-start flow begins.
			SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.stageIndex = (enInt32)stageIndex;
			SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.difficulty = (enInt32)(int)tabDifficulty.curTabIndex;
			RequestSingleGame(stageIndex);
		}
	}
	#endregion Event
}

public class HostInfo
{
	public string ip;
	public int port;
	public string name;
}
