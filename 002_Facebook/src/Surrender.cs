/*
 * Shows one shared surrender confirmation popup. Popup creates it lazily under the arena UI canvas
 * and reinitialises it with a callback. Yes takes the exit path for a replay, a network player or
 * an observer and reports true, while the back action reports false and destroys the popup. Hide
 * destroys the shared instance and clears the static reference.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Surrender : PopupBase {

	Button buttonYes;
	Button buttonNo;

	Action<bool> callBack;

	/// <summary>
	/// Shared across calls. After Destroy, Unity's null comparison treats it as null, so Popup
	/// rebuilds it.
	/// </summary>
	static GameObject go;

	public static void Popup(Action<bool> _callBack) {
		if(go == null) {
			GameObject res = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Surrender.prefab");
	    	go = UnityEngine.Object.Instantiate(res) as GameObject;
			go.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);
		}

		Surrender sur = go.GetComponent<Surrender>();
		if(sur == null) {
			sur = go.AddComponent<Surrender>();
		}
		sur.Init(_callBack);
	}
	public static void Hide() {
		if(go != null) {
			UnityEngine.Object.Destroy(go);
		}
		go = null;
	}
	
	private void Init(Action<bool> _callBack) {
		// The base PopupBase.Init runs before the children are looked up.
		Init();

		GameObject button = ExObject.FindChild(gameObject, "Button", false);
		TextBinder textMessage = TextBinder.FindObjectByName(gameObject, "Text_Message", false);
		// Observers and replays get a different message key than players.
		if(StaticVariable.isObserve || StaticVariable.isReplay) {
			textMessage.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "surrender_1");
		} else {
			textMessage.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "surrender_2");
		}

		buttonYes = ExObject.GetComponentInChild<Button>(button, "Button_Yes");
		// Listeners are cleared first because Popup can reinitialise the same object, which would
		// otherwise stack handlers.
		buttonYes.onClick.RemoveAllListeners();
		buttonYes.onClick.AddListener(OnButtonYes);
		buttonNo = ExObject.GetComponentInChild<Button>(button, "Button_No");
		buttonNo.onClick.RemoveAllListeners();
		buttonNo.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

		callBack = _callBack;
		// OnButtonNo is registered as a back action, and the No button calls the scene's back
		// handler rather than OnButtonNo directly.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonNo);
	}

	void OnButtonYes() {
		// Disabled at once so repeated taps send no second exit request.
		buttonYes.interactable = false;
		// A replay ends locally and loads the lobby. A network game sends an observer-exit or
		// normal-exit request to the room server. Offline play sends nothing. In every case the
		// callback then gets true.
		if(StaticVariable.isReplay) {
			StaticVariable.isEndGame = true;
			Singleton<NetworkInGame>.Instance.DeInitialize();
			SingletonMonoBehaviour<Scenes>.Instance.Load( "Scene_Lobby", "GameEnd", true );
		} else if(StaticVariable.isNet) {
			if(StaticVariable.isObserve) {
				ProtoBufInGame_Info.ProtoInGame_Info protocol = new ProtoBufInGame_Info.ProtoInGame_Info();
				protocol.packet_index = (int)ProtoBufInGame_Info.ProtoInGame_Info.EnumPacketIndex.eObserver_Exit;
				protocol.proto_observer_exit_req = new ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverExit_Req();
				protocol.proto_observer_exit_req.req = 1;
				FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Info, protocol);
				SingletonMonoBehaviour<CNetworkManager>.Instance.send( CNetworkManager.eServer.RoomServer, packet );
			} else {
				ProtoBufInGame_Manager.ProtoInGame_Manager protocol = new ProtoBufInGame_Manager.ProtoInGame_Manager();
				protocol.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eExit_Game;
				protocol.proto_exit_game_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoExitGame_Req();
				protocol.proto_exit_game_req._exit_type = ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType.eNormalExit;
				FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Manager, protocol);
				SingletonMonoBehaviour<CNetworkManager>.Instance.send( CNetworkManager.eServer.RoomServer, packet );
			}
		}
		if(callBack != null) {
			callBack(true);
		}
	}

	/// <summary>
	/// Reports false, destroys the popup and returns true. The static go is left as is, and Unity's
	/// null check covers it.
	/// </summary>
	bool OnButtonNo() {
		if(callBack != null) {
			callBack(false);
		}
		Destroy(gameObject);

		return true;
	}
}
