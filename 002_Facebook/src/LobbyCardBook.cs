/*
 * Runs the deck-editing screen: it lists the player's owned cards in the inventory eight to a
 * page, lets cards be dragged into a deck of up to 40, and saves the deck through the lobby
 * server. Activation(heroJob, deckSeq, name) clears all state and asks for the owned-card list.
 * Its reply fills cardInfo and cardIndexList, builds the filtered page, and only then asks for the
 * deck's cards, because that second reply reads cardInfo. cardDeckInfo holds the deck being edited
 * and orgDeck the deck as loaded, and comparing the two decides whether back or confirm must
 * prompt. filteredUnitList and nPage decide which eight cards cardList holds, and ChangeCardStatus
 * relies on that pairing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ProtoHeaderPackage;
using ProtoBufLobby_CardBook;
using FreeNet;

public class LobbyCardBook : MonoBehaviour
{
#region Var
	/// <summary>
	/// uiCardBookObject is set to this component's own game object in Initialize.
	/// </summary>
	GameObject uiCardBookObject, cardInventoryContentsRoot;
	public GameObject uiCardName;
	public GameObject uiCardCountIndicator;
	DropZone dropzoneDeck;

	private LobbyCardFilter.FilterInfo filter = new LobbyCardFilter.FilterInfo();
	private ButtonColorChanger filterTextColor;
	private bool applyFilter;

	/// <summary>
	/// Count badges made for the current page; SetPage destroys them all before building the next
	/// page.
	/// </summary>
	private List<GameObject> cardCountObjects = new List<GameObject>();
	/// <summary>
	/// Badges from loadNewObject made for the current page; they are cleared together with the
	/// count badges.
	/// </summary>
	private List<GameObject> newObjects = new List<GameObject>();
	/// <summary>
	/// Inventory card components for the visible page only. Entry j matches
	/// filteredUnitList[listCountPerPage * nPage + j], and ChangeCardStatus indexes by that rule.
	/// </summary>
	private List<CardDraggable> cardList = new List<CardDraggable>();
	/// <summary>
	/// Owned card indices in server order, keeping only those found in the card table; this is the
	/// input to every filtering pass.
	/// </summary>
	private List<string> cardIndexList = new List<string>();
	private List<string> filteredUnitList = new List<string>();
	
	/// <summary>
	/// Per owned card: count is the owned copies, and cardState Selected_Card means no further copy
	/// may go into the deck.
	/// </summary>
	private Dictionary<string, CardInfo> cardInfo = new Dictionary<string, CardInfo>();
	/// <summary>
	/// The deck being edited: one entry per distinct card with its deck-side object and copy count.
	/// SetSelectedCardCount rebuilds it in cost order.
	/// </summary>
	public Dictionary<string, InnerClassCardGameObjectInfo> cardDeckInfo = new Dictionary<string, InnerClassCardGameObjectInfo>();
	
	/// <summary>
	/// Copy counts of the deck as the server last sent it; CompareDeck checks edits against it to
	/// find unsaved changes.
	/// </summary>
	private Dictionary<string, int> orgDeck = new Dictionary<string, int>();

	private Button buttonBack, buttonConfirm;
	private Button buttonPrePage, buttonNextPage;
	private TextBinder textPageInfo, textSelectedCardCount, textDeckName;

	public GameObject loadedCardCountObject, loadNewObject;
    public CanvasGroup deckCanvasGroup, cardInventoryCanvasGroup;
	public ScrollRect scrollRect;
	public GameObject cardInventoryContentObject;

	/// <summary>
	/// nPage is zero-based, and nTotalPage is the index of the last page, not a page count: 17
	/// cards at 8 per page give (17 - 1) / 8 = 2, so pages 0 to 2.
	/// </summary>
	private int nPage, nTotalPage;
	private int listCountPerPage;

	public List<TabInfo> tabInfo = new List<TabInfo>();
	/// <summary>
	/// Index into tabInfo. Tab 0 filters by heroJob and every other tab filters by job 0.
	/// </summary>
	int curTab;
	enInt32 heroJob, deckSeq;
	/// <summary>
	/// Job last passed to UnitFilter, reused when the filter is switched on or off so that the
	/// active tab is kept.
	/// </summary>
	int curJob;

	/// <summary>
	/// One deck entry: the card index, the card object shown in the deck drop zone, and how many
	/// copies the deck holds.
	/// </summary>
	public class InnerClassCardGameObjectInfo
	{
		public string cardIndex;
		public CardDraggable cardElement;
		public int count;
	}

	/// <summary>
	/// seq is the tab's child index under Object_Top_Tab, which is also its position in tabInfo.
	/// </summary>
	public class TabInfo
	{
		public int seq;
		public GameObject tabObject;
		public Image imageTabBox;
		public TextBinder textTabName;
		public ButtonColorChanger[] colorChanger;

		/// <summary>
		/// Highlights the tab by selecting every color changer found under it; DeActivation undoes
		/// this.
		/// </summary>
		public void Activation()
		{
			for( int i=0; i<colorChanger.Length; ++i )
			{
				colorChanger[i].Select();
			}
		}

		public void DeActivation()
		{
			for( int i=0; i<colorChanger.Length; ++i )
			{
				colorChanger[i].Unselect();
			}
		}
	}
#endregion

#region Bind
	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}
#endregion

#region Initialize
	/// <summary>
	/// Must run before any Activation call. It wires the buttons, finds the texts, loads the
	/// prefabs, builds one TabInfo per child of Object_Top_Tab, and finds the inventory content and
	/// the deck drop zone under the lobby canvas. It shows the object while these lookups run and
	/// hides it at the end.
	/// </summary>
	public void Initialize()
	{
		var lobbyCanvas = Singleton<LobbyCanvasManager>.Instance.Canvas;

		uiCardBookObject = gameObject;
		ExObject.SetActive(uiCardBookObject, true);
		buttonBack = ExObject.GetComponentInChild<Button>( uiCardBookObject, "Button_Back" );
		buttonBack.onClick.AddListener( () => SingletonMonoBehaviour<Scenes>.Instance.OnBackButton());
		buttonConfirm = ExObject.GetComponentInChild<Button>( uiCardBookObject, "Button_Confirm" );
		buttonConfirm.onClick.AddListener( () => OnButtonConfirm());
        buttonPrePage = ExObject.GetComponentInChild<Button>(uiCardBookObject, "Button_Pre");
		buttonPrePage.onClick.AddListener(() => OnButtonPrePage());
		buttonNextPage = ExObject.GetComponentInChild<Button>(uiCardBookObject, "Button_Next");
		buttonNextPage.onClick.AddListener(() => OnButtonNextPage());
		Button buttonReset = ExObject.GetComponentInChild<Button>(gameObject, "Button_Reset");
		buttonReset.onClick.AddListener(() => OnButtonReset());
		Button buttonFilter = ExObject.GetComponentInChild<Button>( gameObject, "Button_Filter" );
		buttonFilter.onClick.AddListener( () => OnButtonFilter());
		filterTextColor = buttonFilter.gameObject.GetComponentInChildren<ButtonColorChanger>();
		filterTextColor.Init();
		Button buttonDeckInfo = ExObject.GetComponentInChild<Button>( gameObject, "Button_Deck_Info" );
		buttonDeckInfo.onClick.AddListener( () => OnButtonDeckInfo());

		textPageInfo = TextBinder.FindObjectByName(uiCardBookObject, "Text_Page_Info");
		textSelectedCardCount = TextBinder.FindObjectByName(uiCardBookObject, "Text_Selected_Card_Count");
		textDeckName = TextBinder.FindObjectByName(uiCardBookObject, "Job_name");
		textDeckName.text = string.Empty;

		uiCardName = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Card_Name.prefab");
        uiCardCountIndicator = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Object_Card_Count_Indicator.prefab");

		var contentTabRoot = ExObject.FindChild(uiCardBookObject, "Object_Top_Tab");
		for( int i=0; i<contentTabRoot.transform.childCount; ++i )
		{
			TabInfo tabItemInfo = new TabInfo();
			tabItemInfo.seq = i;
			tabItemInfo.tabObject = contentTabRoot.transform.GetChild(i).gameObject;
			tabItemInfo.imageTabBox = tabItemInfo.tabObject.GetComponent<Image>();
			tabItemInfo.textTabName = TextBinder.FindObjectInChildren( tabItemInfo.tabObject );
			tabItemInfo.colorChanger = tabItemInfo.tabObject.GetComponentsInChildren<ButtonColorChanger>();
			for( int j=0; j<tabItemInfo.colorChanger.Length; ++j )
			{
				tabItemInfo.colorChanger[j].Init();
			}
			UGUIClick tabClick = UGUIClick.Get( tabItemInfo.tabObject );
			tabClick.onUp += OnButtonTab;
			// The TabInfo is stored on the click helper so that OnButtonTab can recover which tab
			// was pressed from the clicked object alone.
			tabClick.hashParam.Add( "TabInfo", tabItemInfo );
			tabInfo.Add( tabItemInfo );
		}
		
		GameObject invenContentsRoot = ExObject.FindChild(lobbyCanvas, "UI_Card_Inventory");
		cardInventoryContentObject = ExObject.FindChild(invenContentsRoot, "Content");
		loadedCardCountObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Card_Count.prefab");
		loadNewObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Object_New.prefab");

		// Page size used by SetPage, ChangeCardStatus and UnitFilter; all three must agree on it
		// for cardList to line up with filteredUnitList.
		listCountPerPage = 8;

		GameObject uiDeck = ExObject.FindChild(lobbyCanvas, "UI_Deck");
        GameObject scrollObject = ExObject.FindChild(uiDeck, "Scroll View");
        GameObject contentDeckObject = ExObject.FindChild(uiDeck, "Content");
        dropzoneDeck = uiDeck.GetComponent<DropZone>();

        deckCanvasGroup = contentDeckObject.GetComponent<CanvasGroup>();
        scrollRect = scrollObject.GetComponent<ScrollRect>();

        // Keeps the deck name label in step with renames made on the deck skin screen.
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.delegateChangeDeckName += ChangeDeckName;
		
		ExObject.SetActive(uiCardBookObject, false);

		nPage = 0;
		nTotalPage = 0;
	}

	public void DeInitialize()
	{
    }
#endregion

#region Activation
	/// <summary>
	/// Every call adds on_message to the server callback once more, and DeActivation removes one
	/// copy. Calls must be paired, or each packet is handled more than once.
	/// </summary>
	public void Activation()
	{
		GoogleAnalyticsHelper.LogScreen( "CardBook" );
		StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eDeckModify;
		ExObject.SetActive(uiCardBookObject, true);
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

		// Registers _OnButtonBack as the back handler; the paths that close the screen remove it
		// again through RemoveTopBackAction.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction( _OnButtonBack );
	}

	/// <summary>
	/// Full reset for editing one deck. It clears the filter, the owned-card data, the inventory
	/// card objects, the deck objects, the paging and the tabs, then asks the server for owned
	/// cards. The screen shows nothing until that reply arrives.
	/// </summary>
	public void Activation(int heroJob, int deskSeq, string deckName)
	{
		Activation();

		applyFilter = false;
		filterTextColor.Unselect();
		filter = new LobbyCardFilter.FilterInfo();
		
		cardIndexList.Clear();
		cardInfo.Clear();

		for( int i=0; i<cardList.Count; ++i )
		{
			Destroy( cardList[i].gameObject );
		}
		cardList.Clear();

		foreach( KeyValuePair<string, InnerClassCardGameObjectInfo> item in cardDeckInfo )
		{
			Destroy( item.Value.cardElement.gameObject );
		}
		cardDeckInfo.Clear();

		nPage = 0;
		nTotalPage = 0;

		curTab = 0;
		for( int i=0; i<tabInfo.Count; ++i )
		{
			tabInfo[i].DeActivation();
		}
		// Needs at least one tab, and the labels below need at least two.
		tabInfo[curTab].Activation();

		this.heroJob = heroJob;
		this.deckSeq = deskSeq;

		// Placeholder total until the deck-card reply runs SetSelectedCardCount.
		textSelectedCardCount.text = "0/40";
		
		RequestCardList();

		// The hero tab label key is zero-padded to four digits, so heroJob 3 looks up "job_0003".
		tabInfo[0].textTabName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("job_{0:0000}", heroJob));
		tabInfo[1].textTabName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0000");

		textDeckName.text = deckName;

        // The guide mask appears while the saved "CardBookInfo" value is 0 or missing; nothing in
        // this class changes that value.
        if (ExPlayerPrefs.GetInt("CardBookInfo", 0) == 0)
        {
            LobbyMaskArea.Show(LobbyMaskArea.MaskType.eCardBook);
        }
	}
#endregion

	public void DeActivation()
	{
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
		ExObject.SetActive(uiCardBookObject, false);
	}

    #region Network message
    /// <summary>
    /// Handles the three card-book replies: the owned-card list, the deck-save result and the
    /// deck-card list. Packets that fail to parse are ignored.
    /// </summary>
    void on_protobuf_message(ProtoHeader protoHeader)
	{
		bool _isProtocolParseOK;
		var protoServer = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_CardBook.ProtoLobby_CardBook>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Card_Book, out _isProtocolParseOK);
		if (_isProtocolParseOK)
		{
			switch ((ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex)protoServer.packet_index)
			{
			case ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eUser_Card_List:
				{
					for( int i=0; i<protoServer.proto_user_card_list_res.card_list.Count; ++i )
					{
						// Cards missing from the card table are skipped, so later card table
						// lookups by these indices cannot miss. A card index repeated in one reply
						// would throw from Dictionary.Add.
						if( Singleton<TableManager>.Instance.cardTable.ContainsKey(protoServer.proto_user_card_list_res.card_list[i].card_index) )
						{
							cardIndexList.Add( protoServer.proto_user_card_list_res.card_list[i].card_index );
							cardInfo.Add( protoServer.proto_user_card_list_res.card_list[i].card_index,
                                new CardInfo()
                                {
                                    cardIndex = protoServer.proto_user_card_list_res.card_list[i].card_index,
                                    cardState = CardInfo.eCardState.Available_Card,
                                    belongTo = CardInfo.BelongTo.CardInventory,
                                    count = protoServer.proto_user_card_list_res.card_list[i].card_count,
                                    state = protoServer.proto_user_card_list_res.card_list[i].state
                                } );
						}
					}

					// Filters by heroJob to match tab 0, which Activation has just selected.
					UnitFilter( heroJob );
					nPage = 0;
					SetPage( nPage );

					// The deck request is sent only now, because the deck reply looks up each deck
					// card in cardInfo.
					RequestUserCardListInDeck( heroJob, deckSeq );
					break;
				}
			case ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eMod_User_Deck:
				{
					// A result of 1 closes this screen and reopens the deck skin screen. Any other
					// result shows an error popup with the code appended, for example
					// "message(3)".
					if( protoServer.proto_mod_user_deck_res.result.result == 1 )
					{
						DeActivation();
						SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
						SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.Activation( true, false );
					}
					else
					{
						PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), protoServer.proto_mod_user_deck_res.result.result));
					}
					break;
				}
			case ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eDeck_Card_List:
				{
					// Replaces the saved snapshot with the server's deck so that CompareDeck
					// starts from no changes.
					orgDeck.Clear();

					for( int i=0; i<protoServer.proto_deck_card_list_res.card_list.Count; ++i )
					{
						string cardIndex = protoServer.proto_deck_card_list_res.card_list[i].card_index;
						int cardCount = protoServer.proto_deck_card_list_res.card_list[i].card_count;
						orgDeck.Add( cardIndex, cardCount );
						
						// Each deck card must also be in cardInfo, or the lookup on the next line
						// throws; the deck object's count is set to the owned copies.
						CardDraggable cardObject = AddCardAtDeck( cardIndex );
						cardObject.cardInfo.count = cardInfo[cardIndex].count;
						cardDeckInfo.Add( cardIndex, new InnerClassCardGameObjectInfo(){ cardIndex = cardIndex, cardElement = cardObject, count = cardCount } );

						// Copy cap: Legend_1 cards stop at eJobCardMaxCount.Legend copies and all
						// other grades at eJobCardMaxCount.Unique. Reaching the cap marks the
						// inventory card Selected_Card so that it greys out.
						if( Singleton<TableManager>.Instance.cardTable[cardIndex].grade == (int)eGrade.Legend_1 )
						{
							if( cardDeckInfo[cardIndex].count >= (int)CardInfo.eJobCardMaxCount.Legend )
							{
								cardInfo[cardIndex].cardState = CardInfo.eCardState.Selected_Card;
							}
						}
						else
						{
							if( cardDeckInfo[cardIndex].count >= (int)CardInfo.eJobCardMaxCount.Unique )
							{
								cardInfo[cardIndex].cardState = CardInfo.eCardState.Selected_Card;
							}
						}

						// A card is also capped once the deck holds every owned copy. Owning 1
						// copy with 1 in the deck marks it selected even if the grade cap is
						// higher.
						if( cardInfo[cardIndex].cardState != CardInfo.eCardState.Selected_Card && cardInfo[cardIndex].count <= cardDeckInfo[cardIndex].count )
						{
							cardInfo[cardIndex].cardState = CardInfo.eCardState.Selected_Card;
						}
					}

					// Sorts the new deck objects and shows the total, then restyles the visible
					// inventory page to match.
					SetSelectedCardCount();
					ChangeCardStatus();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Raw lobby packets are passed through the header parser, which calls on_protobuf_message.
	/// </summary>
	void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
	{
		ProtocolUtility.HeaderProcess( msg, on_protobuf_message );
	}
	#endregion

	void RequestCardList()
	{
		var proto_data = new ProtoBufLobby_CardBook.ProtoLobby_CardBook();
		proto_data.packet_index = (int)ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eUser_Card_List;
		proto_data.proto_user_card_list_req = new ProtoLobby_CardBook.ProtoUserCardList_Req ();
		// Always asks for page 1 of the owned-card list.
		proto_data.proto_user_card_list_req.page = 1;

		var cpacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Book, proto_data);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, cpacket);
	}

	void RequestUserCardListInDeck( int heroJob, int deckSeq )
	{
		var proto_data = new ProtoBufLobby_CardBook.ProtoLobby_CardBook();
		proto_data.packet_index = (int)ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eDeck_Card_List;
		proto_data.proto_deck_card_list_req = new ProtoLobby_CardBook.ProtoDeckCardList_Req ();
		proto_data.proto_deck_card_list_req.hero_job = heroJob;
		proto_data.proto_deck_card_list_req.deck_seq = deckSeq;
		proto_data.proto_deck_card_list_req.deck_index = 0;

		var cpacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Book, proto_data);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, cpacket);
	}

	/// <summary>
	/// Reorders the deck by cost, then by card index string, and moves each object to its sorted
	/// sibling position so that the deck view matches. For example, costs 3 "A", 1 "C" and 3 "B"
	/// become C, A, B. It rebuilds cardDeckInfo in that order and shows the summed copies as
	/// "n/40".
	/// </summary>
	public void SetSelectedCardCount()
	{
		// 코스트 순서로
		List<KeyValuePair<string, InnerClassCardGameObjectInfo>> list = new List<KeyValuePair<string,InnerClassCardGameObjectInfo>>(cardDeckInfo);
		list.Sort((obj1, obj2) => {
			CardTable.CardTuple card1 = Singleton<TableManager>.Instance.cardTable[obj1.Value.cardIndex];
			CardTable.CardTuple card2 = Singleton<TableManager>.Instance.cardTable[obj2.Value.cardIndex];

			if( card1.cost == card2.cost )
			{
				return card1.cardIndex.CompareTo(card2.cardIndex);
			}
			else
			{
				return card1.cost.CompareTo(card2.cost);		
			}
		});

		cardDeckInfo.Clear();
		int cardCount = 0;

		for( int i=0; i<list.Count; ++i )
		{
			var t = list[i];
			InnerClassCardGameObjectInfo card = t.Value;
			card.cardElement.transform.SetSiblingIndex( i );
			card.cardElement.ShowName(true);
			card.cardElement.SetCount(card.count);
		
			cardCount += card.count;

			cardDeckInfo.Add( list[i].Key, list[i].Value );
		}

		textSelectedCardCount.text = string.Format("{0}/40", cardCount);
	}

	/// <summary>
	/// The card index must already be in cardInfo, or the indexer throws.
	/// </summary>
	public void SetCardState(string cardIndex, CardInfo.eCardState cardState)
	{
		cardInfo[cardIndex].cardState = cardState;
		ChangeCardStatus();
	}

	/// <summary>
	/// Removes the whole entry whatever its count. It does not touch cardInfo states or the total
	/// text, so the caller must refresh them.
	/// </summary>
	public void DeleteCardAtDeck( string cardIndex )
	{
		InnerClassCardGameObjectInfo info = cardDeckInfo[cardIndex];
		
		Destroy( info.cardElement.gameObject );
		cardDeckInfo.Remove( cardIndex );
	}

	/// <summary>
	/// Builds a deck-side card object from the card's shape prefab and parents it under the deck
	/// drop zone's content. It gives the object a CardDraggable marked as belonging to the deck
	/// with count 1. The caller owns the returned object and must record it in cardDeckInfo.
	/// </summary>
	public CardDraggable AddCardAtDeck( string cardIndex )
	{
		CardTable.CardTuple cardElement = Singleton<TableManager>.Instance.cardTable[cardIndex];
		var cardObj = Instantiate(StaticVariable.GetCardShape(cardElement));
		ExObject.SetActive(cardObj, true);

		CardDraggable cardDraggable = cardObj.AddComponent<CardDraggable>();
		cardDraggable.Prepare();
		cardDraggable.canvasGroup.blocksRaycasts = true;
		cardDraggable.SetContent( cardElement, new CardInfo(){ cardState = CardInfo.eCardState.Selected_Card, belongTo = CardInfo.BelongTo.Deck, cardIndex = cardIndex, count = 1 }, 1 );
		cardDraggable.scrollRect = SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.scrollRect;
		cardObj.transform.SetParent(dropzoneDeck.contentObject.transform, false);
		cardDraggable.DescriptionActivation( false );
        cardDraggable.ShowName(true);
		cardDraggable.pickup = false;

		return cardDraggable;
	}

	/// <summary>
	/// Handles a card dropped on a zone. A deck card dropped on the inventory takes one copy out of
	/// the deck. An inventory card dropped on the deck adds one copy, unless the deck already holds
	/// 40 cards or the card is already capped.
	/// </summary>
	public void DropCard(DropZone.eDropZone zone, CardDraggable card)
	{
		switch (zone)
		{
		case DropZone.eDropZone.ZoneCardInventory:
			{
				// Drops made while the card was scrolling its list are ignored.
				if( card.isScrolling )
				{
					return;
				}

				if (card.cardInfo.belongTo == CardInfo.BelongTo.Deck)
				{
					card.transform.localScale = Vector3.one;

					var cardIndex = card.cardInfo.cardIndex;
					// With 2 copies in the deck, the first drop leaves 1 and keeps the object; the
					// second reaches 0 and destroys the entry.
					cardDeckInfo[card.cardInfo.cardIndex].count--;

					if (cardDeckInfo[card.cardInfo.cardIndex].count <= 0)
					{
						Destroy( cardDeckInfo[cardIndex].cardElement.gameObject );
						cardDeckInfo.Remove( cardIndex );
					}
					else
					{
						cardDeckInfo[card.cardInfo.cardIndex].cardElement.DescriptionActivation( false );
					}

					// Taking out a copy always drops the card below its cap, so the inventory card
					// becomes available again.
					cardInfo[cardIndex].cardState = CardInfo.eCardState.Available_Card;
					ChangeCardStatus();
					SetSelectedCardCount();
				}
				break;
			}
		case DropZone.eDropZone.ZoneDeck:
			{
				card.transform.localScale = Vector3.one;

				if( card.cardInfo.belongTo == CardInfo.BelongTo.Deck )
				{
					card.DescriptionActivation( false );
					card.ShowName(true);
				}
				else
				{
					card.DescriptionActivation( true );
				}

				// Only an available inventory card adds a copy; a selected card dropped here is
				// only rescaled and restyled.
				if( card.cardInfo.belongTo == CardInfo.BelongTo.CardInventory && card.cardInfo.cardState == CardInfo.eCardState.Available_Card )
				{
					// 40 is the deck size limit, also used in OnButtonConfirm and in the "n/40"
					// text.
					if (DeckCount() >= 40)
					{
                        PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10001"), true);
					}
					else
					{
						card.transform.localScale = Vector3.one;

						if( cardDeckInfo.ContainsKey( card.cardInfo.cardIndex ) )
						{
							cardDeckInfo[card.cardInfo.cardIndex].count++;
						}
						else
						{
							CardDraggable cardObject = AddCardAtDeck( card.cardInfo.cardIndex );
							// The new deck object's count is set to the owned copies, while the
							// entry's deck count starts at 1.
							cardObject.cardInfo.count = card.cardInfo.count;
							cardDeckInfo.Add( card.cardInfo.cardIndex, new InnerClassCardGameObjectInfo(){ cardIndex = card.cardInfo.cardIndex, cardElement = cardObject, count = 1 } );
						}

						// The same cap rules as the deck-card reply, applied to the dragged card's
						// own cardInfo after each added copy.
						if( Singleton<TableManager>.Instance.cardTable[card.cardInfo.cardIndex].grade == (int)eGrade.Legend_1 )
						{
							if( cardDeckInfo[card.cardInfo.cardIndex].count >= (int)CardInfo.eJobCardMaxCount.Legend )
							{
								card.cardInfo.cardState = CardInfo.eCardState.Selected_Card;
							}
						}
						else
						{
							if( cardDeckInfo[card.cardInfo.cardIndex].count >= (int)CardInfo.eJobCardMaxCount.Unique )
							{
								card.cardInfo.cardState = CardInfo.eCardState.Selected_Card;
							}
						}

						if( card.cardInfo.cardState != CardInfo.eCardState.Selected_Card && cardInfo[card.cardInfo.cardIndex].count <= cardDeckInfo[card.cardInfo.cardIndex].count )
						{
							card.cardInfo.cardState = CardInfo.eCardState.Selected_Card;
						}
						
						ChangeCardStatus();
						SetSelectedCardCount();
					}
				}
			}
			break;
		}
	}

	/// <summary>
	/// Builds the inventory page. A negative page keeps the current one, and a page past the end is
	/// clamped to the last: with nTotalPage 2, page 5 shows page 2.
	/// </summary>
	public void SetPage( int page )
	{
		if ( page < 0 )
			page = nPage;

		if (page >= 0)
		{
			if (page >= nTotalPage)
			{
				nPage = nTotalPage;
			}
			else nPage = page;
		}
		
		foreach( GameObject cardCount in cardCountObjects )
		{
			Destroy(cardCount);
		}
		cardCountObjects.Clear();
		foreach( GameObject cardNew in newObjects )
		{
			Destroy(cardNew);
		}
		newObjects.Clear();

		// Card objects go back to the pool, and their CardDraggable is removed at once. If the
		// pool hands back the same object later in this loop, it gets a fresh component, whereas a
		// deferred Destroy would leave two components until the frame ends.
		for( int i=0; i<cardList.Count; ++i )
		{
			CardDraggable cc = cardList[i].gameObject.GetComponent<CardDraggable>();
			Singleton<LobbyObjectManager>.Instance.Push( cardList[i].gameObject );
			DestroyImmediate(cc);
		}
		cardList.Clear();

		// Takes the slice for nPage. Page 1 shows filtered items 8 to 15, or fewer at the end of
		// the list.
		for(int i = listCountPerPage * nPage, j = 0; j < listCountPerPage && i + j < filteredUnitList.Count; j ++)
		{
			var cardTuple = Singleton<TableManager>.Instance.cardTable[filteredUnitList[i + j]];
			GameObject cardObj = Singleton<LobbyObjectManager>.Instance.PopCard(cardTuple);
			
			ExObject.SetActive(cardObj, true);

			CardDraggable cardDraggable = cardObj.AddComponent<CardDraggable>();
			cardList.Add( cardDraggable );
			cardDraggable.Prepare();
			cardDraggable.ShowName(false);
            cardObj.transform.SetParent(cardInventoryContentObject.transform, false);
			cardDraggable.SetContent( cardTuple, cardInfo[filteredUnitList[i + j]], cardInfo.Count );

			// Only cards owned more than once get a count badge, shown as "X3" for three copies.
			if (cardInfo[filteredUnitList[i + j]].count > 1)
			{
				GameObject objCardCount = Instantiate(loadedCardCountObject, cardDraggable.transform, false);
				objCardCount.transform.SetParent(cardDraggable.DescriptionObject().transform, true);
                TextBinder textCount = TextBinder.FindObjectByName(objCardCount, "Text_Count");
				textCount.text = string.Format("X{0}", cardInfo[filteredUnitList[i + j]].count);
				cardCountObjects.Add(objCardCount);
			}

			// Cards whose state is 1 get the loadNewObject badge.
			if (cardInfo[filteredUnitList[i + j]].state == 1)
			{
				GameObject NewObj = Instantiate(loadNewObject, cardDraggable.DescriptionObject().transform, false);
				newObjects.Add(NewObj);
			}
		}
		
		ChangeCardStatus();

		// Shown one-based on three lines; nPage 0 with nTotalPage 2 shows "1", "/", "3".
		textPageInfo.text = string.Format( "{0}\n/\n{1}", nPage + 1, nTotalPage + 1 );
	}

	/// <summary>
	/// Walks the same slice as SetPage, so it is only valid after SetPage has run for the current
	/// nPage and filteredUnitList. Available cards get full alpha and an enabled drag component.
	/// Selected cards get 0.4 alpha and a disabled one, and each card is given its copy count in
	/// the deck or 0.
	/// </summary>
	public void ChangeCardStatus()
	{
		for( int i=listCountPerPage * nPage, j=0; j<listCountPerPage && i + j < filteredUnitList.Count; ++j )
		{
			switch( cardInfo[filteredUnitList[i + j]].cardState )
			{
			case CardInfo.eCardState.Available_Card:
				cardList[j].canvasGroup.alpha = 1f;
				cardList[j].enabled = true;
				break;
			case CardInfo.eCardState.Selected_Card:
				cardList[j].canvasGroup.alpha = 0.4f;
				cardList[j].enabled = false;
				break;
			}

			if( cardDeckInfo.ContainsKey( cardList[j].cardIndex ) )
			{
				cardList[j].SetUseCount( cardDeckInfo[cardList[j].cardIndex].count );
			}
			else
			{
				cardList[j].SetUseCount(0);
			}
		}
	}

	/// <summary>
	/// Reports true only when both decks have the same number of distinct cards and every edited
	/// card appears in the snapshot with the same count. {A:2} against {A:1} gives false, and {A:1,
	/// B:1} against {B:1, A:1} gives true.
	/// </summary>
	bool CompareDeck()
	{
		if( cardDeckInfo.Count == orgDeck.Count )
		{
			foreach( var t in cardDeckInfo )
			{
				if( orgDeck.ContainsKey( t.Key ) == false )
				{
					return false;
				}
				else
				{
					if( orgDeck[t.Key] != t.Value.count )
					{
						return false;
					}
				}
			}

			return true;
		}

		return false;
	}

	/// <summary>
	/// Total copies in the edited deck, the figure checked against the 40 limit.
	/// </summary>
	int DeckCount()
	{
		int totalCardCount = 0;
		foreach( var t in cardDeckInfo )
		{
			totalCardCount += t.Value.count;
		}

		return totalCardCount;
	}

	/// <summary>
	/// Hides this screen and reopens the deck skin screen with both flags false; the callers handle
	/// the back action.
	/// </summary>
	void CloseCardBook()
	{
		DeActivation();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.Activation( false, false );
	}

	/// <summary>
	/// With unsaved changes it asks first and returns false, and the yes branch removes the back
	/// action itself before closing. With no changes it closes at once and returns true.
	/// </summary>
	bool _OnButtonBack()
	{
		if( CompareDeck() == false )
		{
			PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10002"), Popup.ButtonKind.eTwo_Button, (popup, b) =>
			{
				if( b )
                {
					SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
                    CloseCardBook();
                }
            });
			return false;
		}
		else
		{
			CloseCardBook();
			return true;
		}
	}

	/// <summary>
	/// An incomplete deck can still be saved after a warning. A full deck with no changes closes
	/// without any request, and otherwise the deck is sent. The server result comes back in the
	/// eMod_User_Deck reply.
	/// </summary>
	void OnButtonConfirm()
	{
		if( DeckCount() < 40 )
		{
			PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10003"), Popup.ButtonKind.eTwo_Button, (popup, b) => {
				if( b )
					RequestModifyDeck();
			});
		}
		else
		{
			PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10004"), Popup.ButtonKind.eTwo_Button, (popup, b) => {
				if( b )
				{
					if (CompareDeck())
					{
						DeActivation();
						SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
						SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.Activation( false, true );
					}
					else
					{
						RequestModifyDeck();
					}
				}
			});
		}
	}

	/// <summary>
	/// Sends every deck entry with its copy count along with the job and deck sequence; on success
	/// the reply handler closes the screen.
	/// </summary>
	void RequestModifyDeck()
	{
		var proto_data = new ProtoBufLobby_CardBook.ProtoLobby_CardBook();
		proto_data.packet_index = (int)ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eMod_User_Deck;
		proto_data.proto_mod_user_deck_req = new ProtoLobby_CardBook.ProtoModUserDeck_Req();
		foreach (KeyValuePair<string, InnerClassCardGameObjectInfo> item in cardDeckInfo)
		{
			ProtoBufLobby_CardBook.ProtoLobby_CardBook.ProtoModUserDeck_Req.InnerCardInfo card = new ProtoLobby_CardBook.ProtoModUserDeck_Req.InnerCardInfo();
			
			card.card_index = item.Value.cardIndex;
			card.card_count = item.Value.count;

			proto_data.proto_mod_user_deck_req.card_list.Add( card );
		}

		proto_data.proto_mod_user_deck_req.hero_job = heroJob;
		proto_data.proto_mod_user_deck_req.deck_seq = deckSeq;

		var cpacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Book, proto_data);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, cpacket);

		GoogleAnalyticsHelper.LogEvent( "PlayEvent", "DeckChange", "Job", heroJob );
	}
#region Event Handler
	// 이전페이지로 가는버튼
	void OnButtonPrePage()
	{
		if( nPage > 0 )
        {
			SetPage(nPage - 1);
		}
    }

	// 다음페이지로 가는버튼
	void OnButtonNextPage()
	{
		// nTotalPage is the last page's index, so Next stays usable until the last page is shown.
		if (nPage < nTotalPage)
		{
			SetPage(nPage + 1);
		}
    }

	/// <summary>
	/// Empties the deck and makes every owned card available again. orgDeck is kept, so a reset of
	/// a non-empty deck counts as an unsaved change.
	/// </summary>
	void OnButtonReset()
	{
		foreach (KeyValuePair<string, CardInfo> item in cardInfo)
		{
			item.Value.cardState = CardInfo.eCardState.Available_Card;
		}

		foreach (KeyValuePair<string, InnerClassCardGameObjectInfo> item in cardDeckInfo)
		{
			Destroy( item.Value.cardElement.gameObject );
		}
		cardDeckInfo.Clear();

		ChangeCardStatus();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.SetSelectedCardCount();
	}

	/// <summary>
	/// Toggles the filter. When it is on, turning it off refilters the current job and keeps the
	/// stored filter settings; when it is off, it opens the filter popup, whose result arrives in
	/// FilterResult.
	/// </summary>
	void OnButtonFilter()
	{
		if( applyFilter )
		{
			filterTextColor.Unselect();
			applyFilter = false;

			UnitFilter( curJob );
			// Stays on the current page, which SetPage clamps if the list has become shorter.
			SetPage( nPage );
		}
		else
		{
			LobbyCardFilter.Popup( filter, FilterResult );
		}
	}

	/// <summary>
	/// Callback from the filter popup: it stores the chosen settings, switches filtering on and
	/// refilters the current tab's job.
	/// </summary>
	void FilterResult( LobbyCardFilter.FilterInfo filter )
	{
		filterTextColor.Select();
		applyFilter = true;
		this.filter = filter;

		UnitFilter( curJob );
		SetPage( nPage );
	}

	void OnButtonDeckInfo()
	{
		// Expands the deck to one index per copy, so {A:2, B:1} becomes [A, A, B]; this local list
		// hides the field of the same name.
		List<string> cardIndexList = new List<string>();

		foreach( KeyValuePair<string, InnerClassCardGameObjectInfo> item in cardDeckInfo )
		{
			for( int i=0; i<item.Value.count; ++i )
			{
				cardIndexList.Add( item.Value.cardIndex );
			}	
		}

		LobbyDeckInfo.Popup( textDeckName.text, heroJob, deckSeq, cardIndexList );
	}

	/// <summary>
	/// Ignores a press on the active tab. Otherwise it moves the highlight, filters by heroJob for
	/// tab 0 or by job 0 for the others, and returns to the first page.
	/// </summary>
	void OnButtonTab( GameObject argObj, PointerEventData argEventData )
	{
		UGUIClick ugui = argObj.GetComponent<UGUIClick>();
		TabInfo tab = (TabInfo)ugui.hashParam["TabInfo"];

		if( curTab == tab.seq )
			return;

		for( int i=0; i<tabInfo.Count; ++i )
		{
			tabInfo[i].DeActivation();
		}
		tab.Activation();

		curTab = tab.seq;

		if( tab.seq == 0 )
		{
			// Hero
			UnitFilter( heroJob );
		}
		else
		{
			// Neutral
			UnitFilter( 0 );
		}

		nPage = 0;
  		SetPage( nPage );
	}
#endregion

	/// <summary>
	/// Filters the owned cards for the job and recomputes the last page index. For an empty result,
	/// (0 - 1) / 8 truncates to 0, so there is still one empty page.
	/// </summary>
	void UnitFilter( int job )
	{
		curJob = job;
		filteredUnitList = LobbyCardFilter.Filtering( cardIndexList, curJob, filter, applyFilter );
		nTotalPage = (filteredUnitList.Count-1) / listCountPerPage;
	}

	/// <summary>
	/// Only the name is used; the job and deck sequence are ignored.
	/// </summary>
	void ChangeDeckName( int job, int deckSeq, string deckName )
	{
		textDeckName.text = deckName;
	}
}
