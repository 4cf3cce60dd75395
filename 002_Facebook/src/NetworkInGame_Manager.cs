/*
 * Handles the in-game manager packet group. MessageProcess decodes a ProtoHeader into
 * ProtoInGame_Manager and branches on packet_index to keep the shared message sequence in step,
 * log play time, and react to game end or a player leaving. Most outcomes go to
 * SequenceManager.AddSequence instead of being applied at once. Flags in StaticVariable such as
 * isEndGame are set immediately, so other code sees the game as over before the queued step runs.
 * Queued end-of-game work runs through GameEnd and GameEndCoroutine, and DelayEnd holds the
 * sequence queue locked for a given time. Replay and observer modes take separate paths
 * throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ProtoBufInGame_Mulligan;
using ProtoBufInGame_Turn;
using ProtoBufInGame_Unit;
using ProtoBufInGame_Manager;
using ProtoBufInGame_Separator;
using ProtoHeaderPackage;
using ProtoCommon;

public class NetworkInGame_Manager : Singleton<NetworkInGame_Manager>
{
	#region Public Functions
	public void Initialize()
	{
	}

	public void DeInitialize()
	{

	}

	public void MessageProcess(ProtoHeader proto)
	{
		bool bResult;
		// bResult reports whether the header decoded as this packet group; when it is false the
		// whole switch is skipped and nothing happens.
		ProtoInGame_Manager recv = ProtocolUtility.ProtoBufHeaderProcess<ProtoInGame_Manager>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Manager, out bResult);
		if (bResult)
		{
			switch (recv.packet_index)
			{
			case (int)ProtoInGame_Manager.EnumPacketIndex.eInto_The_Arena:
			{
                    
				// Only an arena-entry reply whose UUID CheckUUID accepts resets
				// NetworkInGame.messageSeq, which the sync-sequence case later compares against
				// the server's value.
				if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(recv.proto_into_the_arena_res.user_game_uuid))
					Singleton<NetworkInGame>.Instance.messageSeq = recv.proto_into_the_arena_res.message_seq;

			}
				break;
			case (int)ProtoInGame_Manager.EnumPacketIndex.eEnd_Game_Result:
			{

				if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(recv.proto_end_game_result_noti.user_game_uuid))
				{
					// Play time runs from TurnManager.startTime to now and is sent as whole
					// seconds; for example 754.8 seconds logs 754, since the cast truncates.
					TimeSpan ts = DateTime.Now - Singleton<TurnManager>.Instance.startTime;
					// Replays and observed games are not logged; single and tutorial games share
					// one label and every other mode uses the other.
					if (StaticVariable.isReplay == false && StaticVariable.isObserve == false)
					{
                        switch (StaticVariable.playMode)
						{
							case EnumBattleType.eSingle:
							case EnumBattleType.eTutorial:
                                GoogleAnalyticsHelper.LogTiming("PlayTiming", (long)ts.TotalSeconds, "Single", "Play");
                                break;
							default:
                                GoogleAnalyticsHelper.LogTiming("PlayTiming", (long)ts.TotalSeconds, "Match", "Play");
                                break;
						}
					}

					SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoInGame_Manager.ProtoEndGameResult_Noti>(GameEnd, recv.proto_end_game_result_noti));
					// Set right away rather than inside the queued GameEnd, so the flag is already
					// true while earlier sequences are still playing out.
					StaticVariable.isEndGame = true;
				}
			}
				break;
			case (int)ProtoInGame_Manager.EnumPacketIndex.eExit_Game:
			{
				// An observer leaves the room entirely: after the message and hiding the mulligan,
				// the queued step disconnects from the room server, shuts down NetworkInGame and
				// loads the lobby scene.
				if (StaticVariable.isObserve)
				{
					SingletonMonoBehaviour<ErrorController>.Instance.ShowMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_1"), 1f);
					if (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan != null)
					{
						ExObject.SetActive(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.gameObject, false);
					}
					SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(() => {
                        StaticVariable.isEndGame = true;
                        SingletonMonoBehaviour<CNetworkManager>.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
						Singleton<NetworkInGame>.Instance.DeInitialize();
						SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Lobby", "GameEnd", true);
					},1.0f));
				}
				else
				{
					// Outside observing, the back button is blocked first for every exit notice,
					// whether or not the branches below act on it.
					SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(SingletonMonoBehaviour<ArenaUIMain>.Instance.BackButtonBlock);

					// Exit notice for a UUID that CheckUUID accepts: in live play it ends the game
					// and queues DelayEnd(0); in a replay it only hides the mulligan panel when
					// its step is reached.
					if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(recv.proto_exit_game_noti.user_game_uuid))
					{
						if (StaticVariable.isReplay == false)
						{
							StaticVariable.isEndGame = true;
							Surrender.Hide();
							SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoInGame_Manager.ProtoExitGame_Noti>((noti) =>									
							{
									ExCoroutine.Instance.StartCoroutine(DelayEnd(0.0f));
							},
								recv.proto_exit_game_noti));
                        }
						else
						{
							SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(()=>									
							{
								if (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan != null)
								{
									ExObject.SetActive(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.gameObject, false);
								}
							}));
						}
					}
					else
					{
						// An exit notice for any other UUID is acted on only when is_end_game is
						// 0; any other value leaves just the back-button block set above.
						if (recv.proto_exit_game_noti.is_end_game == 0)
						{
							// Live play tears down UI immediately (card history, back actions,
							// mulligan, intro directing), while a replay does the matching flag
							// and message work later inside the queued step.
							if (StaticVariable.isReplay == false)
							{
								StaticVariable.isEndGame = true;
								Surrender.Hide();

								SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCardHistory.DeActivation();
								SingletonMonoBehaviour<Scenes>.Instance.ClearBackAction();
								SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(BlockBackButton);
								SingletonMonoBehaviour<ErrorController>.Instance.ShowMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_2"), 1f);
								if (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan != null)
								{
									ExObject.SetActive(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.gameObject, false);
								}
								if (SingletonMonoBehaviour<ArenaDirectingManager>.Instance.state == ArenaDirectingManager.eState.Directing_Intro)
								{
									SingletonMonoBehaviour<ArenaDirectingManager>.Instance.IntroSkip();
								}
							}
							SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoInGame_Manager.ProtoExitGame_Noti>((noti) => 
							{
								if (StaticVariable.isReplay)
								{
									StaticVariable.isEndGame = true;
									SingletonMonoBehaviour<ErrorController>.Instance.ShowMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_2"), 1f);
									if (SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan != null)
									{
										ExObject.SetActive(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.gameObject, false);
									}
								}
                                // Runs in both live and replay play, holding the sequence queue
                                // for one second after the exit message.
                                ExCoroutine.Instance.StartCoroutine(DelayEnd(1.0f));
							}, 
								recv.proto_exit_game_noti));
						}
					}

				}
			}
				break;

			case (int)ProtoInGame_Manager.EnumPacketIndex.eChange_Scene:
				{
					// Scene-change replies move messageSeq only in tutorial or single play, and
					// only when the result code is 1 and the UUID matches.
					if (StaticVariable.playMode == EnumBattleType.eTutorial || StaticVariable.playMode == EnumBattleType.eSingle)
					{
						if (recv.proto_change_scene_res.result.result == 1)
						{
							if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(recv.proto_change_scene_res.user_game_uuid))
							{
								Singleton<NetworkInGame>.Instance.messageSeq = recv.proto_change_scene_res.message_seq;
							}

						}
					}
				}
				break;

			case (int)ProtoInGame_Manager.EnumPacketIndex.eFinish_Game:
				break;
	
			case (int)ProtoInGame_Manager.EnumPacketIndex.eSync_Sequence:
			{
					// A mismatch means the local messageSeq is out of step with the server; the
					// wait flag is cleared and a differential request starts from the local value.
					// Server time is renewed whether or not they match.
					if (recv.proto_sync_sequence_noti.message_seq != Singleton<NetworkInGame>.Instance.messageSeq)
					{
						// 패킷복구 필요
						Singleton<NetworkInGame>.Instance.waitForDifferentialPacket = false;
						Singleton<NetworkInGame>.Instance.RequestDifferentialPacket(Singleton<NetworkInGame>.Instance.messageSeq);
					}
					DateTimeControl.RenewServerTime(DateTimeControl.TimeServer.eRoom, recv.proto_sync_sequence_noti.server_time);
			}
				break;
			}
			return;
		}
	}

	#endregion

	#region Private Functions
	/// <summary>
	/// Returns false on every call; pushed as the only back action after the other side leaves,
	/// replacing the actions cleared just before.
	/// </summary>
	bool BlockBackButton()
	{
		return false;
	}

	/// <summary>
	/// Locks the SequenceManager queue, waits the given seconds, then unlocks it; with 0 the
	/// WaitForSeconds still suspends for at least one frame.
	/// </summary>
	IEnumerator DelayEnd(float time)
	{
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
		yield return new WaitForSeconds(time);
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
	}

	/// <summary>
	/// Used as the queued GameEnd callback; it only starts GameEndCoroutine on the shared
	/// ExCoroutine runner and returns.
	/// </summary>
	public void GameEnd(ProtoInGame_Manager.ProtoEndGameResult_Noti protoNoti)
	{
		ExCoroutine.Instance.StartCoroutine(GameEndCoroutine(protoNoti));
	}

	IEnumerator GameEndCoroutine(ProtoInGame_Manager.ProtoEndGameResult_Noti protoNoti)
	{
		// After a 0.1 second pause the queue is locked and player input is shut off: hand
		// raycasts, the turn-end listener and the current input.
		yield return new WaitForSeconds(0.1f);
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
		GameObject hand = SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena.FindChild("UI_Hand_0");
		CanvasGroup handCanvasGroup = hand.GetComponentInChild<CanvasGroup>("Panel_Unit_Area");
		handCanvasGroup.blocksRaycasts = false;

		GameObject turnObject = SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena.FindChild("UI_Arena_TurnEnd");

		if (turnObject != null)
		{
			UGUIEventListener eventListener = UGUIEventListener.Get(turnObject);
			if (eventListener != null)
				eventListener.enabled = false;
		}

		SingletonMonoBehaviour<InputManager>.Instance.CurrentInput = null;

		// CheckUUID on the winner UUID picks the camp: if it is accepted, Camp1 won and Camp2's
		// hero plays its death effect; otherwise the reverse.
		if (!SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.winnder_uuid))
		{
			SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp = eCamp.Camp2;
			SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).DieEffect();
		}
		else
		{
			SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp = eCamp.Camp1;
			SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).DieEffect();
		}

		SingletonMonoBehaviour<InputManager>.Instance.ReturnCard();

		if (BigCardObject.bigCardObject != null)
		{
			BigCardObject.bigCardObject.hideBigCard();
		}

		// Five seconds pass before the result panel is filled from the notice; after that,
		// gestures are cancelled, units removed, and TurnManager.GameEnd is called last.
		yield return new WaitForSeconds(5f);
		SingletonMonoBehaviour<ArenaUIMain>.Instance.uiBattleResult.SetResult(
			protoNoti.lv, 
			protoNoti.gain_exp, 
			protoNoti.cur_exp, 
			protoNoti.gain_trophy,
			protoNoti.gain_jewel,
            protoNoti.product_index,
			protoNoti.grade,
			protoNoti.battle_count, protoNoti.win_count,
			protoNoti.reward_result
		);

		Singleton<NetworkInGame_Gesture>.Instance.AllCancel();

		SingletonMonoBehaviour<UnitManager>.Instance.RemoveAllUnit();

		Singleton<TurnManager>.Instance.GameEnd();
	}

	#endregion
}
