/*
 * Runs the lobby chat screen. Activation subscribes to lobby-server messages, requests the chat
 * list and hooks OnTime to the lobby timer, and DeActivation undoes the subscription and the timer
 * hook. Sending validates the input, disables the send button and waits for the write reply. That
 * reply re-enables the button and, on success, clears the field and requests the list again. Every
 * list reply discards the shown rows and rebuilds them from two hidden templates, one for the
 * player's own lines and one for others, sizing each bubble to its text.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using FreeNet;
using ProtoHeaderPackage;

/// <summary>
/// 로비 채팅
/// </summary>
public class LobbyChat : MonoBehaviour
{
	ScrollRect		scrollChat = null;
	/// <summary>
	/// Hidden templates cloned by AddMessage; the templates stay inactive and each clone is
	/// activated.
	/// </summary>
	GameObject		elementMyChat = null;
	GameObject		elementYourChat = null;

	InputField		messageInputField = null;
	Button			buttonSend = null;

	/// <summary>
	/// Counter advanced by OnTime and reset to 0 on each Activation.
	/// </summary>
	int timerCount = 0;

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

		GameObject chatObject = ExObject.FindChild(gameObject, "Object_Chat");
		scrollChat = ExObject.GetComponentInChild<ScrollRect>(chatObject, "Scroll View");
		elementMyChat = ExObject.FindChild(chatObject, "Element_My_Chat");
		elementYourChat = ExObject.FindChild(chatObject, "Element_Your_Chat");
		ExObject.SetActive(elementMyChat, false);
		ExObject.SetActive(elementYourChat, false);

		GameObject chatInputObject = ExObject.FindChild(chatObject, "Object_Chat_Input");

		messageInputField = ExObject.GetComponentInChild<InputField>(chatInputObject, "InputField_Message");
		buttonSend = ExObject.GetComponentInChild<Button>(chatInputObject, "Button_Confirm");
		buttonSend.onClick.AddListener(()=> { OnButtonSend(); });

		ExObject.SetActive(gameObject, false);
	}

	public void DeInitialize()
	{
	}

	public void Activation()
	{
        ExObject.SetActive(gameObject, true);

		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

		// Re-enabled on each activation, since OnButtonSend disables it until a write reply
		// arrives.
		buttonSend.interactable = true;
		RequestChatList();

		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);

		timerCount = 0;
		// Paired with the removal in DeActivation.
		SingletonMonoBehaviour<LobbyManager>.Instance.delegateTimer += OnTime;
	}

	public void DeActivation()
	{
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        ExObject.SetActive(gameObject, false);

		SingletonMonoBehaviour<LobbyManager>.Instance.delegateTimer -= OnTime;
	}

	/// <summary>
	/// Cycles 1, 2, 3, 0: on the fourth tick the counter wraps back to 0.
	/// </summary>
	void OnTime()
	{
		++timerCount;
		if (timerCount > 3)
		{
			timerCount = 0;
		}
	}

	void on_protobuf_message(ProtoHeader protoHeader)
	{
		bool isCorrectPacketGroup;
		ProtoBufLobby_Chat.ProtoLobby_Chat protoMessage = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Chat.ProtoLobby_Chat> (protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Chat, out isCorrectPacketGroup);
		if (!isCorrectPacketGroup)
			return;

		switch (protoMessage.packet_index)
		{
			case (int)ProtoBufLobby_Chat.ProtoLobby_Chat.EnumPacketIndex.eWrite_Chat:	// write chat
				{
					// The button is re-enabled for any result, including results neither case
					// handles, which show no message.
					buttonSend.interactable = true;
					switch (protoMessage.proto_write_chat_res.result.result)
					{
						case (int)ProtoResult.EnumResult.eSuccess:
							buttonSend.interactable = true;
							messageInputField.text = string.Empty;
							RequestChatList();
							break;
						// -4001 shows the same text key, input_10003, as the CheckSpecialChar2
						// rejection in OnButtonSend.
						case -4001:
							buttonSend.interactable = true;
							PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), true);
							break;
					}
				}
				break;

			case (int)ProtoBufLobby_Chat.ProtoLobby_Chat.EnumPacketIndex.eChat_List_v14:	// chat list
				{
                    if (protoMessage.proto_chat_list_res_v14.result.result != (int)ProtoResult.EnumResult.eSuccess)
                        break;

					// In a vertical ScrollRect, 0 is the bottom, so a value under 0.1 means the
					// reader was near the bottom before the refresh.
					float normalized = scrollChat.verticalNormalizedPosition;

					foreach (Transform temp in scrollChat.content)
					{
						// Destroy is deferred to the end of the frame, so the old rows still sit
						// in content while the new ones are added.
						Destroy(temp.gameObject);
					}

					for (int i = 0; i < protoMessage.proto_chat_list_res_v14.chat_list.Count; ++i)
					{
						AddMessage(protoMessage.proto_chat_list_res_v14.chat_list[i]);
					}

					// Only a reader who was near the bottom is snapped back to it. Layout is
					// forced before the change so the new content size counts, and after it so the
					// position applies at once.
					if (normalized < 0.1f)
					{
						Canvas.ForceUpdateCanvases();
						scrollChat.verticalNormalizedPosition = 0f;
						Canvas.ForceUpdateCanvases();
					}
				}
				break;
		}
	}

	void on_message( CNetworkManager.eServer serverIndex, CPacket msg )
	{
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}

	void RequestChatList()
	{
		ProtoBufLobby_Chat.ProtoLobby_Chat sendMessage = new ProtoBufLobby_Chat.ProtoLobby_Chat();

		sendMessage.packet_index = (int)ProtoBufLobby_Chat.ProtoLobby_Chat.EnumPacketIndex.eChat_List_v14;
		sendMessage.proto_chat_list_req_v14 = new ProtoBufLobby_Chat.ProtoLobby_Chat.ProtoChatList_Req_v14();
        sendMessage.proto_chat_list_req_v14.req = 1;

		CPacket pakcet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Chat, sendMessage);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send( CNetworkManager.eServer.LobbyServer, pakcet );
	}

	bool OnButtonBack()
	{
		DeActivation();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
		return true;
	}

	void OnButtonSend()
	{
		// Checks run in order: empty, longer than 80 characters, then CheckSpecialChar2; each
		// shows its own message and sends nothing.
		if (string.IsNullOrEmpty(messageInputField.text))
		{
			PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic,"input_10001"), true);
			return;
		}

		if (messageInputField.text.Length <= 0 || messageInputField.text.Length > 80)
		{
			// 입력한 문자열이 0, 80
			PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10002"), true);
			return;
		}

		if (Singleton<LanguageController>.Instance.CheckSpecialChar2(messageInputField.text))
		{
			PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), true);
			return;
		}

		string message = messageInputField.text;

		// Disabled until the write reply arrives, so a message can't be sent twice while waiting.
		buttonSend.interactable = false;

		ProtoBufLobby_Chat.ProtoLobby_Chat sendMessage = new ProtoBufLobby_Chat.ProtoLobby_Chat();

		sendMessage.packet_index = (int)ProtoBufLobby_Chat.ProtoLobby_Chat.EnumPacketIndex.eWrite_Chat;
		sendMessage.proto_write_chat_req = new ProtoBufLobby_Chat.ProtoLobby_Chat.ProtoWriteChat_Req();
		sendMessage.proto_write_chat_req.msg = message;

		CPacket pakcet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Chat, sendMessage);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send( CNetworkManager.eServer.LobbyServer, pakcet );
	}

	void AddMessage(ProtoBufLobby_Chat.ProtoLobby_Chat.ProtoChatList_Res_v14.InnerChat chatInfo)
	{
		GameObject chatObject = null;

		// Only is_own equal to 1 counts as the player's own line.
		bool isMe = (chatInfo.is_own == 1) ? true : false;
		if (isMe)
		{
			chatObject = Instantiate(elementMyChat, scrollChat.content.transform, false);
		}
		else
		{
			chatObject = Instantiate(elementYourChat, scrollChat.content.transform, false);
		}

		ExObject.SetActive(chatObject, true);
		LayoutElement layout = chatObject.GetComponent<LayoutElement>();

		TextBinder textChat = TextBinder.FindObjectByName(chatObject, "Text_Chat");
		textChat.text = Singleton<LanguageController>.Instance.FilteredString(chatInfo.msg);

		TextBinder textTime = TextBinder.FindObjectByName(chatObject, "Text_Time");
		textTime.text = DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, chatInfo.write_date);


		if (isMe)
		{
			// Own lines with a uGUI text shrink the bubble to the text's width but never widen it,
			// and set its height to the text height plus 36.
			if (textChat.textUGUI != null)
			{
				if (layout.preferredWidth > textChat.textUGUI.preferredWidth)
				{
					layout.preferredWidth = textChat.textUGUI.preferredWidth;
				}

				layout.preferredHeight = textChat.textUGUI.preferredHeight + 36f;
			}
			else
			{
				// With a TextMesh Pro text, the size comes from the laid-out lines: the widest
				// line's length and the sum of line heights, plus padding and the text rect's
				// insets. For offsetMin (8, 6) and offsetMax (-8, -6) the insets are 16 wide and
				// 12 high, so a 100-wide two-line text of total height 40 gives 126 by 67, with a
				// minWidth of 26.
				TMPro.TMP_TextInfo textInfo = textChat.textMesh.GetTextInfo(textChat.text);

				TMPro.TMP_LineInfo[] lineInfo = textInfo.lineInfo;
				float height = 0f;
				float width = 0f;
				int i = 0;
				for (; i < textInfo.lineCount; ++i)
				{
					if (lineInfo[i].length > width)
						width = lineInfo[i].length;
					height += lineInfo[i].lineHeight;
				}
				RectTransform rect = textChat.textMesh.GetComponent<RectTransform>();

				layout.preferredHeight = height + 15f + (rect.offsetMin.y - rect.offsetMax.y);
				layout.preferredWidth = width + 10f + (rect.offsetMin.x - rect.offsetMax.x);
				layout.minWidth = (rect.offsetMin.x - rect.offsetMax.x) + 10f;
			}
		}
		else
		{
			// Other players' bubbles are capped at the text width plus 110, and their height is
			// the text height plus 36 plus 22.
			if ((layout.preferredWidth - 110f) > textChat.textUGUI.preferredWidth)
			{
				layout.preferredWidth = textChat.textUGUI.preferredWidth + 110f;
			}

			layout.preferredHeight = (textChat.textUGUI.preferredHeight + 36f) + 22f;

			Image imagePortrait = ExObject.GetComponentInChild<Image>(chatObject, "Image_Portrait");
			// The portrait comes from the hero index stored in heroSkinList at the sender's job
			// and skin.
			imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[chatInfo.hero_job][chatInfo.hero_skin].heroIndex);

			TextBinder textUserName = TextBinder.FindObjectByName(chatObject, "Text_User_Name");
			textUserName.text = chatInfo.user_name;

			Image imageFlag = ExObject.GetComponentInChild<Image>(chatObject, "Image_Flag");
			// A flag of 0 hides the image; any other number is zero-padded to four digits, so flag
			// 82 loads 0082.png.
			if (chatInfo.flag == 0)
			{
				ExObject.SetActive(imageFlag.gameObject, false);
			}
			else
			{
				ExObject.SetActive(imageFlag.gameObject, true);
				imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", chatInfo.flag), ResourceLoader.eResourceLocation.External);
			}
		}

		// Each new row moves to the top of content, so the rows end up in the reverse of the order
		// received.
		chatObject.transform.SetAsFirstSibling();
	}
}
