/*
 * Runs the lobby screen that lists craftable cards with the player's owned copies, for crafting
 * and decomposition. Initialize builds a fixed list of eligible card keys and wires the buttons.
 * Activation subscribes to lobby-server messages and requests the owned-card list, and the reply
 * fills cardList and the powder total. Every view change goes through SetFilteredList, which
 * narrows cardListAll by job and filter, and then SetPage, which rebuilds up to eight pooled card
 * objects. Clicking a card closes this screen and opens the decompose screen, and ModifyCardList
 * takes count changes back, redrawing the page and the decompose-all total.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FreeNet;
using ProtoHeaderPackage;

/// <summary>
/// 카드 제작/분해
/// </summary>
public class LobbyCardMaking : MonoBehaviour
{
	/// <summary>
	/// Owned-card entry in cardList, keyed by the same card index; cardCount is whatever the server
	/// reply or ModifyCardList last set.
	/// </summary>
	public class InnerCardInfo
	{
		public string cardIndex;
		public int cardCount;
	}

	/// <summary>
	/// One job tab: seq is its child position under Object_Job and becomes curJob, and colorChanger
	/// holds every ButtonColorChanger under it, so the whole tab highlights together.
	/// </summary>
	public class InnerJobInfo
	{
		public int seq;
		public ButtonColorChanger[] colorChanger;

		public void Select()
		{
			for (int i = 0; i < colorChanger.Length; ++i)
			{
				colorChanger[i].Select();
			}
		}

		public void UnSelect()
		{
			for (int i = 0; i < colorChanger.Length; ++i)
			{
				colorChanger[i].Unselect();
			}
		}
	}

	public delegate void DelegateSetPowder(int powder);
	/// <summary>
	/// Public hook that Initialize points at SetPowder, so other screens can update the powder
	/// value and its label.
	/// </summary>
	public DelegateSetPowder delegateSetPowder;

	/// <summary>
	/// Setting the property also writes the label, so textPowder must be bound by Initialize before
	/// the first assignment.
	/// </summary>
	int Powder
	{
		get { return powder; }
		set 
		{
			powder = value;
			textPowder.text = value.ToString();
		}
	}

	/// <summary>
	/// Keys of every card eligible here, built once in Initialize; filteredCardList is derived from
	/// it, while cardList holds only what the player owns.
	/// </summary>
	List<string> cardListAll = new List<string>();
	Dictionary<string, InnerCardInfo> cardList = new Dictionary<string, InnerCardInfo>();
	List<string> filteredCardList = new List<string>();
	List<InnerJobInfo> jobList = new List<InnerJobInfo>();
	/// <summary>
	/// Count badges instantiated by SetPage; they are destroyed on each redraw and on DeActivation
	/// rather than pooled.
	/// </summary>
	List<GameObject> cardCountObjects = new List<GameObject>();

	GameObject cardInventoryContents = null;
	int curPage = 0;
	int totalPage = 0;
	TextBinder textPageInfo = null;

	int curJob = 0;

	Button buttonDecomposeAll = null;
	TextBinder textDecomposePowder = null;
	TextBinder textPowder = null;
	int powder = 0;

	public GameObject loadedCardCountObject = null;

	LobbyCardFilter.FilterInfo filter = new LobbyCardFilter.FilterInfo();
	ButtonColorChanger filterTextColor = null;
	bool applyFilter = false;

	/// <summary>
	/// Set by RequestCardList: true keeps the current job and page when the card list reply
	/// arrives, false jumps to the first job and page 0.
	/// </summary>
	bool isRefresh = false;

	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}

	public void Initialize()
	{
		Button buttonBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
		buttonBack.onClick.AddListener(()=> { SingletonMonoBehaviour<Scenes>.Instance.OnBackButton(); });

		loadedCardCountObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Card_Count.prefab", ResourceLoader.eResourceLocation.External);

		GameObject inventory = ExObject.FindChild(gameObject, "ScrollView_Cards");
		cardInventoryContents = ExObject.FindChild(inventory, "Content");

		// Button
		Button buttonNext = ExObject.GetComponentInChild<Button>(gameObject, "Button_Next");
		buttonNext.onClick.AddListener(OnButtonNextPage);

		Button buttonPre = ExObject.GetComponentInChild<Button>(gameObject, "Button_Pre");
		buttonPre.onClick.AddListener(OnButtonPrePage);

		Button buttonFilter = ExObject.GetComponentInChild<Button>(gameObject, "Button_Filter");
		buttonFilter.onClick.AddListener(OnButtonFilter);
		filterTextColor = buttonFilter.gameObject.GetComponentInChildren<ButtonColorChanger>();
		filterTextColor.Init();
		applyFilter = false;

        GameObject objectPageInfo = ExObject.FindChild(gameObject, "Object_Page_Info");
		textPageInfo = TextBinder.FindObjectByName(objectPageInfo, "Text_Page_Info");
		textPageInfo.text = string.Empty;

		GameObject jobObject = ExObject.FindChild(gameObject, "Object_Job");
		for (int i = 0; i < jobObject.transform.childCount; i++)
		{
			InnerJobInfo jobInfo = new InnerJobInfo();
			GameObject objTemp = jobObject.transform.GetChild(i).gameObject; 
			Button buttonJob = objTemp.GetComponent<Button>();
			// jobInfo is declared inside the loop, so each listener captures its own tab rather
			// than the last one.
			buttonJob.onClick.AddListener(()=> { OnButtonJob(jobInfo); });
			jobInfo.seq = i;
			jobInfo.colorChanger = objTemp.GetComponentsInChildren<ButtonColorChanger>();
			for (int j = 0; j < jobInfo.colorChanger.Length; ++j)
			{
				jobInfo.colorChanger[j].Init();
			}

			jobList.Add(jobInfo);
		}

		cardListAll.Clear();
		// Eligible cards are those whose table entry has shopType 1 and whose type is neither 8
		// nor 9; order follows the table's enumeration.
		foreach (KeyValuePair<string, CardTable.CardTuple> temp in Singleton<TableManager>.Instance.cardTable)
		{
			// 중립 && 숨김 카드는 제작/해제 불가 처리
			if (temp.Value.shopType == 1 && temp.Value.type != 9 && temp.Value.type != 8)
			{
				cardListAll.Add(temp.Key);
			}
		}

		GameObject objectTop = ExObject.FindChild(gameObject, "Object_Top");
		buttonDecomposeAll = ExObject.GetComponentInChild<Button>(objectTop, "Button_Decompose");
		buttonDecomposeAll.onClick.AddListener(()=> 
		{
			// The popup receives the live cardList dictionary, not a copy.
			LobbyCardDecomposeAllPopup.Popup(cardList);
		});
		textDecomposePowder = TextBinder.FindObjectByName(objectTop, "Text_Decompose_Powder");

		textPowder = TextBinder.Find(ExObject.FindChild(gameObject, "Text_Powder"));
		delegateSetPowder += SetPowder;

        // Starts hidden; Activation shows it.
        ExObject.SetActive(gameObject, false);
	}

	public void DeInitialize()
	{
	}

	/// <summary>
	/// The parameter shadows the isRefresh field. With true, the filter, job highlight and filter
	/// button are reset and a fresh list is requested with refresh false, so the reply selects the
	/// first job. With false, the cached data is redrawn at the current page and nothing is
	/// requested.
	/// </summary>
	public void Activation(bool isRefresh = true)
	{
		GoogleAnalyticsHelper.LogScreen("CardMaking");

        ExObject.SetActive(gameObject, true);

		// Must stay paired with the removal in DeActivation, since each += adds another invocation
		// of the handler.
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

		if (isRefresh)
		{
			filter = new LobbyCardFilter.FilterInfo();
			for (int i = 0; i < jobList.Count; ++i)
			{
				jobList[i].UnSelect();
			}
			applyFilter = false;
			filterTextColor.Unselect();
			RequestCardList(false);
		}
		else
		{
			SetPage(curPage);
		}

		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);

		// The guide mask keeps showing until the CardMakingInfo preference holds something other
		// than 0.
		if (ExPlayerPrefs.GetInt("CardMakingInfo", 0) == 0)
		{
			LobbyMaskArea.Show(LobbyMaskArea.MaskType.eCardMaking);
		}
	}

	public void DeActivation()
	{
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        ExObject.SetActive(gameObject, false);

		foreach (GameObject temp in cardCountObjects)
		{
			Destroy(temp);
		}
		cardCountObjects.Clear();

		// The index never advances, so the loop ends only once Push takes the child out of
		// Content. The CardObject and UGUIEventListener that SetPage added are stripped first, so
		// pooled objects go back without them.
		for (int i = 0; i < cardInventoryContents.transform.childCount; )
		{
			GameObject temp = cardInventoryContents.transform.GetChild(i).gameObject;

			CardObject cardObject = temp.GetComponent<CardObject>();
			Destroy(cardObject);

			UGUIEventListener listener = temp.GetComponent<UGUIEventListener>();
			Destroy(listener);

			Singleton<LobbyObjectManager>.Instance.Push(cardInventoryContents.transform.GetChild(i).gameObject);
		}
	}

	void on_protobuf_message(ProtoHeader protoHeader)
	{
		bool isCorrectPacketGroup;
		// Decodes the message and reports through isCorrectPacketGroup whether it belongs to the
		// card-making group; packets of any other group are ignored here.
		ProtoBufLobby_CardMaking.ProtoLobby_CardMaking protoMessage = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking> (protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, out isCorrectPacketGroup);
		if (!isCorrectPacketGroup)
			return;

		switch (protoMessage.packet_index)
		{
			case (int)ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eUser_Card_List:	// card list
					// A non-success result leaves powder, cardList and the page as they were.
					if (protoMessage.proto_user_card_list_res.result.result != (int)ProtoResult.EnumResult.eSuccess)
							break;

				Powder = protoMessage.proto_user_card_list_res.powder;

				// The list is rebuilt from scratch, and entries whose index is missing from the
				// card table are dropped, so the reply adds no key the table lacks.
				cardList.Clear();
				for (int i = 0; i < protoMessage.proto_user_card_list_res.card_list.Count; ++i)
				{
					string cardIndex = protoMessage.proto_user_card_list_res.card_list[i].card_index;
					int cardCount = protoMessage.proto_user_card_list_res.card_list[i].card_count;
					if (Singleton<TableManager>.Instance.cardTable.ContainsKey(cardIndex))
					{
						cardList.Add(cardIndex, new InnerCardInfo() { cardIndex = cardIndex, cardCount = cardCount });
					}
				}

				DecomposeAllPowder();

				// This is the field set by the last RequestCardList call, not Activation's
				// parameter.
				if (isRefresh)
				{
					SetFilteredList(curJob);
					SetPage(curPage);
				}
				else
				{
					OnButtonJob(jobList[0]);
				}
				break;
		}
	}

	void on_message( CNetworkManager.eServer serverIndex, CPacket msg )
	{
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
	}

	bool OnButtonBack()
	{
		DeActivation();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.Activation(true, false);
		return true;
	}

	public void RequestCardList(bool refresh)
	{
		isRefresh = refresh;

		ProtoBufLobby_CardMaking.ProtoLobby_CardMaking sendMessage = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking();

		sendMessage.packet_index = (int)ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eUser_Card_List;
		sendMessage.proto_user_card_list_req = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoUserCardList_Req();
		sendMessage.proto_user_card_list_req.refresh = 1;

		CPacket pakcet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, sendMessage);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send( CNetworkManager.eServer.LobbyServer, pakcet );
	}

	void SetPage(int page)
	{
		int countInPage = 8;
		// totalPage is the zero-based last page. With 17 cards, (17 - 1) / 8 = 2, so pages 0 to 2
		// show as 1/3 to 3/3; with no cards, -1 / 8 truncates to 0 and the label reads 1/1.
		totalPage = (filteredCardList.Count - 1) / countInPage;

		// A negative page falls back to the current one, and a page past the end is clamped, so
		// the view stays on the last valid page after a filter shrinks the list.
		if (page < 0) page = curPage;
		if (page > totalPage) page = totalPage;
		curPage = page;

		textPageInfo.text = string.Format("{0}\n/\n{1}", curPage + 1, totalPage + 1);

		for (int i = 0; i < cardInventoryContents.transform.childCount; )
		{
			GameObject temp = cardInventoryContents.transform.GetChild(i).gameObject;

			CardObject cardObject = temp.GetComponent<CardObject>();
			// DestroyImmediate removes the components at once, before the AddComponent calls below
			// run in the same frame.
			DestroyImmediate(cardObject);

			UGUIEventListener listener = temp.GetComponent<UGUIEventListener>();
			DestroyImmediate(listener);

			Singleton<LobbyObjectManager>.Instance.Push(cardInventoryContents.transform.GetChild(i).gameObject);
		}

		foreach (GameObject temp in cardCountObjects)
		{
			Destroy(temp);
		}
		cardCountObjects.Clear();

		// Page 2 covers filteredCardList indices 16 to 23 and stops early at the end of the list.
		for (int indexInPage = 0, indexCard = (page * countInPage); indexCard < filteredCardList.Count && indexInPage < countInPage; ++indexCard, ++indexInPage)
		{
			CardTable.CardTuple card = Singleton<TableManager>.Instance.cardTable[filteredCardList[indexCard]];

			GameObject cardObject = Singleton<LobbyObjectManager>.Instance.PopCard(card);
			ExObject.SetActive(cardObject, true);

			cardObject.transform.SetParent(cardInventoryContents.transform, false);

			CardObject cachingCard = cardObject.AddComponent<CardObject>();
			cachingCard.BindComponent();
			cachingCard.Initialize(card);
			cachingCard.DisableBorder();
			cachingCard.DescriptionActivation(true);

			CanvasGroup group = cachingCard.GetComponent<CanvasGroup>();

			// Owned cards get an Xcount badge and full opacity; unowned ones are dimmed to 0.4
			// alpha but stay clickable.
			if (cardList.ContainsKey(filteredCardList[indexCard]))
			{
				GameObject countObject = Instantiate(loadedCardCountObject, cardObject.transform, false);
				TextBinder textCount = TextBinder.FindObjectByName(countObject, "Text_Count");
				textCount.text = string.Format("X{0}", cardList[filteredCardList[indexCard]].cardCount);
				cardCountObjects.Add(countObject);

				group.alpha = 1f;
			}
			else
			{
				group.alpha = 0.4f;
			}

			UGUIEventListener listener = cardObject.AddComponent<UGUIEventListener>();
			listener.onClick += OnClickCard;
		}
	}

	void OnButtonNextPage()
	{
		if (curPage < totalPage)
		{
			SetPage(curPage + 1);
		}
	}

	void OnButtonPrePage()
	{
		if (curPage > 0)
		{
			SetPage(curPage - 1);
		}
	}

	void OnButtonFilter()
	{
		// The button toggles. When a filter is active, one press clears it at once; otherwise it
		// opens the filter popup, and FilterResult applies the choice.
		if (applyFilter)
		{
			filterTextColor.Unselect();
			applyFilter = false;

			SetFilteredList(curJob);
			SetPage(curPage);
		}
		else
		{
			LobbyCardFilter.Popup(filter, FilterResult);
		}
	}

	void FilterResult(LobbyCardFilter.FilterInfo filter)
	{
		filterTextColor.Select();
		applyFilter = true;

		this.filter = filter;
		SetFilteredList(curJob);
		SetPage(curPage);
	}

	/// <summary>
	/// Highlights only the chosen tab and always returns to page 0, while filter changes keep the
	/// current page.
	/// </summary>
	void OnButtonJob(InnerJobInfo jobInfo)
	{
		for (int i = 0; i < jobList.Count; ++i)
		{
			jobList[i].UnSelect();
		}
		jobInfo.Select();

		curJob = jobInfo.seq;
		SetFilteredList(curJob);
		SetPage(0);
	}

	void SetFilteredList(int job)
	{
		// Filtering works on curJob, the value OnButtonJob stored.
		filteredCardList = LobbyCardFilter.Filtering(cardListAll, curJob, filter, applyFilter);
	}

	void OnClickCard(GameObject go, UnityEngine.EventSystems.PointerEventData argEventData)
	{
		// Destroy is deferred to the end of the frame, so the CardObject on go can still be read
		// after DeActivation strips it.
		DeActivation();

		CardObject card = go.GetComponent<CardObject>();
		if (cardList.ContainsKey(card.cardIndex))
        {
			// Unowned cards open with a count of 0; the current powder is passed either way.
			SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardDecompose.Activation(card.cardIndex, cardList[card.cardIndex].cardCount, Powder);
		}
		else
		{
			SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardDecompose.Activation(card.cardIndex, 0, Powder);
		}
	}

	void SetPowder(int powder)
	{
		Powder = powder;
	}

	public void ModifyCardList(string cardIndex, int count)
	{
		// A positive count adds to an owned entry or creates one. Zero or a negative count
		// subtracts and drops the entry at or below 0: 4 owned with count -2 leaves 2, and -5
		// removes it. A non-positive count for an unowned index changes nothing.
		if (count > 0)
		{
			if (cardList.ContainsKey(cardIndex))
			{
				cardList[cardIndex].cardCount += count;
			}
			else
			{
				cardList.Add(cardIndex, new InnerCardInfo() { cardIndex = cardIndex, cardCount = count });
			}
		}
		else 
		{
            if (cardList.ContainsKey(cardIndex))
            {
                cardList[cardIndex].cardCount += count;
                if (cardList[cardIndex].cardCount <= 0)
                {
                    cardList.Remove(cardIndex);
                }
            }
		}

		// re-set cardCount
		SetFilteredList(curJob);
		SetPage(curPage);

		DecomposeAllPowder();
	}

	/// <summary>
	/// Sums the powder a decompose-all would give. Grade 5 cards keep 2 copies and all others keep
	/// 3. Each surplus copy earns decomposeCost, looked up by the card's own key if cardMakingCost
	/// has it and by its grade as a string otherwise. A grade 3 card held 5 times at a cost of 20
	/// gives (5 - 3) * 20 = 40.
	/// </summary>
	private void DecomposeAllPowder()
	{
		int powder = 0;

		int keepCount = 0;
		foreach (KeyValuePair<string, InnerCardInfo> card in cardList)
		{
			if (Singleton<TableManager>.Instance.cardTable.ContainsKey(card.Key))
			{
				CardTable.CardTuple temp = Singleton<TableManager>.Instance.cardTable[card.Key];

				if (temp.grade == 5)
				{
					keepCount = 2;
				}
				else
				{
					keepCount = 3;
				}

				if (card.Value.cardCount > keepCount)
				{
					int cardCount = card.Value.cardCount - keepCount;

					string index = null;
					if (Singleton<TableManager>.Instance.cardMakingCost.ContainsKey(card.Key))
					{
						index = card.Key;
					}
					else
					{
						index = temp.grade.ToString();
					}
					int t = Singleton<TableManager>.Instance.cardMakingCost[index].decomposeCost * cardCount;
					powder += t;
				}
			}
		}

		// The custom format has three sections: a positive total prints the green rich-text tag, a
		// plus sign and the number (40 becomes <color=#00ff00>+40), and zero prints 0. The button
		// is enabled only for a positive total.
		textDecomposePowder.text = string.Format("{0:'<color=#00ff00>+'0;0;0}", powder);

		if (powder > 0)
		{
			buttonDecomposeAll.interactable = true;
		}
		else
		{
			buttonDecomposeAll.interactable = false;
		}
	}
}
