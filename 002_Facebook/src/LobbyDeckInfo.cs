/*
 * Shows a popup that summarizes a deck's cards and lets the player rename the deck through the
 * lobby server. Popup loads the prefab, instantiates it under the lobby canvas, adds this
 * component and calls Init. Init counts costs, card types and departments from the card table,
 * fills the UI, wires the buttons, subscribes on_message to lobby-server messages and pushes
 * OnButtonOk as a back action. A rename is sent as a request, and the label changes only when a
 * success response arrives in on_protobuf_message. OnButtonOk unsubscribes and destroys the popup,
 * so it must run before the object goes away.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

using ProtoBufLobby_DeckSkin;
using FreeNetUnity;
using FreeNet;
using ProtoHeaderPackage;

public class LobbyDeckInfo : MonoBehaviour
{

	TextBinder textDeckName;
	TextInputFieldBinder inputField;
	GameObject deckNameEditPopup;
	int job;
	int deckSeq;

	public static LobbyDeckInfo Popup(string deckName, int job, int deckSeq,List<string> list)
	{
		GameObject template = ResourceLoader.Load<GameObject>("UI", string.Format("UI/{0}", "Lobby"),
															   string.Format("{0}.prefab", "UI_Deck_Info"),
															   ResourceLoader.eResourceLocation.External);
		GameObject popup = GameObject.Instantiate(template, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform,false);
		LobbyDeckInfo deckInfo = popup.AddComponent<LobbyDeckInfo>();
		deckInfo.Init( deckName,job, deckSeq, list);

		return deckInfo;
	}
	public void Init(string deckName,int job, int deckSeq, List<string> list)
	{
		this.job = job;
		this.deckSeq = deckSeq;
		// Cost buckets: index 0 holds costs 0 and 1, index k-1 holds cost k for 2 to 6, and index
		// 6 holds 7 and above; a cost-4 card increments costs[3].
		int[] costs = new int[7];		
		// figures[0] counts unit cards, figures[1] spell cards, figures[2] cards with a nonzero
		// department and figures[3] department 0, so slots 0 and 1 need not add up to the deck
		// size.
		int[] figures = new int[4];

		int maxCost = 0;
		int costCount = 0;

		int averageIndex = 0;
		
		
		for (int i = 0; i < list.Count; i++)
		{
			CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[list[i]];

			if (cardTuple.cost <= 1)
			{
				costs[0]++;
			}
			else if(cardTuple.cost >= 7)
			{
				costs[6]++;
			}
			else
			{
				costs[(cardTuple.cost)-1]++;
			}

			if( cardTuple.type == (int)eCardType.UnitCard)
			{
				figures[0]++;
			}
			else if(cardTuple.type == (int)eCardType.SpellCard)
			{
				figures[1]++;
			}

			if (cardTuple.department == 0)
			{
				figures[3]++;
			}
			else
			{
				figures[2]++;
			}

			// The raw cost is summed, not the bucket, so a cost-9 card adds 9 here although it
			// lands in costs[6].
			averageIndex += cardTuple.cost;

			costCount++;
		}


		// maxCost is the largest bucket count, used as every slider's maximum so the fullest
		// bucket draws a full bar; for an empty list it stays 0.
		for (int i = 0; i < costs.Length; i++)
		{
			maxCost = Mathf.Max(costs[i], maxCost);
		}

		var buttonConfirm = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm");
		buttonConfirm.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

		//cost 영역
		var costParent = ExObject.FindChild(this.gameObject, "Object_Cost");
		// Child i is paired with costs[i], so the children are expected in bucket order and there
		// can be at most seven of them.
		for (int i = 0; i < costParent.transform.childCount; i++)
		{
			var goParent = costParent.transform.GetChild(i).gameObject;
			var slider = ExObject.GetComponentInChild<Slider>(goParent, "Slider_Gauge");
			var sliderText = TextBinder.FindObjectByName(goParent, "Text_Amount");

			slider.minValue = 0;
			slider.maxValue = maxCost;
			slider.value = costs[i];

			sliderText.text = costs[i].ToString();
		}
		//figure 영역
		var figureParent = ExObject.FindChild(this.gameObject, "Object_Figure");
		// Child i shows figures[i], so at most four children, in the order of the figures slots.
		for(int i=0;i<figureParent.transform.childCount;i++)
		{
			var goParent = figureParent.transform.GetChild(i).gameObject;
			var figureText = TextBinder.FindObjectByName(goParent, "Text_Figure");

			figureText.text = figures[i].ToString();
		}
		//average cost
		var averageText = TextBinder.FindObjectByName(this.gameObject, "Text_Average");
		// An empty list would divide by zero, so "0" is shown instead.
		if (costCount == 0)
		{
			averageText.text = string.Format("{0}",0);
		}
		else
		{
			// Costs 2, 3 and 5 give 10 / 3 = 3.33, shown as "3.3".
			averageText.text = string.Format("{0:F1}", ((float)averageIndex / (float)costCount));
		}
		//deck name
		textDeckName = TextBinder.FindObjectByName(this.gameObject, "Text_Deck_Name");
		textDeckName.text = deckName;

		//edit name
		var buttonNameEdit = ExObject.GetComponentInChild<Button>(this.gameObject, "Button_Deck_Name_Edit");
		buttonNameEdit.onClick.AddListener(this.OnButtonNameEdit);

		deckNameEditPopup = ExObject.FindChild(this.gameObject, "Popup_Deck_Name_Edit");
		var buttonEditOk = ExObject.GetComponentInChild<Button>(deckNameEditPopup, "Button_Confirm");
		buttonEditOk.onClick.AddListener(this.OnButtonNameEditOk);

		var buttonEditCancel = ExObject.GetComponentInChild<Button>(deckNameEditPopup, "Button_Cancel");
		buttonEditCancel.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);
		inputField = TextInputFieldBinder.FindObjectByName(deckNameEditPopup, "InputField_Deck_Name");
		inputField.text = deckName;
		// The edit popup stays hidden until OnButtonNameEdit opens it.
		ExObject.SetActive(deckNameEditPopup, false);

		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

		// OnButtonOk becomes the back action for this popup, reached from the Confirm button
		// through OnBackButton.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(this.OnButtonOk);
	}
	bool OnButtonOk()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

		GameObject.Destroy(gameObject);

		return true;
	}
	void OnButtonNameEdit()
	{
		ExObject.SetActive(deckNameEditPopup, true);
		// Pushing the cancel action lets back hide the edit popup without closing the deck info.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(this.OnButtonNameEditCancel);
	}
	void OnButtonNameEditOk()
	{
		//이름을 설정 안되었으면
		if (string.IsNullOrEmpty(inputField.text))
		{
			PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
							  Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10006"));
			return;
		}
		//이름이 변경되었는가
		if (!textDeckName.text.Equals(inputField.text))
		{
			// Names over 10 characters are rejected before the special-character check runs.
			if(inputField.text.Length > 10)
			{
				PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10007"));
			}
			else if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputField.text))
			{
				PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));
			}
			else
			{
				// Only the request is sent here; the label and the deck list are updated in
				// on_protobuf_message on success.
				var protocol = new ProtoLobby_DeckSkin();
				protocol.packet_index = (int)ProtoLobby_DeckSkin.EnumPacketIndex.eDeck_Name_Change;
				protocol.proto_change_deck_name_req = new ProtoLobby_DeckSkin.ProtoChangeDeckName_Req();
				protocol.proto_change_deck_name_req.hero_job = job;
				protocol.proto_change_deck_name_req.deck_seq = deckSeq;
				protocol.proto_change_deck_name_req.deck_name = inputField.text;
				CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin,protocol);
				SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
			}
		}
		else
		{
			// An unchanged name sends nothing and just triggers back.
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}		
	}
	bool OnButtonNameEditCancel()
	{
		ExObject.SetActive(deckNameEditPopup, false);
		return true;
	}


	void on_protobuf_message(ProtoHeader protoHeader)
	{
		bool isSerialized;
		// isSerialized is false when the header does not decode as this packet group, and the
		// message is then ignored.
		var protocol = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_DeckSkin>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, out isSerialized);

		if (isSerialized == true)
		{
			switch (protocol.packet_index)
			{
				case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eDeck_Name_Change:
					switch (protocol.proto_change_deck_name_res.result.result)
					{

						case (int)ProtoResult.EnumResult.eSuccess:
							
							// The label takes the input field's text as it is at response time.
							textDeckName.text = inputField.text;
							
							SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
							// Tells the deck skin screen the new name for this job and deck
							// sequence.
							SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.delegateChangeDeckName(job, deckSeq, inputField.text);

							break;
						//중복된 덱이름
						case (int)ProtoResult.EnumResult.eInvalid_Text:
							PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));

							break;
						default:
							break;
					}
					break;

				default:
					break;
			}
		}
	}
	void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{

		// Each lobby-server packet is handed to the shared header parser with on_protobuf_message
		// as the callback.
		ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
	}
}
