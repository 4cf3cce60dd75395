/*
 * Runs a scripted in-arena tutorial as a numbered step machine. Init finds the overlay objects,
 * hides the arena UI and inserts its own input hook, placement rule and result callback into the
 * shared managers; TutorialStart then plays the first camera path. The step field is advanced
 * either by Update, which polls clicks, unit counts and the sequence queue, or by StepComplete,
 * which camera paths, unit animations and the camera return call when they finish. The player's
 * normal input (orgInput) is detached and reattached around cutscenes. The result screen then
 * sends a completion request, and the server's reply ends the match and loads the lobby.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Tutorial : MonoBehaviour {

	private GameObject rootIntroduce;
	private GameObject rootComplete;
	private GameObject rootFingerGuide1;
	private GameObject rootFingerGuide2;
	private GameObject rootFingerGuide3;
	private GameObject rootDescription;
	
	private TextBinder	textDialogue;
	private TextBinder	textActorName;
	private TextBinder	textGuide;
	private TextBinder	textSubject1;
	private TextBinder  textSubject2;
	private TextBinder	textDescription;
	
	/// <summary>
	/// Current tutorial stage. Update and StepComplete only react to the values their switch
	/// statements list; no branch handles 14, so once step passes 13 the tutorial does no more
	/// per-frame work.
	/// </summary>
	private int step = 0;
	private int preTurn;
	
	private UGUIEventListener turnButtonListener;
	
	private GameObject uiEnemyHand;
	private GameObject uiEnemyMana;
	private GameObject uiDrawCardButton;
	
	/// <summary>
	/// Three portrait objects, one per speaker; SetDialogue shows exactly one of them.
	/// </summary>
	private GameObject[] npc = new GameObject[3];
	
	private CameraPathAnimator pathAni;
	
	private AudioSource audioSource;

	/// <summary>
	/// The player's original input handler, captured in Init. Later stages remove it from
	/// InputManager.RealInput to block play and add it back to allow play, so each -= must be
	/// matched by a += at a later step.
	/// </summary>
	private System.Action orgInput;
	
	//============================================
	//Implementation
	//============================================
	public void Init() {

		// Every overlay root is looked up under this component's own object and then hidden until
		// a step needs it.
		rootIntroduce = ExObject.FindChild(gameObject, "Object_Introduce");
		rootComplete = ExObject.FindChild(gameObject, "Object_Complete");
		rootFingerGuide1 = ExObject.FindChild(gameObject, "Object_Finger_Guide_1");
		rootFingerGuide2 = ExObject.FindChild(gameObject, "Object_Finger_Guide_2");
		rootFingerGuide3 = ExObject.FindChild(gameObject, "Object_Finger_Guide_3");
		rootDescription = ExObject.FindChild(gameObject, "Object_Description");

		textDialogue = TextBinder.FindObjectByName(rootIntroduce, "Text_Dialogue");
		textActorName = TextBinder.FindObjectByName(rootIntroduce, "Text_Name");
		GameObject pivotUnit = ExObject.FindChild(rootIntroduce, "Pivot_Unit");
		npc[0] = ExObject.FindChild(pivotUnit, "Image_Npc_Unit_1");
		npc[1] = ExObject.FindChild(pivotUnit, "Image_Npc_Unit_2");
		npc[2] = ExObject.FindChild(pivotUnit, "Image_Npc_Unit_3");
		textDescription = TextBinder.FindObjectByName(rootDescription, "Text_Description");
		
		ExObject.SetActive(rootIntroduce, false);
		ExObject.SetActive(rootComplete, false);
		ExObject.SetActive(rootFingerGuide1, false);
		ExObject.SetActive(rootFingerGuide2, false);
		ExObject.SetActive(rootFingerGuide3, false);
		ExObject.SetActive(rootDescription, false);
		
		turnButtonListener = UGUIEventListener.Get(ExObject.FindChild(ArenaUIMain.Instance.uiArena, "UI_Arena_TurnEnd"));
		turnButtonListener.enabled = false;
		uiEnemyHand = ExObject.FindChild(ArenaUIMain.Instance.uiArena, "UI_Hand_1");
		uiEnemyMana = ExObject.FindChild(ArenaUIMain.Instance.uiArena, "UI_Arena_Mana_1");
		// The enemy hand and mana displays stay hidden for the whole tutorial; nothing later turns
		// them back on.
		ExObject.SetActive(uiEnemyHand, false);
		ExObject.SetActive(uiEnemyMana, false);

		GameObject menu = ExObject.FindChild(ArenaUIMain.Instance.uiArena, "Object_Game_Menu");
		ExObject.SetActive(menu, false);

		GameObject turnEndButton = ExObject.FindChild(ArenaUIMain.Instance.uiArena, "UI_Arena_TurnEnd");
		ExObject.SetActive(turnEndButton, false);
		
		InputManager.Instance.disableDrawCard = true;
		
		// RealInput becomes TutorialInput followed by the original handler, so both run until
		// TutorialStart removes orgInput again.
		orgInput = InputManager.Instance.RealInput;
		InputManager.Instance.RealInput = TutorialInput;
		InputManager.Instance.RealInput += orgInput;
		
		// All unit placement is routed through SetUnitLineAndPosition, which fixes the target
		// slot.
		InputManager.Instance.delegateUnitLineAndPosition = SetUnitLineAndPosition;
		
		// When the arena reaches its result, ResultUI runs in place of the normal result handling.
		ArenaDirectingManager.Instance.ResultUIAction = ResultUI;
		
        //튜토리얼이 진행되는 동안 전장의 기본 UI는 감춰진 채로 시작
		ExObject.SetActive(ArenaUIMain.Instance.uiArena, false);
		
		// The AudioSource is added only if missing, so calling Init again reuses the same source
		// for tutorial voice clips.
		if(audioSource == null) {
			audioSource = gameObject.AddComponent<AudioSource>();
		}
		SoundManager.Instance.PlayBGM2("sound_bgm_tutorial");
	}
	
	/// <summary>
	/// Shows the speaker portrait and name for index, plus the message. index must be 0, 1 or 2
	/// because both npc and actorName hold three entries. For example, SetDialogue(2, text) hides
	/// portraits 0 and 1, shows portrait 2 and uses the "intro_char_3" name.
	/// </summary>
	void SetDialogue(int index, string msg) {
		string[] actorName = {
			Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_char_1"),
			Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_char_2"),
			Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_char_3"),
		};

		for(int i = 0; i < 3; ++i) {
			ExObject.SetActive(npc[i], false);
		}
		ExObject.SetActive(npc[index], true);
		
		textActorName.text = actorName[index];
		textDialogue.text = msg;
	}
	
	/// <summary>
	/// Starts stage 0. The first camera path's AnimationFinishedEvent calls StepComplete, which
	/// moves on to step 1 and opens the first dialogue.
	/// </summary>
	public void TutorialStart() {
		if(StaticVariable.isNet) {
			// The server callback is subscribed only in network mode and is removed again when
			// on_protobuf_message handles eComplete.
			CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += on_message;
			RequestTutorial();
		}
		
		GameObject prefab = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Tutorial_1", ResourceLoader.eResourceLocation.External);
		GameObject go = Object.Instantiate(prefab) as GameObject;
		// The instantiated path drives Camera.main's transform. StepComplete destroys this
		// instance when the path ends at step 0.
		pathAni = go.GetComponent<CameraPathAnimator>();
		pathAni.AnimationFinishedEvent += StepComplete;
		pathAni.animationObject = Camera.main.transform;
		
		ExObject.SetActive(pathAni.gameObject, false);
		ExObject.SetActive(pathAni.gameObject, true);
		pathAni.Seek(0);
		pathAni.Play();
		
		ExObject.SetActive(ArenaUIMain.Instance.uiArena, false);	//첫 연출 시, 전투 화면 감추ㅣ

		HUDManager.Instance.Hide();
		step = 0;

		// Marking it as the player's turn lets the player summon a unit and attack at steps 6 and
		// 9.
		TurnManager.Instance.myTurn = true;

		// Drops the player's normal input during the opening cutscenes, leaving only
		// TutorialInput; step 4 adds it back.
		InputManager.Instance.RealInput -= orgInput;
        
        Scenes.Instance.PushBackAction(BackButtonBlock);
	}

    /// <summary>
    /// Registered as a back-button action in TutorialStart; it returns false on every call.
    /// </summary>
    private bool BackButtonBlock()
    {
        return false;
    }

    /// <summary>
    /// Sends the tutorial prepare request to the room server. The ePrepare reply is received but
    /// changes no state.
    /// </summary>
    public void RequestTutorial()
    {
        ProtoBufInGame_Tutorial.ProtoInGame_Tutorial SendData = new ProtoBufInGame_Tutorial.ProtoInGame_Tutorial();
        SendData.packet_index = (int)ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.EnumPacketIndex.ePrepare;
        SendData.proto_prepare_req = new ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.ProtoPrepare_Req();
        SendData.proto_prepare_req.req = 1;

        FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Tutorial, SendData);
        CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, packet);
    }

	/// <summary>
	/// Stays in the RealInput chain for the whole tutorial; a touch-down reaches this check but has
	/// no effect.
	/// </summary>
	void TutorialInput() {
		if(InputManager.GetTouchDown()) {

		}
	}
	
	/// <summary>
	/// Shows the completion overlay, starts an alpha tween on its panel, and after seven seconds
	/// DelayEnd sends the completion request.
	/// </summary>
	void ResultUI() {
		ExObject.SetActive(rootComplete, true);
		
		GameObject panel = ExObject.FindChild(rootComplete, "Panel");
		uTools.TweenAlpha.Begin(panel, 0.0f, 1.0f, 1.0f, 5.5f);
		
		StartCoroutine(DelayEnd(7));
	}
	
	/// <summary>
	/// The eComplete request sent here is answered by the server. on_protobuf_message handles that
	/// reply and does the exit and scene change.
	/// </summary>
	IEnumerator DelayEnd(float time) {
		yield return new WaitForSeconds(time);
		ProtoBufInGame_Tutorial.ProtoInGame_Tutorial proto = new ProtoBufInGame_Tutorial.ProtoInGame_Tutorial();
		proto.packet_index = (int)ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.EnumPacketIndex.eComplete;
		proto.proto_complete_req = new ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.ProtoComplete_Req();
		proto.proto_complete_req.req = 1;
		FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Tutorial, proto);
		CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, msg);
	}
	
	/// <summary>
	/// Clears cards, units, pending gestures, the enlarged card view, camps and heroes in one pass.
	/// </summary>
	void ClearStage() {
		CardManager.Instance.RemoveCardAll();
		UnitManager.Instance.RemoveAllUnit();
		NetworkInGame_Gesture.Instance.AllCancel();
		if(BigCardObject.bigCardObject != null) {
			BigCardObject.bigCardObject.hideBigCard();
		}
		CampController.Instance.CampInit();
		HeroManager.Instance.HeroInit();
	}
	
	void SetUnitLineAndPosition(Vector2 mousePosition, out int unitLine, out int unitPosition) {
		unitLine = 0;
		unitPosition = 1;
	}
	
	//============================================
	//Message
	//============================================
	void Update() {
		switch(step) {
		//ready
		case 0:
			break;
		//처형인 등장
		case 1:
			// After the first dialogue a click starts path 2 and the first Camp1 unit's victory
			// animation. Both call StepComplete when they finish, and each call advances one step
			// (2 to 3, then 3 to 4), so both must finish before the next dialogue appears.
			if(Input.GetMouseButtonDown(0)) {
				SoundManager.Instance.StopTutorialSFX(audioSource);
				ExObject.SetActive(rootIntroduce, false);
				++step;
			
				GameObject prefab = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Tutorial_2", ResourceLoader.eResourceLocation.External);
				GameObject go = Object.Instantiate(prefab) as GameObject;
				pathAni = go.GetComponent<CameraPathAnimator>();
				pathAni.AnimationFinishedEvent += StepComplete;
				pathAni.animationObject = Camera.main.transform;
				
				ExObject.SetActive(pathAni.gameObject, false);
				ExObject.SetActive(pathAni.gameObject, true);
				pathAni.Seek(0);
				pathAni.Play();
				
				UnitManager.Instance.unitList[ExtensionCamp.Code(eCamp.Camp1)][0].PlayAnimation(eUnitAnimation.Victory, StepComplete);
			}
			break;
			
		//처형인등장 이후, 텍스트가 나옴
		case 2:
			break;

		//게임 컷씬 보여줌
		//텍스트 입력 대기
		case 3:
			break;
			
		//유저 카메라로 복귀
		case 4:
			if(Input.GetMouseButtonDown(0)) {
				SoundManager.Instance.StopTutorialSFX(audioSource);
				ExObject.SetActive(rootIntroduce, false);
				++step;
				
				// Returns the camera to its normal transform, and StepComplete at step 5 then
				// reveals the arena UI. Input is restored here so the player can act from step 6.
				MainCameraManager.Instance.UpdateTransform(StepComplete, 0);
				InputManager.Instance.RealInput += orgInput;
			}
			break;
		
		//가르쳐주마 손가락
		case 5:
			break;
		
		//유닛 소환 대기
		case 6:
			// The finger guide shows only while no card is being dragged and the last action was
			// not placing a card, so it disappears as soon as the player starts the gesture.
			if(InputManager.Instance.cardObject == null && InputManager.Instance.lastInputState != InputManager.LastInputState.ePutCard) {
				ExObject.SetActive(rootFingerGuide1, true);
			} else {
				ExObject.SetActive(rootFingerGuide1, false);
			}

			//소환 수배치 완성시 대기에서 옮김.
			if(UnitManager.Instance.unitList[ExtensionCamp.Code(eCamp.Camp1)].Count == 2) {
				InputManager.Instance.RealInput -= orgInput;	//input blocking
				ExObject.SetActive(rootDescription, false);
				ExObject.SetActive(rootFingerGuide1, false);
				++step;
			}
			break;
		
		//유닛 등장 연출 대기 중
		case 7:
			// A sequence count of 0 means the summon's queued effects have finished. Only then
			// does the dialogue open.
			if(SequenceManager.Instance.GetCount(0) == 0) {
				// StepComplete has no branch for step 8, so this animation's finish callback does
				// not advance the tutorial; a click at step 8 does.
				UnitManager.Instance.unitList[ExtensionCamp.Code(eCamp.Camp1)][1].PlayAnimation(eUnitAnimation.Victory, StepComplete);
				
				ExObject.SetActive(rootIntroduce, true);
				SetDialogue(0, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_text_3"));
				SoundManager.Instance.PlayTutorialSFX(audioSource, 3);
				++step;
			}
			break;
		
		//겉으로 보고받기 
		case 8:
			if(Input.GetMouseButtonDown(0)) {
				SoundManager.Instance.StopTutorialSFX(audioSource);
				InputManager.Instance.RealInput += orgInput;	//input blocking part2
				ExObject.SetActive(rootIntroduce, false);
				ExObject.SetActive(rootDescription, true);
				textDescription.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_info_2");
				++step;
			}
			break;
		
		//공격시키며 몬스터 처치하기 대기 중
		case 9:
			// Works the same way as the summon guide: the finger hides while an attacker is
			// selected or right after an attack.
			if(InputManager.Instance.attackCharacter == null && InputManager.Instance.lastInputState != InputManager.LastInputState.eAttacked) {
				ExObject.SetActive(rootFingerGuide2, true);
			} else {
				ExObject.SetActive(rootFingerGuide2, false);
			}
			
			//전투 시작은 입력 대기에서 이동시킴
			if(SequenceManager.Instance.GetCount(0) > 0) {
				InputManager.Instance.RealInput -= orgInput;	//input blocking part3
				ExObject.SetActive(rootDescription, false);
				
				ExObject.SetActive(ArenaUIMain.Instance.uiArena, false);	//전투 UI 빼기
				
				GameObject prefab = ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Tutorial_4", ResourceLoader.eResourceLocation.External);
				GameObject go = Object.Instantiate(prefab) as GameObject;
				pathAni = go.GetComponent<CameraPathAnimator>();
				// This path's finish callback arrives after step has left 9, and StepComplete has
				// no branch for those steps; step 12 stops and destroys it instead.
				pathAni.AnimationFinishedEvent += StepComplete;
				pathAni.animationObject = Camera.main.transform;
				
				ExObject.SetActive(pathAni.gameObject, false);
				ExObject.SetActive(pathAni.gameObject, true);
				pathAni.Seek(0);
				pathAni.Play();
				
				HUDManager.Instance.Hide();
				
				ExObject.SetActive(rootFingerGuide2, false);
				++step;
			}
			break;
			
		//끝
		case 10:
			// Waits for the fight's sequence to drain before the closing dialogue opens.
			if(SequenceManager.Instance.GetCount(0) == 0) {
				ExObject.SetActive(rootIntroduce, true);

				
				SetDialogue(2, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_text_4"));
				SoundManager.Instance.PlayTutorialSFX(audioSource, 4);
				++step;
			}
			break;
		
		case 11:
			if(Input.GetMouseButtonDown(0)) {
				SoundManager.Instance.StopTutorialSFX(audioSource);
				ExObject.SetActive(rootIntroduce, true);
				
				SetDialogue(0, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_text_5"));
				SoundManager.Instance.PlayTutorialSFX(audioSource, 5);
				++step;
			}
			break;
		
		//게임 시스템 설명 및 연출 종료
		case 12:
			if(Input.GetMouseButtonDown(0)) {
				SoundManager.Instance.StopTutorialSFX(audioSource);
				// The null check allows for step 12 being reached while pathAni is already
				// cleared. Unsubscribing before Destroy stops the finished path from calling
				// StepComplete afterwards.
				if(pathAni != null) {
					pathAni.Stop();
					pathAni.AnimationFinishedEvent -= StepComplete;
					Destroy(pathAni.gameObject);
					pathAni = null;
				}
				ExObject.SetActive(rootIntroduce, false);
				MainCameraManager.Instance.UpdateTransform(null, 0);
				
			
				ExObject.SetActive(ArenaUIMain.Instance.uiArena, true);
				HUDManager.Instance.Show();

				RequestCard();
				ExObject.SetActive(rootDescription, true);
				textDescription.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_info_3");
				
				InputManager.Instance.RealInput += orgInput;	//input blocking part4

				++step;
			}
			break;
			
		//내 턴 대기 중
		case 13:
			if(InputManager.Instance.cardObject == null && InputManager.Instance.lastInputState != InputManager.LastInputState.ePutCard) {
				ExObject.SetActive(rootFingerGuide3, true);
			} else {
				ExObject.SetActive(rootFingerGuide3, false);
			}
			
			// The next queued sequence marks that the card was played. Guides are hidden and step
			// moves to 14, which no branch handles.
			if(SequenceManager.Instance.GetCount(0) > 0) {
				ExObject.SetActive(rootFingerGuide3, false);
				ExObject.SetActive(rootDescription, false);
				++step;
			}
			break;
		}
	}
	
	/// <summary>
	/// Builds a get-card request with type 1 and sends it to the room server.
	/// </summary>
	void RequestCard() {
        ProtoBufInGame_Card.ProtoInGame_Card requestMsg = new ProtoBufInGame_Card.ProtoInGame_Card();
        requestMsg.packet_index = (int)ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.eGet_Card;
        requestMsg.proto_get_card_req = new ProtoBufInGame_Card.ProtoInGame_Card.ProtoGetCard_Req();
        requestMsg.proto_get_card_req.type=1;

        FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Card, requestMsg);
        CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, msg);
    }
	
	//============================================
	//Event
	//============================================
	void StepComplete() {
		switch(step) {
		case 0:
			// The step 0 path has ended; its instance is destroyed before the first speaker
			// appears.
			Destroy(pathAni.gameObject);
			pathAni = null;
			
			ExObject.SetActive(rootIntroduce, true);
			// Plays the victory animation on the first unit in Camp2's line-1 slot while the first
			// dialogue opens.
			UnitManager.Instance.unitLineInfo[ExtensionCamp.Code(eCamp.Camp2)][1][0].PlayAnimation(eUnitAnimation.Victory, null);
			SetDialogue(2, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_text_1"));
			SoundManager.Instance.PlayTutorialSFX(audioSource, 1);
			++step;
			break;
		//OnDestroy
		case 2:
			// The path 2 instance is destroyed at whichever completion arrives first at step 2;
			// the other completion is handled by case 3.
			Destroy(pathAni.gameObject);
			pathAni = null;
			
			++step;
			break;
		//할멈 텍스트 입력 대기
		case 3:
			// step is incremented before the dialogue is set, so the click handler for step 4 is
			// the one waiting on this text.
			++step;
			ExObject.SetActive(rootIntroduce, true);
			SetDialogue(1, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_text_2"));
			SoundManager.Instance.PlayTutorialSFX(audioSource, 2);
			break;
		
		case 5:
			// Reached after the camera return started at step 4 finishes. The arena UI and HUD
			// come back, and the summon instructions appear.
			ExObject.SetActive(ArenaUIMain.Instance.uiArena, true);
			HUDManager.Instance.Show();
			ExObject.SetActive(rootDescription, true);
			textDescription.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "intro_info_1");
			++step;
			break;
		}
	}
	
	/// <summary>
	/// Waits the given number of seconds, then shows the completion overlay.
	/// </summary>
	IEnumerator CoroutineComplete(float time) {
		yield return new WaitForSeconds(time);
		ExObject.SetActive(rootComplete, true);
	}
	
	//============================================
	//Network
	//============================================
	void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg) {
		// Parses the packet header and passes the result to on_protobuf_message.
		ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}
	/// <summary>
	/// Handles only tutorial-group packets; any packet that does not parse as that group is dropped
	/// through isSuccess.
	/// </summary>
	void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader) {
		bool isSuccess;
		ProtoBufInGame_Tutorial.ProtoInGame_Tutorial Recv = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Tutorial.ProtoInGame_Tutorial>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Tutorial, out isSuccess);
		if(isSuccess == false) {
			return;
		}
		
		int index = Recv.packet_index;
		switch (index) {
		case (int)ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.EnumPacketIndex.ePrepare:
			break;
		
		case (int)(ProtoBufInGame_Tutorial.ProtoInGame_Tutorial.EnumPacketIndex.eComplete):
			// The handler is unsubscribed first so that the disconnect and scene load below happen
			// once. It then sends a normal-exit request and a finish request, flags the game as
			// ended, disconnects from the room server and loads the lobby.
			CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_message;
			ProtoBufInGame_Manager.ProtoInGame_Manager SendData = new ProtoBufInGame_Manager.ProtoInGame_Manager();
			SendData.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eExit_Game; // 나가기 요청
			SendData.proto_exit_game_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoExitGame_Req();
			SendData.proto_exit_game_req._exit_type = ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType.eNormalExit;
			FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Manager, SendData);
			CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, packet);

			ProtoBufInGame_Manager.ProtoInGame_Manager tempdtat = new ProtoBufInGame_Manager.ProtoInGame_Manager();
			tempdtat.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eFinish_Game;
			tempdtat.proto_finish_game_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoFinishGame_Req();
			FreeNet.CPacket tempNET = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Manager, tempdtat);
			CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, tempNET);

			StaticVariable.isEndGame = true;

			CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
			NetworkInGame.Instance.DeInitialize();
			Scenes.Instance.Load("Scene_Lobby", "GameEnd", true);
			break;
		}
	}

}
