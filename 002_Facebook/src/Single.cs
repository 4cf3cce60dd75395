/*
 * Runs a scripted single-player stage: Init fills an intro popup for one of four stage indices and
 * prepares hand, turn-button and guide objects. Confirming the popup sends a start request to the
 * room server, and the matching reply flips isStart. Only then, and only for stage 0, does Update
 * walk the step counter through a fixed sequence of guides and messages, each advanced by polling
 * input, unit, sequence and turn state. NextStep is a timed coroutine that fills the odd pauses in
 * that sequence, and SetUnitLineAndPosition fixes where stage-0 units are placed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using FreeNet;

public class Single : MonoBehaviour {
	/// <summary>
	/// Used both as the packet index of the outgoing start request and as the case that recognises
	/// its reply in on_protobuf_message, so the two must stay equal.
	/// </summary>
	const int StartGamePacketIndex = 513;

	GameObject popupObject;
	GameObject descriptionObject;
	TextBinder textDescription;
	GameObject fingerGuide1;
	GameObject fingerGuide2;
	GameObject fingerGuide3;
	GameObject fingerGuide4;
	GameObject fingerTurnEnd;

	/// <summary>
	/// Selects title, popup text and which popup image shows; only 0 to 3 have data, and any other
	/// value makes the stageTitle lookup throw.
	/// </summary>
	int stageIndex;
	/// <summary>
	/// Progress of the stage-0 script. Update handles the even values and some odd ones; 1, 5 and
	/// 11 are pauses that only NextStep leaves.
	/// </summary>
	int step;
	/// <summary>
	/// Stays false until the server answers the start request, so Update does nothing before then.
	/// </summary>
	bool isStart;

	UGUIEventListener turnButtonListener;
	CanvasGroup handCanvasGroup;

	Button buttonConfirm;
	/// <summary>
	/// Must run before the popup is confirmed, since it resolves every object that OnButtonConfirm,
	/// Update and the message helpers use. stageDifficulty is not read here.
	/// </summary>
	public void Init(int stageDifficulty, int stageIndex) {
		string[] stageTitle = new string[] {
			Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_title_1"),
			Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_title_2"),
			Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_title_3"),
			Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_title_4")
		};
		// The number of placeholders must match the arguments passed for each stage below (6, 7, 5
		// and 5 for stages 0 to 3). A placeholder without an argument makes string.Format throw a
		// FormatException.
		string[] stageContents = new string[] {
			"<b>·  </b>{0}\n<color=#ABE164FF>  <size=16><sprite=0> {1}</size></color>\n\n<b>·  </b>{2}\n  <color=#ABE164FF><size=16><sprite=2> {3}    <sprite=4> {4}</size></color>\n\n<b>·  </b>{5}",
			"<b>·  </b>{0}\n   {1}\n<color=#ABE164FF><size=16>    {2}</color></size>\n\n<b>·  </b>{3}\n   {4}\n<color=#ABE164FF><size=16>  <sprite=2> {5}    <sprite=3> {6}</size></color>",
			"<b>·  </b>{0}\n<color=#ABE164FF><size=16>   <sprite=1> {1}</color></size>\n\n<b>·  </b>{2}\n<color=#ABE164FF><size=16>    {3}\n    {4}</size></color>",
			"<b>·  </b>{0}\n<color=#ABE164FF><size=16>   {1}\n   {2}</color></size>\n\n<b>·  </b>{3}\n<color=#ABE164FF><size=16>   {4}</size></color>"
		};

		this.stageIndex = stageIndex;
		fingerGuide1 = ExObject.FindChild(gameObject, "Object_Finger_Guide_1", false);
		fingerGuide2 = ExObject.FindChild(gameObject, "Object_Finger_Guide_2", false);
        fingerGuide3 = ExObject.FindChild(gameObject, "Object_Finger_Guide_3", false);
        fingerGuide4 = ExObject.FindChild(gameObject, "Object_Finger_Guide_4", false);
        fingerTurnEnd = ExObject.FindChild(gameObject, "Object_Finger_Turn_End", false);
		descriptionObject = ExObject.FindChild (gameObject, "Object_Description", false);
		textDescription = TextBinder.FindObjectByName (descriptionObject, "Text_Description", false);
		// All guides and the description panel start hidden; Update and ShowMessage switch them on
		// step by step.
		ExObject.SetActive(fingerGuide1, false);
		ExObject.SetActive(fingerGuide2, false);
        ExObject.SetActive(fingerGuide3, false);
        ExObject.SetActive(fingerGuide4, false);
		ExObject.SetActive(fingerTurnEnd, false);
		ExObject.SetActive(descriptionObject, false);

		popupObject = ExObject.FindChild(gameObject, "Object_Popup", false);
		GameObject objectElixir = ExObject.FindChild (popupObject, "Object_Elixir", false);
		GameObject objectMana = ExObject.FindChild (popupObject, "Object_Mana", false);
		GameObject objectBlock = ExObject.FindChild (popupObject, "Object_Block", false);
		// All three popup images are hidden first, so the switch further down leaves exactly one
		// of them showing.
		ExObject.SetActive(objectElixir, false);
		ExObject.SetActive(objectMana, false);
		ExObject.SetActive(objectBlock, false);

		// popup info
		GameObject popupGuide = ExObject.FindChild (popupObject, "Popup_Guide", false);
		TextBinder textSubject = TextBinder.FindObjectByName (popupGuide, "Text_Subject", false);
		TextBinder textArticle = TextBinder.FindObjectByName (popupGuide, "Text_Article", false);
	
		textSubject.text = stageTitle[stageIndex];

		switch (stageIndex) {
		case 0:
			textArticle.text = string.Format(stageContents [stageIndex],
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_1"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_2"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_3"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_4"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_5"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_1_6")
			);
			break;
		case 1:
			textArticle.text = string.Format(stageContents [stageIndex],
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_1"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_2"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_3"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_4"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_5"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_6"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_2_7")
			);
			break;
		case 2:
			textArticle.text = string.Format(stageContents [stageIndex],
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_3_1"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_3_2"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_3_3"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_3_4"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_3_5")
			);
			break;
		case 3:
			textArticle.text = string.Format(stageContents [stageIndex],
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_4_1"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_4_2"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_4_3"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_4_4"),
				Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_content_4_5")
			);
			break;
		}
		// The button does not call OnButtonConfirm directly. A click goes to Scenes.OnBackButton,
		// and OnButtonConfirm is what this method registers through PushBackAction.
		buttonConfirm = ExObject.GetComponentInChild<Button> (popupGuide, "Button_Confirm", false);
		buttonConfirm.onClick.AddListener (SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction (OnButtonConfirm);

		switch (stageIndex) {
		case 0:
			ExObject.SetActive (objectElixir, true);
			break;
		case 2:
			ExObject.SetActive (objectMana, true);
			break;
		// Stages 1 and 3 both show the block image.
		default:
			ExObject.SetActive (objectBlock, true);
			break;
		}

		if (stageIndex == 1) {
			// Stage 1 loads the unit-line prefab from external resources and spawns a copy.
			GameObject objectLine = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "Indicate_Unit_Line.prefab", ResourceLoader.eResourceLocation.External);
			Instantiate (objectLine);

			GameObject uiArenaMana0 = ExObject.FindChild (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_Mana_0", false);
			GameObject objectMana0 = ExObject.FindChild (uiArenaMana0, "Object_Mana", false);
			ExObject.SetActive (objectMana0, false);
		}
		// Set for every stage, not only stage 0.
		SingletonMonoBehaviour<InputManager>.Instance.disableDrawCard = true;

		// unit line, position
		if (stageIndex == 0) {
			// Only stage 0 hands InputManager the placement callback, so only its unit positions
			// are forced.
			SingletonMonoBehaviour<InputManager>.Instance.delegateUnitLineAndPosition = SetUnitLineAndPosition;

			GameObject uiArenaMana0 = ExObject.FindChild (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_Mana_0", false);
			GameObject objectMana0 = ExObject.FindChild (uiArenaMana0, "Object_Mana", false);
			ExObject.SetActive(objectMana0, false);
		}

		// Kept so Update can switch the turn-end button's listener on and off at the scripted
		// moments.
		turnButtonListener = UGUIEventListener.Get (ExObject.FindChild (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_TurnEnd", false));

		GameObject uiHand0 = ExObject.FindChild (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Hand_0", false);
		GameObject panelUnitArea = ExObject.FindChild (uiHand0, "Panel_Unit_Area", false);
		// Update toggles blocksRaycasts on this group to stop or allow input on the player's hand
		// area while the turn-end guide is showing.
		handCanvasGroup = panelUnitArea.GetComponent<CanvasGroup> ();

		step = 0;
		isStart = false;

		// Subscribes before the start request is ever sent, so the reply cannot be missed;
		// on_protobuf_message unsubscribes once the reply arrives.
		CNetworkManager.servers [CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += new FreeNetUnity.CFreeNetUnityService.MessageHandler (on_message);
	}
	/// <summary>
	/// Disables the confirm button first, which stops repeated clicks from sending more start
	/// requests. It then hides the popup and sends the start request. The return value is what the
	/// back-action stack receives.
	/// </summary>
	bool OnButtonConfirm() {
		buttonConfirm.interactable = false;
		ExObject.SetActive (popupObject, false);

		// server
		ProtoBufInGame_Single.ProtoInGame_Single proto = new ProtoBufInGame_Single.ProtoInGame_Single ();
		proto.packet_index = StartGamePacketIndex;

		proto.proto_start_game_req = new ProtoBufInGame_Single.ProtoInGame_Single.ProtoStartGame_Req ();
		proto.proto_start_game_req.req = 0;

		CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Single, proto);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.RoomServer, msg);
		return true;
	}
	/// <summary>
	/// Hands raw packets to the header parser, which calls on_protobuf_message with the decoded
	/// header.
	/// </summary>
	void on_message(CNetworkManager.eServer serverIndex, CPacket msg)	{
		ProtocolUtility.HeaderProcess (msg, on_protobuf_message);
	}
	void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader) {
		bool isValid;
		// Packets that don't decode as this group are dropped through isValid.
		ProtoBufInGame_Single.ProtoInGame_Single inGameSingle = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Single.ProtoInGame_Single> (protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Single, out isValid);
		if (!isValid)
			return;

		int packet_index = inGameSingle.packet_index;
		switch (packet_index) {
		case StartGamePacketIndex:
			// A new delegate built from the same method compares equal to the one added in Init,
			// so this removes that subscription and later packets are ignored.
			CNetworkManager.servers [CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= new FreeNetUnity.CFreeNetUnityService.MessageHandler (on_message);
			isStart = true;
			break;
		}
	}
	/// <summary>
	/// Walks a one-way script for stage 0, checked every frame. For example, step 0 becomes 1 at
	/// once and starts a 2-second NextStep. That coroutine shows a message and sets step to 2, and
	/// step 2 then waits for the first Camp1 unit to be placed.
	/// </summary>
	void Update() {
		if (isStart && stageIndex == 0) {
			switch (step) {
			case 0:
				step++;
				StartCoroutine (NextStep (2.0f));
				turnButtonListener.enabled = false;
				break;
			case 2:
				// The placement guide shows only while no card is held and the last input was not
				// a card placement.
				if(SingletonMonoBehaviour<InputManager>.Instance.cardObject == null &&
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState != InputManager.LastInputState.ePutCard)
					ExObject.SetActive(fingerGuide1, true);
				else
					ExObject.SetActive(fingerGuide1, false);

				// Once one Camp1 unit exists, the card guide gives way to the turn-end guide and
				// the turn button is enabled. Hand input is blocked so nothing else can be placed.
				if (SingletonMonoBehaviour<UnitManager>.Instance.unitList [ExtensionCamp.Code (eCamp.Camp1)].Count == 1) {
					ExObject.SetActive(fingerGuide1, false);
					ExObject.SetActive(fingerTurnEnd, true);
					ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_1"));
					turnButtonListener.enabled = true;
					handCanvasGroup.blocksRaycasts = false;
					step++;
				}
				break;
			case 3:
				// Steps 3 and 4 wait for the turn to pass to the other side and then come back
				// before the next timed pause.
				if (Singleton<TurnManager>.Instance.myTurn != true) {
					HideMessage ();
					ExObject.SetActive(fingerTurnEnd, false);
					step++;
				}
				break;
			case 4:
				if (Singleton<TurnManager>.Instance.myTurn) {
					step++;
					StartCoroutine (NextStep (2.0f));
					turnButtonListener.enabled = false;
				}
				break;
			case 6:
				if(SingletonMonoBehaviour<InputManager>.Instance.attackCharacter == null &&
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState != InputManager.LastInputState.eAttacked)
					ExObject.SetActive(fingerGuide2, true);
				else
					ExObject.SetActive(fingerGuide2, false);
				// Any entry in sequence queue 0 means the attack has started, so the attack guide
				// is removed.
				if (SingletonMonoBehaviour<SequenceManager>.Instance.GetCount (0) > 0) {
					HideMessage ();
					ExObject.SetActive(fingerGuide2, false);
					step++;
				}
				break;
			case 7:
				// Waits until that sequence has drained and every unit has reached its position
				// before handing input back to the hand.
				if (SingletonMonoBehaviour<SequenceManager>.Instance.GetCount (0) == 0 && SingletonMonoBehaviour<UnitManager>.Instance.IsAllUnitArrivePosition ()) {
					handCanvasGroup.blocksRaycasts = true;
					ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_2"));
					step++;
				}
				break;
			case 8:
				if(SingletonMonoBehaviour<InputManager>.Instance.cardObject == null &&
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState != InputManager.LastInputState.ePutCard)
					ExObject.SetActive(fingerGuide1, true);
				else
					ExObject.SetActive(fingerGuide1, false);
				// Same pattern as step 2, but now waits for a second Camp1 unit.
				if (SingletonMonoBehaviour<UnitManager>.Instance.unitList [ExtensionCamp.Code (eCamp.Camp1)].Count == 2) {
					// Clears the recorded input before the turn passes.
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState = InputManager.LastInputState.eNone;
					ExObject.SetActive(fingerGuide1, false);
					ExObject.SetActive(fingerTurnEnd, true);
					ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_1"));
					turnButtonListener.enabled = true;
					handCanvasGroup.blocksRaycasts = false;
					step++;
				}
				break;
			case 9:
				if (Singleton<TurnManager>.Instance.myTurn != true) {
					HideMessage ();
					ExObject.SetActive(fingerTurnEnd, false);
					step++;
				}
				break;
			case 10:
				if (Singleton<TurnManager>.Instance.myTurn) {
					step++;
					StartCoroutine (NextStep (2.0f));
					turnButtonListener.enabled = false;
					// Index 1 exists here because step 8 only moved on when Camp1 had two units.
					// This disables the second unit's collider.
					SingletonMonoBehaviour<UnitManager>.Instance.unitList [ExtensionCamp.Code (eCamp.Camp1)][1].unitCollider.enabled = false;
				}
				break;
			case 12:
				if(SingletonMonoBehaviour<InputManager>.Instance.attackCharacter == null &&
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState != InputManager.LastInputState.eAttacked)
					ExObject.SetActive(fingerGuide3, true);
				else
					ExObject.SetActive(fingerGuide3, false);
				if (SingletonMonoBehaviour<SequenceManager>.Instance.GetCount (0) > 0) {
					// Clearing the eAttacked state is needed because step 14 shows its guide only
					// while lastInputState is not eAttacked. Without the reset, fingerGuide4 would
					// never appear.
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState = InputManager.LastInputState.eNone;
					ExObject.SetActive(fingerGuide3, false);
					HideMessage ();
					step++;
				}
				break;
			case 13:
				if (SingletonMonoBehaviour<SequenceManager>.Instance.GetCount (0) == 0 && SingletonMonoBehaviour<UnitManager>.Instance.IsAllUnitArrivePosition ()) {
					// Re-enables the collider of the first Camp1 unit once the attack has finished
					// and units have settled.
					SingletonMonoBehaviour<UnitManager>.Instance.unitList [ExtensionCamp.Code (eCamp.Camp1)] [0].unitCollider.enabled = true;
					ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_3"));
					step++;
				}
				break;
			case 14:
				if(SingletonMonoBehaviour<InputManager>.Instance.attackCharacter == null &&
					SingletonMonoBehaviour<InputManager>.Instance.lastInputState != InputManager.LastInputState.eAttacked)
					ExObject.SetActive(fingerGuide4, true);
				else
					ExObject.SetActive(fingerGuide4, false);
				if (SingletonMonoBehaviour<SequenceManager>.Instance.GetCount (0) > 0) {
					HideMessage ();
					ExObject.SetActive(fingerGuide4, false);
					step++;
				}
				break;
			case 15:
				// Final step; nothing more happens for stage 0.
				break;
			}
		}
	}
	/// <summary>
	/// Shared by Update and NextStep; each call replaces the text of the single description panel.
	/// </summary>
	void ShowMessage(string msg) {
		ExObject.SetActive (descriptionObject, true);
		textDescription.text = msg;
	}
	void HideMessage() {
		ExObject.SetActive (descriptionObject, false);
	}
	/// <summary>
	/// Reads step only after the delay, so the value at that moment picks the message. Step 1 shows
	/// single_info_2, and steps 5 and 11 show single_info_4. It always ends by advancing one step,
	/// which lets Update move past the odd pause values it doesn't handle.
	/// </summary>
	IEnumerator NextStep(float time) {
		yield return new WaitForSeconds(time);
		switch (step) {
		case 1:
			ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_2"));
			break;
		case 5:
		case 11:
			ShowMessage (Singleton<LanguageController>.Instance.GetString (eLanguageGroup.InGame, "single_info_4"));
			break;
		}
		step++;
	}
	void SetUnitLineAndPosition(Vector2 mousePosition, out int unitLine, out int unitPosition) {
		unitLine = 0;
		unitPosition = 0;
		if (stageIndex == 0) {
			switch (Singleton<TurnManager>.Instance.turnCount) {
			case 0:
				unitLine = 0;
				unitPosition = 0;
				break;
			case 2:
				unitLine = 0;
				unitPosition = 1;
				break;
			}
		}
	}
}
