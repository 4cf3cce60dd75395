/*
 * Runs the mulligan screen, where camp 0 is the local user and camp 1 is the opponent. Activation
 * subscribes to room-server messages and queues a step that lays out the dealt cards, with a
 * countdown outside friendly matches. The player toggles cards with OnCardDown, and OnButtonSubmit
 * sends the marked guids to the server. Server packets pass through on_message and
 * on_protobuf_message into SequenceManager steps: ChangeCard swaps the replaced cards, and
 * ReadGame/StartGame hand the final cards to CardManager and then destroy this object. Initialize
 * must run before Activation, because Activation uses the objects that Initialize finds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;
using FreeNet;
using ProtoBuf;
using UnityEngine.EventSystems;
using UnityEngine.Advertisements;

public class UIMulligan : MonoBehaviour
{
	/// <summary>
	/// Card containers for each camp. Only the replay layout fills index 1.
	/// </summary>
	private GameObject[] contentObject = new GameObject[2];
	/// <summary>
	/// Cards shown for each camp, kept in deck_card order. ChangeCardMarking and ChangeCard compare
	/// entry c with the server's deck_card[c], so the two orders must match.
	/// </summary>
	private List<CardObject>[] selectCardList = new List<CardObject>[2]
	{
		new List<CardObject>(),
		new List<CardObject>()
	};

	/// <summary>
	/// Cards the player marked for exchange, each mapped to the ban overlay placed on it.
	/// OnButtonSubmit sends the keys.
	/// </summary>
	private Dictionary<CardObject, GameObject> changeCardList = new Dictionary<CardObject, GameObject>();

	private GameObject uiBan;

	/// <summary>
	/// Index 0 is the live/observe layout and index 1 is the replay layout. Activation shows only
	/// one of them.
	/// </summary>
	private GameObject[] objectRoot = new GameObject[2];
	private UnityEngine.UI.Button buttonSubmit;

	private TextBinder textPriority;
	private TextBinder textChangeCard;

	private GameObject objectRemainTime;
	private TextBinder textRemainTime;
	private int remainTime;

	private string expireTime;

	/// <summary>
	/// Replay buffer of change-card packets, which is queued for playback once two have arrived.
	/// </summary>
	private List<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan> packetChange = new List<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan>();
	private int changeDeckPacketCount = 0;

	/// <summary>
	/// Raised when a live mulligan starts, and lowered when the timer expires with nothing sent.
	/// </summary>
	private bool check = false;

	/// <summary>
	/// Set after OnButtonSubmit has sent the request.
	/// </summary>
	private bool send = false;

	public void Initialize()
	{
		// Both layouts start hidden, and Activation later shows one of them.
		objectRoot[0] = ExObject.FindChild(this.gameObject, "Object_Single");

		uiBan = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Ban.prefab");

		textPriority = TextBinder.FindObjectByName(objectRoot[0], "Text_Priority");
		textChangeCard = TextBinder.FindObjectByName(objectRoot[0], "Text_Change_Card");

		objectRemainTime = ExObject.FindChild(objectRoot[0], "Object_RemainTime");
		textRemainTime = TextBinder.FindObjectByName(objectRemainTime, "Text_RemainTime_Value");

		ExObject.SetActive(objectRemainTime, false);

		buttonSubmit = ExObject.GetComponentInChild<UnityEngine.UI.Button>(objectRoot[0], "Button_Submit");
		// The submit button calls the scene's back handler, not OnButtonSubmit directly.
		// Activation decides which back actions are pushed.
		buttonSubmit.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

		objectRoot[1] = ExObject.FindChild(this.gameObject, "Object_Replay");

		ExObject.SetActive(objectRoot[0], false);
		ExObject.SetActive(objectRoot[1], false);

		changeDeckPacketCount = 0;
	}

	/// <summary>
	/// Only empties the lists. It does not destroy any card or overlay objects.
	/// </summary>
	public void DeInitialize()
	{
		selectCardList[0].Clear();
		selectCardList[1].Clear();
		changeCardList.Clear();
	}

	public void Activation(ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti protoNoti)
	{
		ExObject.SetActive(this.gameObject, true);

		#region 서버 메시지 수신 처리
		// Removing the handler before adding it stops a repeated Activation from subscribing
		// twice. OnDestroy removes it again.
		CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_message;
		CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += on_message;
		#endregion

		if(StaticVariable.isReplay)
		{
			// In a replay, cards are not built from protoNoti. They come later as separator
			// packets handled in on_protobuf_message.
			ExObject.SetActive(objectRoot[1], true);

			GameObject obj = ExObject.FindChild(objectRoot[1], "Panel_Camp_0");
			contentObject[0] = ExObject.FindChild(obj, "Content");

			obj = ExObject.FindChild(objectRoot[1], "Panel_Camp_1");
			contentObject[1] = ExObject.FindChild(obj, "Content");

			SingletonMonoBehaviour<Scenes>.Instance.ClearBackAction();
		}
		else
		{
			// Resets the flags that OnTimer checks when the deadline passes.
			check = true;
			send = false;

			ExObject.SetActive(objectRoot[0], true);

			contentObject[0] = ExObject.FindChild(objectRoot[0], "Content");

			ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Res startGameProtoRes = (ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Res)StaticVariable.startGameParam;

			if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(startGameProtoRes.first_turn_game_uuid) == true)
			{
				textPriority.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "mulligan_1");
			}
			else
			{
				textPriority.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "mulligan_2");
			}

			textChangeCard.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "mulligan_5");

			if(StaticVariable.isObserve)
			{
				GameObject Object_change_txt = ExObject.FindChild(objectRoot[0], "Text_Change_Card");

				ExObject.SetActive(Object_change_txt, false);
				ExObject.SetActive(buttonSubmit.gameObject, false);

				// Observers get only BackButtonBlock, and their change text and submit button are
				// hidden.
				SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(BackButtonBlock);
			}
			else
			{
				// Players also get OnButtonSubmit, pushed after BackButtonBlock.
				SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(BackButtonBlock);
				SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonSubmit);
			}

			// Card creation runs as a SequenceManager step, not immediately. The lambda receives
			// protoNoti as _protoCard and also reads protoNoti directly for the expiry time.
			SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti> (
				(ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti _protoCard) =>
			{
				var resultMsg = _protoCard.result;

				if (resultMsg.result != (int)ProtoResult.EnumResult.eSuccess)
					return;

				int camp = 0;

				if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.user_game_uuid) == true)
				{
					camp = 0;
				}
				else
				{
					camp = 1;
				}

				if (StaticVariable.playMode != ProtoCommon.EnumBattleType.eFriendlyMatch)
				{
					expireTime = protoNoti.expire_time;
					// Seconds left until expire_time by the room-server clock. The countdown
					// appears only when this is positive. For example, a value of 30 shows "30" at
					// once, and OnTimer refreshes the display every second after a one-second
					// delay.
					remainTime = DateTimeControl.GetExpireTimeSeconds(DateTimeControl.TimeServer.eRoom, expireTime);

					if (remainTime > 0)
					{
						ExObject.SetActive(objectRemainTime, true);
						SetTime();
						InvokeRepeating("OnTimer", 1.0f, 1.0f);
					}
				}

				ExObject.SetActive(textPriority.gameObject, true);

#region 최초 카드를 받아서 생성
				for (int c = 0; c < _protoCard.deck_card.Count; c++)
				{
					CardObject go = CreateFirstCard(_protoCard.deck_card[c].card_index, _protoCard.deck_card[c].uuid, camp);

					if (camp == 0)
					{
						// Moving each new local card to the front reverses the display order. If
						// cards A, B, C are dealt, the container shows C, B, A while
						// selectCardList keeps A, B, C. ChangeCard relies on this.
						go.transform.SetAsFirstSibling();
					}

					// A card is clickable only for a live player while mulligan_state is not End.
					// When the state is End, the code below also stops the timer and hides submit.
					if(StaticVariable.isReplay == true || StaticVariable.isObserve == true || _protoCard.mulligan_state == ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti.EnumMulliganState.End)
					{
						UGUIEventListener.Get(go.gameObject).onDown = null;
					}
					else
					{
						UGUIEventListener.Get(go.gameObject).onDown = OnCardDown;
						ExObject.SetActive(go.cardBorder2, true);
					}

					// Drag and release handlers are cleared, so a press is the only input that
					// toggles a card.
					UGUIEventListener.Get(go.gameObject).onDrag = null;
					UGUIEventListener.Get(go.gameObject).onUp = null;

					selectCardList[camp].Add(go);

				}

				if(_protoCard.mulligan_state == ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti.EnumMulliganState.End)
				{
					CancelInvoke("OnTimer");
					ExObject.SetActive(objectRemainTime, false);
					ExObject.SetActive(buttonSubmit.gameObject, false);
				}

				#endregion
			}, protoNoti));
		}
	}
	public void DeActivation()
	{
		CancelInvoke("OnTimer");

		ExObject.SetActive(this.gameObject, false);
	}

	/// <summary>
	/// Recomputes the time from expireTime on every tick instead of decrementing, so the display
	/// follows the server deadline. If the deadline passes without a submit, the timer stops and
	/// shows 0, and nothing is sent automatically.
	/// </summary>
	private void OnTimer()
	{
		if(!StaticVariable.isReplay)
		{
			remainTime = DateTimeControl.GetExpireTimeSeconds(DateTimeControl.TimeServer.eRoom, expireTime);

			if (remainTime < 0)
			{
				if(check == true && send == false)
				{
					check = false;
					remainTime = 0;
					CancelInvoke("OnTimer");
				}
			}

			SetTime();
		}
	}

	private void SetTime()
	{
		textRemainTime.text = remainTime.ToString();
	}

	void OnDestroy()
	{
		CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_message;
	}

	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool bIsMatchedPacket = false;

		// In a replay, separator-group packets are tried first and handled there. Anything else
		// falls through to mulligan-group parsing, and packets from other groups are ignored.
		if (StaticVariable.isReplay == true)
		{
			ProtoBufInGame_Separator.ProtoInGame_Separator separatorPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Separator.ProtoInGame_Separator>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Separator, out bIsMatchedPacket);

			if (bIsMatchedPacket == true)
			{
				int _packetIndex = separatorPacket.packet_index;

				switch (_packetIndex)
				{
					case (int)ProtoBufInGame_Separator.ProtoInGame_Separator.EnumPacketIndex.eStart_Mulligan:
						{
							// Builds cards only for the camp named in the packet. isReplay is true
							// here, so onDown is always cleared, but cardBorder2 is still shown.
							SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti>(
														   (ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti _protoCard) =>
														   {
															   var resultMsg = _protoCard.result;

															   if (resultMsg.result != (int)ProtoResult.EnumResult.eSuccess)
																   return;

															   int camp = 0;

															   if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.user_game_uuid) == true)
															   {
																   camp = 0;
															   }
															   else
															   {
																   camp = 1;
															   }

															   for (int c = 0; c < _protoCard.deck_card.Count; c++)
															   {
																   CardObject go = CreateFirstCard(_protoCard.deck_card[c].card_index, _protoCard.deck_card[c].uuid, camp);

																   if (camp == 0)
																   {
																	   go.transform.SetAsFirstSibling();
																   }

																   if (StaticVariable.isReplay == true || StaticVariable.isObserve == true )
																   {
																	   UGUIEventListener.Get(go.gameObject).onDown = null;
																   }
																   else
																   {
																	   UGUIEventListener.Get(go.gameObject).onDown = OnCardDown;
																   }

																   UGUIEventListener.Get(go.gameObject).onDrag = null;
																   UGUIEventListener.Get(go.gameObject).onUp = null;

																   ExObject.SetActive(go.cardBorder2, true);
																   selectCardList[camp].Add(go);

															   }
														   }, separatorPacket.proto_start_mulligan_noti));
						}
						break;
				}

				return;
			}
		}

		ProtoBufInGame_Mulligan.ProtoInGame_Mulligan packet = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Mulligan, out bIsMatchedPacket);

		if (bIsMatchedPacket == false)
			return;

		int packetIndex = packet.packet_index;

		switch (packetIndex)
		{
			case (int)ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.EnumPacketIndex.eChange_Card_In_Deck:
				{
					// Buffers packets until two have arrived. It then queues a 2 s pause, marking
					// for every buffered packet, a 1.5 s pause, the swaps, and another 1.5 s
					// pause, so the viewer sees the choices before the exchange.
					if (StaticVariable.isReplay == true)
					{
						changeDeckPacketCount++;

						packetChange.Add(packet);

						if (changeDeckPacketCount == 2)
						{
							changeDeckPacketCount = 0;

							SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(2.0f);

							for (int c = 0; c < packetChange.Count; c++)
							{
								SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan>(
															   (ProtoBufInGame_Mulligan.ProtoInGame_Mulligan _protoCard) =>
															   {
																   ChangeCardMarking(_protoCard);
															   }, packetChange[c]));
							}

							SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(1.5f);

							for (int c = 0; c < packetChange.Count; c++)
							{
								SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan>(
															   (ProtoBufInGame_Mulligan.ProtoInGame_Mulligan _protoCard) =>
															   {
																   ChangeCard(_protoCard);
															   }, packetChange[c]));
							}

							SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(1.5f);
						}
					}
					else
					{
						// In live play only the swap is queued, because the player already marked
						// the cards by hand.
						SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan>(
													   (ProtoBufInGame_Mulligan.ProtoInGame_Mulligan _protoCard) =>
													   {
														   ChangeCard(_protoCard);
													   }, packet));

						SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(1.5f);
					}
				}
				break;

			case (int)ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.EnumPacketIndex.eReady_Game:
				{
					SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoReadyGame_Noti>(ReadGame, packet.proto_ready_game_noti));
				}
				break;
		}
	}

	/// <summary>
	/// Replays a selection by comparing card c with deck_card[c]. Any position whose uuid differs
	/// was replaced, so OnCardDown puts the ban overlay on it. For example, holding [a, b, c] with
	/// a new deck of [a, x, c] marks b.
	/// </summary>
	private void ChangeCardMarking(ProtoBufInGame_Mulligan.ProtoInGame_Mulligan _protoCard)
	{
		int camp = 0;

		if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.proto_change_card_in_deck_noti.user_game_uuid) == true)
		{
			camp = 0;
		}
		else
		{
			camp = 1;
		}

		// In live play the opponent's camp has no panel, so its packets are ignored.
		if (StaticVariable.isReplay == false && camp == 1) return;

		for (int c = 0; c < selectCardList[camp].Count; c++)
		{
			if (selectCardList[camp][c].guid.Equals(_protoCard.proto_change_card_in_deck_noti.deck_card[c].uuid) == false)
			{
				OnCardDown(selectCardList[camp][c].gameObject, null);
			}
		}
	}

	private void ChangeCard(ProtoBufInGame_Mulligan.ProtoInGame_Mulligan _protoCard)
	{
		// Stops a queued step from running after this object has been destroyed, for example by
		// the failure path below or by StartGame.
		if (this.gameObject == null) return;

		int camp = 0;

		if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(_protoCard.proto_change_card_in_deck_noti.user_game_uuid) == true)
		{
			camp = 0;
		}
		else
		{
			camp = 1;
		}

		if (StaticVariable.isReplay == false && camp == 1) return;

		textChangeCard.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "mulligan_3");

		CancelInvoke("OnTimer");

		ExObject.SetActive(objectRemainTime, false);
		ExObject.SetActive(buttonSubmit.gameObject, false);

		// On failure the screen is torn down and a one-button popup is shown. There is no retry
		// here.
		if (_protoCard.proto_change_card_in_deck_noti.result.result != (int)ProtoResult.EnumResult.eSuccess)
		{
			DeActivation();

			Destroy(gameObject);

			PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
				Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "mulligan_4"),
				Popup.ButtonKind.eOne_Button,
				(Popup popup, bool isPositive) =>
				{
				});

			return;
		}

		// Removes every ban overlay before the cards are rebuilt.
		List<GameObject> destroyObjectList = new List<GameObject>(changeCardList.Values);

		for (int c = 0; c < destroyObjectList.Count; c++)
		{
			Destroy(destroyObjectList[c]);
		}

		destroyObjectList.Clear();

		// Gray tint and border are cleared on every card, whether it is kept or replaced.
		for (int c = 0; c < selectCardList[camp].Count; c++)
		{
			selectCardList[camp][c].GetComponent<SpriteGrayScale>().Cancel();

			ExObject.SetActive(selectCardList[camp][c].cardBorder2, false);
		}

		// Each card whose uuid no longer matches deck_card[c] is replaced at the same list index.
		// The local camp's container is reversed (see Activation), so its sibling index is
		// Count-1-c; with 5 cards, position 1 goes to sibling 3.
		for (int c = 0; c < selectCardList[camp].Count; c++)
		{
			if (selectCardList[camp][c].guid.Equals(_protoCard.proto_change_card_in_deck_noti.deck_card[c].uuid) == false)
			{
				Destroy(selectCardList[camp][c].gameObject);
				selectCardList[camp].Remove(selectCardList[camp][c]);

				CardObject go = CreateFirstCard(_protoCard.proto_change_card_in_deck_noti.deck_card[c].card_index, _protoCard.proto_change_card_in_deck_noti.deck_card[c].uuid, camp);

				selectCardList[camp].Insert(c, go);

				if (camp == 0)
				{
					go.transform.SetSiblingIndex(_protoCard.proto_change_card_in_deck_noti.deck_card.Count - 1 - c);
				}
				else
				{
					go.transform.SetSiblingIndex(c);
				}
			}
		}

		// After the exchange the cards ignore all input.
		for (int c = 0; c < selectCardList[camp].Count; c++)
		{
			UGUIEventListener.Get(selectCardList[camp][c].gameObject).onDown = null;
			UGUIEventListener.Get(selectCardList[camp][c].gameObject).onDrag = null;
			UGUIEventListener.Get(selectCardList[camp][c].gameObject).onUp = null;
		}
	}

	/// <summary>
	/// Builds a card for a camp. It looks up the table row, creates spell data bound to that camp's
	/// object and guid, then places the view under contentObject[camp] at unit scale, with the
	/// description on and borders off. contentObject[camp] must have been set by Activation first.
	/// </summary>
	private CardObject CreateFirstCard(string cardIndex, string guid, int camp)
	{
		CardTable.CardTuple card = Singleton<TableManager>.Instance.cardTable[cardIndex];
		SpellObject spell = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(card, Singleton<CampController>.Instance.campObjects[camp], guid);
		CardObject go = SingletonMonoBehaviour<CardManager>.Instance.CreateCard(card);

		go.transform.SetParent(contentObject[camp].transform, false);
		go.Initialize(spell);
		go.spellObject.InitSpell(go);
		go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		go.DescriptionActivation(true);
		go.DisableBorder();

		return go;
	}

	private void ReadGame(ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoReadyGame_Noti readyNoti)
	{
		StartCoroutine(StartGame(readyNoti));
	}

	private IEnumerator StartGame(ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoReadyGame_Noti readyNoti)
	{
		// QueueLock stays on until the hand transfer below has finished.
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

		for (int c = 0; c < readyNoti.first_deck.Count; c++)
		{
			// For each first_deck entry that is not the local user, this clears CardManager's
			// camp-1 hand and adds new Camp2 spells through AddCardToHand.
			if(SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(readyNoti.first_deck[c].uuid) == false)
			{
				SingletonMonoBehaviour<CardManager>.Instance.activeCard[1].Clear();
				SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[1] = 0;

				for (int i = 0; i < readyNoti.first_deck[c].deck.Count; i++)
				{
					CardTable.CardTuple card = Singleton<TableManager>.Instance.cardTable[readyNoti.first_deck[c].deck[i].card_index];
					SpellObject spell = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(card, Singleton<CampController>.Instance.campObjects[ExtensionCamp.Code(eCamp.Camp2)], readyNoti.first_deck[c].deck[i].uuid);
					SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(spell);
				}
			}
		}

		yield return new WaitForSeconds(0.1f);

		{
			var camp = 0; // 캠프 리스트 중 Camp1(1P)의 카드만 추가함

			SingletonMonoBehaviour<CardManager>.Instance.activeCard[camp].Clear();
			SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[camp] = 0;

			// The mulligan's own CardObjects for camp 0 are reused rather than recreated. Each one
			// is registered as active, has its description hidden, is moved under its camp's hand
			// pivot, and gets normal card input.
			for (int c = 0; c < selectCardList[camp].Count; c++)
			{
				SingletonMonoBehaviour<CardManager>.Instance.activeCard[camp].Add(selectCardList[camp][c]);
				SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[camp]++;

				selectCardList[camp][c].DescriptionActivation(false);

				Transform tranCardPivot = SingletonMonoBehaviour<InputManager>.Instance.handObjects[ExtensionCamp.Code(selectCardList[camp][c].userCamp.camp)].cardPivot.transform;
				selectCardList[camp][c].transform.SetParent(tranCardPivot, false);

				SingletonMonoBehaviour<CardManager>.Instance.SetCardInput(selectCardList[camp][c]);
			}
		}

		yield return new WaitForSeconds(0.1f);

		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);

		// Teardown order: cancel the timer and hide, update borders, clear back actions, then
		// destroy. OnDestroy then unsubscribes the message handler.
		DeActivation();

		SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();

		SingletonMonoBehaviour<Scenes>.Instance.ClearBackAction();

		Destroy(gameObject);
	}

	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}

	private static Action<Popup, bool> acg;
	/// <summary>
	/// Toggles a card's exchange mark. A second press destroys the overlay, restores colour and
	/// shows cardBorder2. A first press places uiBan under the card 90 units up, grays the card and
	/// hides the border. argEventData is not read, so ChangeCardMarking passes null.
	/// </summary>
	public void OnCardDown(GameObject argObj, PointerEventData argEventData)
	{
		CardObject card = argObj.GetComponent<CardObject>();

		if (changeCardList.ContainsKey(card) == true)
		{
			Destroy(changeCardList[card]);
			changeCardList.Remove(card);

			SpriteGrayScale spriteGrayScale0 = card.GetComponent<SpriteGrayScale>();

			if (spriteGrayScale0 != null)
			{
				spriteGrayScale0.Cancel();
			}

			ExObject.SetActive(card.cardBorder2, true);
		}
		else
		{
			GameObject go = Instantiate(uiBan);

			changeCardList.Add(card, go);

			SpriteGrayScale spriteGrayScale0 = card.GetComponent<SpriteGrayScale>();

			if (spriteGrayScale0 != null)
			{
				spriteGrayScale0.Apply();
			}

			go.transform.SetParent(card.transform, false);
			ExObject.SetActive(go, false);
			ExObject.SetActive(go, true);
			go.transform.localPosition += Vector3.up * 90.0f;

			ExObject.SetActive(card.cardBorder2, false);
		}
	}

	/// <summary>
	/// Sends the guids of all marked cards in one request; with no cards marked, the list is empty.
	/// The server's eChange_Card_In_Deck reply is later applied by ChangeCard. This method always
	/// returns true.
	/// </summary>
	public bool OnButtonSubmit()
	{
		CancelInvoke("OnTimer");

		ExObject.SetActive(objectRemainTime, false);
		ExObject.SetActive(buttonSubmit.gameObject, false);

		List<CardObject> retKeyList = new List<CardObject>(changeCardList.Keys);

		ProtoBufInGame_Mulligan.ProtoInGame_Mulligan packet = new ProtoBufInGame_Mulligan.ProtoInGame_Mulligan();
		packet.packet_index = (int)ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.EnumPacketIndex.eChange_Card_In_Deck;
		packet.proto_change_card_in_deck_req = new ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoChangeCardInDeck_Req();

		for (int c = 0; c < retKeyList.Count; c++)
		{
			// Appending "" turns the guid into its string form.
			packet.proto_change_card_in_deck_req.hand_card_uuid.Add(retKeyList[c].guid + "");
		}

		FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Mulligan, packet);

		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, msg);

		send = true;

		return true;
	}

	public bool BackButtonBlock()
	{
		return false;
	}
}
