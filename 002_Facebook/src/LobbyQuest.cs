/*
 * Shows the lobby quest list and lets the player claim a quest reward or jump to the screen a
 * quest needs. Initialize hides the row template and the panel. Activation shows the panel,
 * subscribes to lobby server messages and sends a list request; DeActivation removes the
 * subscription. Replies come in through on_message into on_protobuf_message. A list reply rebuilds
 * the rows from the quest table and the server's quest states. A claim reply updates the jewel
 * count and asks for the list again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using FreeNet;

public class LobbyQuest : MonoBehaviour
{
	private ScrollRect scrollQuest = null;
	/// <summary>
	/// Hidden row template that every quest row is copied from; it lives under the scroll view, not
	/// in its content, so clearing the content leaves it in place.
	/// </summary>
	private GameObject elementBox = null;

	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}

	public void Initialize()
	{
		Button buttonBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
		buttonBack.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);
		scrollQuest = ExObject.GetComponentInChild<ScrollRect>(gameObject, "Scroll View");
		elementBox = ExObject.FindChild(scrollQuest.gameObject, "Element_Quest_Box");
		// The template is hidden so it never shows as a row of its own; its copies therefore start
		// inactive and must be switched on after Instantiate.
		ExObject.SetActive(elementBox, false);
		ExObject.SetActive(gameObject, false);
	}

	public void DeInitialize()
	{
	}

	public void Activation()
	{
		ExObject.SetActive(gameObject, true);
		// Each call adds one more handler, so Activation must be paired with DeActivation, or
		// every later packet is handled more than once.
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
		RequestQuestList();
	}

	public void DeActivation()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
		ExObject.SetActive(gameObject, false);
	}

	private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool isSuccess;
		// When the header does not parse as a lobby quest packet, isSuccess is false and the
		// message is ignored.
		ProtoBufLobby_Quest.ProtoLobby_Quest protobufObject = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Quest.ProtoLobby_Quest>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Quest, out isSuccess);
		if (isSuccess)
		{
			int sec_index = protobufObject.packet_index;
			switch (sec_index)
			{
				case (int)ProtoBufLobby_Quest.ProtoLobby_Quest.EnumPacketIndex.eQuest_List:
					{
						int result = protobufObject.proto_quest_list_res.result.result;
						// On a failed list reply nothing changes, so the rows from the previous
						// reply stay on screen.
						if (result != (int)ProtoResult.EnumResult.eSuccess)
						{

						}
						else
						{
							// Old rows are removed before the rebuild; without this, every
							// refresh, such as the one after a claim, would append a second copy
							// of the list.
							foreach (Transform child in scrollQuest.content)
							{
								Destroy(child.gameObject);
							}

							Dictionary<int, ProtoBufLobby_Quest.ProtoLobby_Quest.ProtoQuestList_Res.InnerQuestInfo> questDictionary = new Dictionary<int, ProtoBufLobby_Quest.ProtoLobby_Quest.ProtoQuestList_Res.InnerQuestInfo>();
							// Highest quest index whose reward the server marks as received
							// (confirm 1); it stays 0 when none is, which makes quest 1 the next
							// quest.
							int maxConfirmedQuestIndex = 0;

							for(int i = 0; i < protobufObject.proto_quest_list_res.quest_list.Count; ++i)
							{
								if (protobufObject.proto_quest_list_res.quest_list[i].confirm == 1)
									maxConfirmedQuestIndex = Mathf.Max(maxConfirmedQuestIndex, protobufObject.proto_quest_list_res.quest_list[i].quest_index);
								// Dictionary.Add throws if the server sends the same quest_index
								// twice.
								questDictionary.Add(protobufObject.proto_quest_list_res.quest_list[i].quest_index, protobufObject.proto_quest_list_res.quest_list[i]);
							}

							// Set once a row with an action button (claim or move) is built. From
							// then on the next row is drawn locked and the loop stops, so at most
							// one actionable row and one locked row follow the completed ones.
							bool appendedClearedQuest = false;

							for (int i = 0; i < Singleton<TableManager>.Instance.questTable.Count; ++i)
							{
								// Rows are numbered from 1, and that number is the key for the
								// language strings, the reward table and the server's quest
								// states.
								int questIndex = i + 1;

								string title = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("quest_title_{0}", questIndex));
								string content = string.Format("<color=#C3C3C3FF>{0}</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("quest_content_{0}", questIndex)));
								int jewel = Singleton<TableManager>.Instance.questTable[questIndex].reward;

								GameObject newObject = Instantiate(elementBox, scrollQuest.content.transform, false);
								ExObject.SetActive(newObject, true);
								GameObject selected1 = ExObject.FindChild(newObject, "Image_Selected_1");
								GameObject inside = ExObject.FindChild(newObject, "Image_Inside");
								GameObject selected2 = ExObject.FindChild(newObject, "Image_Selected_2");
								GameObject imageComplete = ExObject.FindChild(newObject, "Image_Complete");
								GameObject imageLock = ExObject.FindChild(newObject, "Image_Lock");
								TextBinder textTitle = TextBinder.FindObjectByName(inside, "Text_Title");
								TextBinder textContent = TextBinder.FindObjectByName(inside, "Text_Content");
								TextBinder textJewel = TextBinder.FindObjectByName(inside, "Text_Jewel");
								Button buttonConfirm = ExObject.GetComponentInChild<Button>(inside, "Button_Confirm");
								Button buttonMove = ExObject.GetComponentInChild<Button>(inside, "Button_Move");
								Button buttonComplete = ExObject.GetComponentInChild<Button>(inside, "Button_Complete");

								textTitle.text = title;
								textContent.text = content;
								textJewel.text = string.Format("X {0}", jewel);

								// Example: server states {1: confirm 1, 2: confirm 1, 3: confirm
								// 0} give max 2. Rows 1 and 2 show as complete, row 3 gets the
								// claim button, row 4 falls to the locked branch and ends the
								// loop.
								if (!appendedClearedQuest && questDictionary.ContainsKey(questIndex))
								{
									ExObject.SetActive(imageLock, false);
									// 클리어한 퀘스트

									if (questDictionary[questIndex].confirm == 0)
									{
										// 클리어 했지만, 보상을 수령하지 않음
										appendedClearedQuest = true;
										ExObject.SetActive(selected1, true);
										ExObject.SetActive(selected2, true);
										ExObject.SetActive(imageComplete, false);

										ExObject.SetActive(buttonConfirm.gameObject, true);
										ExObject.SetActive(buttonMove.gameObject, false);
										ExObject.SetActive(buttonComplete.gameObject, false);

										buttonConfirm.onClick.RemoveAllListeners();
										// questIndex is declared inside the loop body, so each
										// button's lambda keeps its own row number rather than the
										// last one.
										buttonConfirm.onClick.AddListener(() =>
										{
											OnButtonConfirm(questIndex);
										});
									}
									else
									{
										// 클리어 했고, 보상을 수령함
										ExObject.SetActive(selected1, false);
										ExObject.SetActive(selected2, false);
										ExObject.SetActive(imageComplete, true);

										ExObject.SetActive(buttonConfirm.gameObject, false);
										ExObject.SetActive(buttonMove.gameObject, false);
										ExObject.SetActive(buttonComplete.gameObject, true);
									}
								}
								else
								{
									// Example: server states {1: confirm 1, 2: confirm 1} give max
									// 2. Row 3 is missing from the dictionary and equals 2 + 1, so
									// it gets the move button. Row 4 is then locked.
									if (!appendedClearedQuest && questIndex == maxConfirmedQuestIndex + 1)
									{
										// 첫 퀘스트 또는 이전 퀘스트 완료 확인
										appendedClearedQuest = true;
										ExObject.SetActive(selected1, true);
										ExObject.SetActive(selected2, true);
										ExObject.SetActive(imageComplete, false);
										ExObject.SetActive(imageLock, false);

										ExObject.SetActive(buttonConfirm.gameObject, false);
										ExObject.SetActive(buttonMove.gameObject, true);
										ExObject.SetActive(buttonComplete.gameObject, false);

										buttonMove.onClick.RemoveAllListeners();
										buttonMove.onClick.AddListener(() => { OnButtonMove(questIndex); });
									}
									else
									{
										// 이전 퀘스트가 완료되지 않았음

										ExObject.SetActive(selected1, false);
										ExObject.SetActive(selected2, false);
										ExObject.SetActive(imageComplete, false);
										ExObject.SetActive(inside, false);
										ExObject.SetActive(imageLock, true);
										// Only the first locked row is built; later quests get no
										// row at all.
										break;
									}
								}
							}

							// When the next quest is number 6 or later, the list jumps to the
							// bottom, where 0 is the bottom for a ScrollRect. The canvases are
							// updated first so the content size includes the new rows, and again
							// after so that the new position takes effect.
							if(maxConfirmedQuestIndex + 1 > 5)
							{
								Canvas.ForceUpdateCanvases();
								scrollQuest.verticalNormalizedPosition = 0.0f;
								Canvas.ForceUpdateCanvases();
							}
						}
					}
					break;
				case (int)ProtoBufLobby_Quest.ProtoLobby_Quest.EnumPacketIndex.eQuest_Confirm:
					{
						int result = protobufObject.proto_quest_confirm_res.result.result;
						switch (result)
						{
							case (int)ProtoResult.EnumResult.eSuccess:
								{
									// The jewel count is taken from the server's total rather than
									// adding the reward locally.
									StaticVariable.jewelCount = protobufObject.proto_quest_confirm_res.user_jewel_count;
									PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10008"));
									// Asking for the list again redraws the claimed row as
									// complete and unlocks the next quest.
									RequestQuestList();
								}
								break;
							default:
								{
									// Database errors show the reply's code field; other failures
									// show the result number itself.
									if(protobufObject.proto_quest_confirm_res.result.result == (int)ProtoResult.EnumResult.eDBError)
									{
										PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protobufObject.proto_quest_confirm_res.result.code));
									}
									else
									{
										PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protobufObject.proto_quest_confirm_res.result.result));
									}
								}
								break;
						}
					}
					break;
			}
		}
	}

	private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}

	private bool OnButtonBack()
	{
		DeActivation();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
		return true;
	}

	/// <summary>
	/// Only sends the claim request; the row stays unchanged until the eQuest_Confirm reply
	/// triggers a fresh list.
	/// </summary>
	private void OnButtonConfirm(int questIndex)
	{
		ProtoBufLobby_Quest.ProtoLobby_Quest packet = new ProtoBufLobby_Quest.ProtoLobby_Quest();
		packet.packet_index = (int)ProtoBufLobby_Quest.ProtoLobby_Quest.EnumPacketIndex.eQuest_Confirm;
		packet.proto_quest_confirm_req = new ProtoBufLobby_Quest.ProtoLobby_Quest.ProtoQuestConfirm_Req();
		packet.proto_quest_confirm_req.quest_index = questIndex;

		CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Quest, packet);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
	}

	private void OnButtonMove(int questIndex)
	{
		// Goes back first, then opens the screen tied to the quest number. Some quests share a
		// target; for quest 5 and for any number not listed, only the back step runs.
		SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		switch (questIndex)
		{
			case 1:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonSingle();
				}
				break;
			case 2:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonShop();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyShop.OnButtonTab(1);
				}
				break;
			case 3:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonSelectDeck();
				}
				break;
			case 4:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonBattle();
				}
				break;
			case 5:
				{

				}
				break;
			case 6:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonClan();
				}
				break;
			case 7:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonSelectDeck();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.OnButtonCardMaking();
				}
				break;
			case 8:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonSelectDeck();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.OnButtonCardMaking();
				}
				break;
			case 9:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonProfile();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.OnButtonTab(2);
				}
				break;
			case 10:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonProfile();
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.OnButtonTab(2);
				}
				break;
			case 11:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonClan();
				}
				break;
			case 12:
				{
					SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.OnButtonClan();
				}
				break;
		}
	}

	/// <summary>
	/// The reply arrives later through on_message and is drawn in the eQuest_List case.
	/// </summary>
	private void RequestQuestList()
	{
		ProtoBufLobby_Quest.ProtoLobby_Quest packet = new ProtoBufLobby_Quest.ProtoLobby_Quest();
		packet.packet_index = (int)ProtoBufLobby_Quest.ProtoLobby_Quest.EnumPacketIndex.eQuest_List;
		packet.proto_quest_list_req = new ProtoBufLobby_Quest.ProtoLobby_Quest.ProtoQuestList_Req();
		packet.proto_quest_list_req.req = 1;

		CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Quest, packet);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
	}
}
