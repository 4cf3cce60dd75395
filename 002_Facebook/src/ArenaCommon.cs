/*
 * Runs the arena's match lifecycle as a singleton. Initialize starts a once-a-second tick that
 * calls whatever delegateTimer holds. The two UUID checks test an incoming id against the stored
 * game ids. ReadyGame either queues the early single-player guide or asks the room server to enter
 * the arena, and ChangeScene sends a scene-change request over the network.
 */
using UnityEngine;
using System;
using ProtoCommon;
using ProtoGameRoom;
using ProtoHeaderPackage;

public class ArenaCommon : SingletonMonoBehaviour<ArenaCommon> {
	public int limitTurn;
	public eCamp winnerCamp;
	public DateTime mulliganTime;
	public Action delegateTimer;
	public int stageIndex;
	public int stageDifficulty;

	public void BindComponent() {

	}

	public void ReleaseComponent() {

	}

	public void Initialize() {
		// Unity finds OnTimer by its string name, so renaming that method silently stops the tick;
		// the first call comes after one second, then every second.
		InvokeRepeating("OnTimer", 1f, 1f);
	}

	void OnTimer() {
		// The tick runs even with no subscriber, and this check makes it do nothing then.
		if(delegateTimer != null) {
			delegateTimer();
		}	
	}

	public void DeInitialize() {
	}

	public bool CheckUUID(string uuid) {
		// The id matches the full gameUUID text, or shorterUUID exactly, and the shorterUUID test
		// applies only when it is non-empty.
		if(StaticVariable.gameUUID.ToString().Equals(uuid) || (!string.IsNullOrEmpty(StaticVariable.shorterUUID) && StaticVariable.shorterUUID.ToString().Equals(uuid))) {
			return true;
		}

		return false;
	}

	public bool CheckGameUUID(string uuid) {
		if(StaticVariable.gameUUID.ToString().Equals(uuid) || (!string.IsNullOrEmpty(StaticVariable.shorterUUID) && StaticVariable.shorterUUID.ToString().Equals(uuid))) {
			return true;
		}

		return false;
	}
	public void ReadyGame() {		
		// Replays skip everything here, so neither the guide nor the arena request is sent.
		if(!StaticVariable.isReplay) {
			ProtoLobby_GameRoom.ProtoStartGame_Res startGameParam = (ProtoLobby_GameRoom.ProtoStartGame_Res)StaticVariable.startGameParam;
			if(StaticVariable.playMode == EnumBattleType.eSingle) {
				SingletonMonoBehaviour<Scenes>.Instance.AddParam("TargetView", LobbyMain.eTargetView.SingleMode);
				// stage_param needs at least two entries, with difficulty first and index second.
				int difficulty = startGameParam.stage_param[0];
				int index = startGameParam.stage_param[1];
				// For example, difficulty 0 with index 3 shows the guide, while difficulty 0 with
				// index 4, or difficulty 1 with index 0, goes straight to IntoTheArena.
				if(difficulty == 0 && index < 4) {
					// The closure captures difficulty and index and runs later, when
					// SequenceManager plays the queued message; this path never calls IntoTheArena
					// itself.
					Action action = delegate() {
									GameObject prefabGameObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Single_Guide.prefab", ResourceLoader.eResourceLocation.External);
									GameObject go = GameObject.Instantiate(prefabGameObject, SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena.transform, false) as GameObject;
									Single ss = go.AddComponent<Single>();
									ss.Init(difficulty, index);
								};
					SequenceObjSimpleMessage obj = new SequenceObjSimpleMessage(action, 0.0f);
					SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(obj, 0, -1);
				} else {
					IntoTheArena();
				}
			} else {
				IntoTheArena();
			}
		}
	}
	void IntoTheArena() {
		// ROOM->인게임
		ProtoBufInGame_Manager.ProtoInGame_Manager protocol = new ProtoBufInGame_Manager.ProtoInGame_Manager();
		protocol.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eInto_The_Arena;
		protocol.proto_into_the_arena_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoIntoTheArena_Req();
		protocol.proto_into_the_arena_req.req = 1;
		FreeNet.CPacket packet = ProtocolUtility.MakePacket((EnumPacketGroup)EnumPacketGroup.ePacket_Group_InGame_Manager, protocol);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);		
	}
	public void ChangeScene() {
		// Outside network play nothing is sent.
		if(StaticVariable.isNet) {
			ProtoBufInGame_Manager.ProtoInGame_Manager protocol = new ProtoBufInGame_Manager.ProtoInGame_Manager();
			protocol.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eChange_Scene;
			protocol.proto_change_scene_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoChangeScene_Req();
			protocol.proto_change_scene_req.req = 1;
			FreeNet.CPacket packet = ProtocolUtility.MakePacket((EnumPacketGroup)EnumPacketGroup.ePacket_Group_InGame_Manager, protocol);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);
		}	
	}
}
