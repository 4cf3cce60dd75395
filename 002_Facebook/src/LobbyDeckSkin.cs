/*
 * Drives the lobby screen where the player picks a hero job, one of that job's decks and a hero
 * skin, and where skins are applied or bought. Initialize binds the UI children into the
 * JobButtonInfo, HeroSkin and DeckInfo lists once. Activation subscribes to lobby server messages
 * and then either requests a fresh deck list or redraws from the cached protoDeckList. Replies
 * come in through on_message to on_protobuf_message, and Restore redraws the deck buttons, level
 * gauge and job buttons for CurJob from the cached response. Job and skin numbers are 1-based
 * while deck indices are 0-based, and the confirm buttons send a request only when the selection
 * differs from the StaticVariable values.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.UI;
using FreeNet;
using ProtoBufLobby_DeckSkin;
using ProtoDeckList_Res = ProtoBufLobby_DeckSkin.ProtoLobby_DeckSkin.ProtoDeckList_Res;
public class LobbyDeckSkin : MonoBehaviour {
	/// <summary>
	/// Select_Deck shows rootDeck and Select_Skin shows rootSkin; the CurSkin setter only moves the
	/// skin cursor while in Select_Skin.
	/// </summary>
	public enum eState {
		Select_Deck,
		Select_Skin
	}

	/// <summary>
	/// One entry per child of Job_List; seq is the child index, so the job number it stands for is
	/// seq + 1.
	/// </summary>
	public class JobButtonInfo
	{
		public int seq {get; set;}
		public GameObject buttonObject {get; set;}
		public UnityEngine.UI.Button buttonBox {get; set;}
		public UnityEngine.UI.Image imageBox {get; set;}
		public UnityEngine.UI.Image imageSymbol {get; set;}
		public UnityEngine.UI.Image imageSymbolBorder {get; set;}
		public ImageChanger imageChanger {get; set;}

		/// <summary>
		/// Reads the palettes through the LobbyManager singleton's lobbyDeckSkin, not through an
		/// owner reference, so the colors set on that instance are the ones used; index 0 is the
		/// selected look.
		/// </summary>
		public void Activation()
		{
			imageChanger.Select();
			this.imageSymbol.color = SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.symbolColor[0];
			this.imageSymbolBorder.color = SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.symbolBorderColor[0];
		}
		/// <summary>
		/// Index 1 of both palettes is the unselected look.
		/// </summary>
		public void DeActivation()
		{
			imageChanger.UnSelect();
			this.imageSymbol.color = SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.symbolColor[1];
			this.imageSymbolBorder.color = SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.symbolBorderColor[1];
		}
	}
	/// <summary>
	/// One entry per child of the skin Content object; the skin number is seq + 1, and priceObject
	/// is hidden once the skin is known to be owned.
	/// </summary>
	public class HeroSkin
	{
		public int seq {get; set;}
		public GameObject portraitObject {get; set;}
		public Image imagePortrait {get; set;}
		public ImageColors colors {get; set;}
		public GameObject priceObject {get; set;}
	}
	/// <summary>
	/// seq is the child index under Object_Deck_List and matches the server's deck_seq, which
	/// Restore uses to index decks.
	/// </summary>
	public class DeckInfo
	{
		public int seq {get; set;}
		public GameObject deckObject {get; set;}
		public Image ImageDeckBroken {get;set;}
		public TextBinder deckName {get; set;}
		public ButtonColorChanger[] colorChanger {get; set;}

		/// <summary>
		/// Selects every ButtonColorChanger found under the deck object, so all parts of the deck
		/// button switch together.
		/// </summary>
		public void Activation()
		{
			for(int i = 0; i < colorChanger.Length; i++)
			{
				colorChanger[i].Select();
			}
		}
		public void DeActivation()
		{
			for(int i = 0; i < colorChanger.Length; i++)
			{
				colorChanger[i].Unselect();
			}
		}
	}

	/// <summary>
	/// Two-entry palettes for the job symbols: [0] for the selected job, [1] for the others.
	/// </summary>
	public UnityEngine.Color[] symbolColor = new UnityEngine.Color[2];
	public UnityEngine.Color[] symbolBorderColor = new UnityEngine.Color[2];

	private TextBinder textSkinApply;

	TextBinder textJewelCount;
	eState state = eState.Select_Deck;

	GameObject rootDeck;
	GameObject rootSkin;
	GameObject heroDeckPivot;
	GameObject heroSkinPivot;

	/// <summary>
	/// Runs parallel to heroSkins, one flag per skin slot; OnButtonSkinChange resets it and
	/// eSkin_Info replies set slots 1 and 2.
	/// </summary>
	List<bool> ownSkin = new List<bool>();
	
	List<JobButtonInfo> heroJobs = new List<JobButtonInfo>();
	List<HeroSkin> heroSkins = new List<HeroSkin>();
	List<DeckInfo>	decks = new List<DeckInfo>();

	/// <summary>
	/// Initialize subscribes ChangeDeckName, so invoking this pushes a rename into both the deck
	/// label and the cached list.
	/// </summary>
	public DelegateChangeDeckName delegateChangeDeckName;

	int curJob = 0;
	/// <summary>
	/// The setter ignores 0, so assigning 0 keeps the previous job and leaves the ability panel
	/// unchanged.
	/// </summary>
	public int CurJob { 
		get{return curJob;}
		set 
		{
			if(value == 0)
				return;

			curJob = value;

			// The ability shown comes from the job's skin key 1 entry, whatever skin is currently
			// selected.
			string abilityName = StaticVariable.AbilityName(Singleton<TableManager>.Instance.heroSkinList[curJob][1].heroIndex);
			
			var info = Singleton<TableManager>.Instance.cardTable[abilityName];
			imageHeroAbilityIcon.sprite = ResourceLoader.Load<Sprite> (info.bundle, info.path, info.name, ResourceLoader.eResourceLocation.External);
			textHeroAbilityname.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardName, abilityName);
			textHeroAbilityDescription.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardDescription, abilityName);
		} 
	}
	
	int curSkin = 0;
	/// <summary>
	/// Ignores 0 like CurJob. In Select_Skin, setting 2 parents the cursor to heroSkins[1], tints
	/// every portrait "deactive", then tints heroSkins[1] "active".
	/// </summary>
	public int CurSkin { 
		get{return curSkin;}
		set 
		{
			if(value == 0)
				return;
			
			curSkin = value;
			if(state == eState.Select_Skin)
			{
				// Passing false keeps the cursor's local layout, so it lines up with whichever
				// portrait it is moved under.
				skinCursor.transform.SetParent(heroSkins[curSkin-1].portraitObject.transform, false);
				for(int i = 0; i < heroSkins.Count; i++)
				{
					heroSkins[i].imagePortrait.color = heroSkins[i].colors.color["deactive"];
				}
				heroSkins[curSkin-1].imagePortrait.color = heroSkins[curSkin-1].colors.color["active"];
			}
		} 
	}
	
	int curDeck	= 0;
	/// <summary>
	/// Restore stores each deck list response here; GetHeroInfo, GetDeckInfo, ChangeDeckName and
	/// the skin-change success branch read it back through an explicit conversion, so they expect a
	/// response to have been stored.
	/// </summary>
	PacketEncryption<ProtoDeckList_Res>		protoDeckList;


	UnityEngine.UI.Slider	sliderLv;
	TextBinder			textLv;
	TextBinder			textJob2;
	GameObject			skinCursor;
	UnityEngine.UI.Image	imageHeroAbilityIcon;
	TextBinder			textHeroAbilityname;
	TextBinder			textHeroAbilityDescription;
	GameObject			imageMax;

	/// <summary>
	/// Switches the object on for the child lookups and off again at the end, so the screen stays
	/// hidden until Activation.
	/// </summary>
	public void Initialize ()
	{
		ExObject.SetActive (this.gameObject, true);
		this.rootDeck = ExObject.FindChild (this.gameObject, "UI_Deck");
		this.rootSkin = ExObject.FindChild (this.gameObject, "UI_Skin");


		this.heroDeckPivot = ExObject.FindChild(this.gameObject, "Hero_Deck_Pivot");
		this.heroSkinPivot = ExObject.FindChild(this.gameObject, "Hero_Skin_Pivot");



		GameObject objectJobList = ExObject.FindChild (this.rootDeck, "Object_Job");
		GameObject jobButtonList = ExObject.FindChild (objectJobList, "Job_List");


		GameObject heroAbility = ExObject.FindChild (this.rootDeck, "Object_Hero_Ability");
		imageHeroAbilityIcon = ExObject.GetComponentInChild<UnityEngine.UI.Image>(heroAbility, "Image_Icon");
		textHeroAbilityname = TextBinder.FindObjectByName (heroAbility, "Text_Ability_Name");
		textHeroAbilityDescription = TextBinder.FindObjectByName (heroAbility, "Text_Ability_Description");


		UnityEngine.UI.Button buttonCardMaking = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootDeck, "Button_Make_Card");
		buttonCardMaking.onClick.AddListener (OnButtonCardMaking);
		// The click helper's hashParam carries the JobButtonInfo back to OnButtonJob, which is how
		// a click knows its job.
		for(int i = 0; i < jobButtonList.transform.childCount; ++i)
		{
			JobButtonInfo info		= new JobButtonInfo();
			info.seq				= i;
			info.buttonObject		= jobButtonList.transform.GetChild(i).gameObject;
			info.buttonBox			= info.buttonObject.GetComponent<UnityEngine.UI.Button>();
			info.imageBox			= info.buttonObject.GetComponent<UnityEngine.UI.Image>();
			info.imageSymbol		= ExObject.GetComponentInChild<UnityEngine.UI.Image>(info.buttonObject, "Image_Symbol");
			info.imageSymbolBorder	= ExObject.GetComponentInChild<UnityEngine.UI.Image>(info.buttonObject, "Image_Symbol_Border");
			info.imageChanger		= info.buttonObject.GetComponent<ImageChanger>();
			info.imageChanger.Init();

			UGUIClick click = UGUIClick.Get(info.buttonObject);
			click.onUp			+= this.OnButtonJob;
			click.hashParam.Add("JobInfo", info);
			this.heroJobs.Add(info);
		}

		GameObject contentSkin = ExObject.FindChild (this.rootSkin, "Content");
		this.skinCursor = ExObject.FindChild(contentSkin, "Image_Select_Cursor");
		// Each portrait starts hidden and gets a false ownSkin entry, keeping heroSkins and
		// ownSkin the same length.
		for(int i = 0; i < contentSkin.transform.childCount; ++i)
		{
			HeroSkin info			= new HeroSkin();
			info.seq				= i;
			info.portraitObject		= contentSkin.transform.GetChild(i).gameObject;
			info.imagePortrait		= info.portraitObject.GetComponent<Image>();
			info.colors				= info.portraitObject.GetComponent<ImageColors>();
			info.priceObject		= ExObject.FindChild(info.portraitObject, "Image_Price");

			UGUIClick click = UGUIClick.Get(info.portraitObject);
			click.onUp			+= this.OnButtonSkin;
			click.hashParam.Add("HeroSkin", info);
			this.heroSkins.Add(info);
			this.ownSkin.Add(false);
			ExObject.SetActive(info.portraitObject, false);
		}

		GameObject decksRoot = ExObject.FindChild (this.rootDeck, "Object_Deck_List");
		for(int i = 0; i < decksRoot.transform.childCount; ++i)
		{
			DeckInfo info		= new DeckInfo();
			info.seq			= i;
			info.deckObject		= decksRoot.transform.GetChild(i).gameObject;
			info.ImageDeckBroken = ExObject.GetComponentInChild<UnityEngine.UI.Image>(info.deckObject, "Image_Broken");
			info.deckName		= TextBinder.FindObjectByName(info.deckObject, "Text_Deck_Name");
			info.colorChanger	= info.deckObject.GetComponentsInChildren<ButtonColorChanger>();
			for(int j = 0; j < info.colorChanger.Length; ++j)
			{
				info.colorChanger[j].Init();
			}


			UnityEngine.UI.Button deckButton = info.deckObject.GetComponent<UnityEngine.UI.Button>();
			// info is declared inside the loop, so each lambda captures its own deck entry.
			deckButton.onClick.AddListener(()=>{this.OnButtonDeck(info);});
			this.decks.Add(info);
		}

		this.sliderLv = ExObject.GetComponentInChild<Slider> (rootDeck, "Slider_Lv_Gauge");
		this.textLv = TextBinder.FindObjectByName (rootDeck, "Text_Lv");

		this.imageMax = ExObject.FindChild (this.rootDeck, "Image_Max");
		ExObject.SetActive (this.imageMax, false);

		this.textJob2 = TextBinder.FindObjectByName (objectJobList, "Text_Job");

		UnityEngine.UI.Button buttonDeckCofirm = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootDeck, "Button_Confirm");
		buttonDeckCofirm.onClick.AddListener (()=>{this.OnButtonDeckConfirm();});

		UnityEngine.UI.Button buttonSkinCofirm = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootSkin, "Button_Confirm");
		buttonSkinCofirm.onClick.AddListener (()=>{this.OnButtonSkinConfirm();});

		textSkinApply = TextBinder.FindObjectByName(buttonSkinCofirm.gameObject, "Text_Confirm");

		UnityEngine.UI.Button buttonSkinChange = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootDeck, "Button_Skin_Change");
		buttonSkinChange.onClick.AddListener (OnButtonSkinChange);

		UnityEngine.UI.Button buttonDeckBack = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootDeck, "Button_Back");
		// Both back buttons go through the shared Scenes back handler, the same call the success
		// replies use to leave the screen.
		buttonDeckBack.onClick.AddListener (SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

		UnityEngine.UI.Button buttonSkinBack = ExObject.GetComponentInChild<UnityEngine.UI.Button> (this.rootSkin, "Button_Back");
		buttonSkinBack.onClick.AddListener (SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

		// Both Hero_Area regions rotate the same hero slot 0, whichever panel is showing.
		UGUIEventListener.Get (ExObject.FindChild (this.rootDeck, "Hero_Area")).onDrag += OnHeroDrag;
		UGUIEventListener.Get (ExObject.FindChild (this.rootSkin, "Hero_Area")).onDrag += OnHeroDrag;

		textJewelCount = TextBinder.FindObjectByName (this.rootSkin, "Text_Jewel");

		this.delegateChangeDeckName += ChangeDeckName;

		ExObject.SetActive (this.gameObject, false);
	}
	public void DeInitialize ()
	{
		
	}

	/// <summary>
	/// isRefresh true fetches a new deck list; false redraws from the cached response. keepCursor
	/// copies the saved selection from StaticVariable first, so the reply highlights it; without
	/// it, the previous curJob, curSkin and curDeck carry over.
	/// </summary>
	public void Activation (bool isRefresh = true, bool keepCursor = false)
	{
		GoogleAnalyticsHelper.LogScreen("DeckSkin");
		StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eDeckModify;

		ExObject.SetActive (this.gameObject, true);
		ExObject.SetActive (this.rootDeck, true);
		ExObject.SetActive (this.rootSkin, false);

		// Paired with the removal in DeActivation; the handler is added again on each Activation
		// call.
		CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

		SingletonMonoBehaviour<LobbyHeroController>.Instance.SetParent (this.heroDeckPivot.transform, 0);
		SingletonMonoBehaviour<LobbyBGChanger>.Instance.Change (LobbyBGChanger.eBGType.BG_Type_2);
	
		// Job and deck buttons stay hidden until Restore shows the ones that apply to the current
		// job.
		for(int i = 0; i < this.heroJobs.Count; i++)
		{
			ExObject.SetActive(this.heroJobs[i].buttonObject, false);
		}
		for(int i = 0; i < this.decks.Count; i++)
		{
			ExObject.SetActive(this.decks[i].deckObject, false);
		}

		this.state = eState.Select_Deck;

		textJewelCount.text = StaticVariable.jewelCount.ToString ();

		if (isRefresh) 
		{

			if (keepCursor) {
				// CurJob goes through its setter to refresh the ability panel; skin and deck are
				// written to the fields directly, so no skin cursor is touched.
				CurJob = (int)StaticVariable.heroJob;
				this.curSkin = (int)StaticVariable.heroSkin;
				this.curDeck = (int)StaticVariable.deckSeq;
			} 
				
			RequestDeckList ();
		} 
		else 
		{
			this.Restore((ProtoLobby_DeckSkin.ProtoDeckList_Res)protoDeckList);
		}
		SingletonMonoBehaviour<LobbyHeroController>.Instance.PlayDefaultAnimation(0);
		// Registers the back action for this screen, which returns to the main menu.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction (new Scenes.DelgateBackAction (_OnButtonBackToMainMenu));
		// GetInt defaults to 0, so the mask overlay also appears when the preference has never
		// been saved.
		if(ExPlayerPrefs.GetInt("DeckSkinInfo", 0) == 0)
		{
			LobbyMaskArea.Show(LobbyMaskArea.MaskType.eDeckSkin);
		}
	}
	public void DeActivation ()
	{
		CNetworkManager.servers [CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

		ExObject.SetActive (this.gameObject, false);
	}

	/// <summary>
	/// Only packets that pass the header check for the deck-skin group are handled; the switch
	/// dispatches on packet_index.
	/// </summary>
	void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
	{
		bool checkResult = false;
		ProtoLobby_DeckSkin protoPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_DeckSkin> (protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, out checkResult);
		if (checkResult) 
		{
			switch(protoPacket.packet_index)
			{
			case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eDeck_List:
				if(protoPacket.proto_deck_list_res != null)
				{
					// Restore both caches and redraws, so this is where protoDeckList is first
					// filled after a refresh.
					this.Restore(protoPacket.proto_deck_list_res);
				}
				break;
			case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eHero_And_Deck_Change:
				// On success the screen is left through the back handler; other results do nothing
				// here.
				if( protoPacket.proto_change_hero_and_deck_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
				{
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
				}
				break;
			case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eHero_Skin_Change:
				switch(protoPacket.proto_change_hero_skin_res.result.result)
				{
				case (int)ProtoResult.EnumResult.eSuccess:
					// Patches the cached entry for CurJob with the new skin, so GetHeroInfo and
					// _OnButtonBackToDeckSelect see it without a new request. Example: applying
					// skin 3 to job 2 sets that job_info's skin to 3, and going back then reloads
					// nothing because the skins match.
					ProtoDeckList_Res updateList = (ProtoDeckList_Res)protoDeckList;
					for(int i = 0; i < updateList.job_info.Count; i++)
					{
						if( updateList.job_info[i].job == this.CurJob)
						{
							updateList.job_info[i].skin = this.curSkin;
							break;
						}
					}
					protoDeckList = updateList;
					SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
					break;
				// A -2 result shows a popup only for the one code checked; any other code is
				// ignored.
				case -2:
				{
					if(protoPacket.proto_change_hero_skin_res.result.code == -9002)
					{
						string title = 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
						string content = 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10002");

						PopupCommon.Popup (title, content, Popup.ButtonKind.eOne_Button);
					}
					break;
				}

				}
				break;
				// Marks skins 2 and 3 as owned when the reply lists them for CurJob, hides their
				// price tags, then picks the confirm label: skin 1 or an owned skin gets
				// deck_com_10001, otherwise deck_com_10002.
				case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eSkin_Info:
				if( protoPacket.proto_skin_info_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
				{
					int skin2 = protoPacket.proto_skin_info_res.skins.FindIndex((skin)=>{return skin.hero_job == this.CurJob && skin.hero_skin == 2;});
					if(skin2 != -1)
					{
						ExObject.SetActive(this.heroSkins[1].priceObject, false);
						this.ownSkin[1] = true;
					}
					int skin3 = protoPacket.proto_skin_info_res.skins.FindIndex((skin)=>{return skin.hero_job == this.CurJob && skin.hero_skin == 3;});
					if(skin3 != -1)
					{
						ExObject.SetActive(this.heroSkins[2].priceObject, false);
						this.ownSkin[2] = true;
					}
					if(curSkin == 1)
					{
						textSkinApply.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_com_10001");
					}
					else if((curSkin == 2 && this.ownSkin[1]) 
						|| (curSkin == 3 && this.ownSkin[2]))
					{
						textSkinApply.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_com_10001");
					}
					else
					{
						textSkinApply.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_com_10002");
					}
				}
				break;
			// On success and on -1001 the jewel count is replaced with the server's user_jewel
			// value and redrawn; -1001 shows the same content key as the client-side jewel check
			// in OnButtonSkinConfirm.
			case (int)ProtoLobby_DeckSkin.EnumPacketIndex.eBuy_Skin:
				switch( protoPacket.proto_buy_skin_res.result.result)
				{
				case (int)ProtoResult.EnumResult.eSuccess:
					{
						string title	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
						string content	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10003");

						PopupCommon.Popup (title, content, Popup.ButtonKind.eOne_Button);

						StaticVariable.jewelCount = protoPacket.proto_buy_skin_res.user_jewel;
						textJewelCount.text = StaticVariable.jewelCount.ToString();
						break;
					}
				case -1001:
					{
						string title	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
						string content	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004");
						PopupCommon.Popup (title, content, Popup.ButtonKind.eOne_Button);
						StaticVariable.jewelCount = protoPacket.proto_buy_skin_res.user_jewel;
						textJewelCount.text = StaticVariable.jewelCount.ToString();
						break;
					}
				case -2:
					{
						if(protoPacket.proto_buy_skin_res.result.code == -106009002)
						{
							string title	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
							string content	= 	Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10005");
							PopupCommon.Popup (title, content, Popup.ButtonKind.eOne_Button);
						}
						break;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Hands the raw packet to the header parser, which calls on_protobuf_message with the decoded
	/// header.
	/// </summary>
	void on_message( CNetworkManager.eServer serverType, CPacket msg )
	{
		ProtocolUtility.HeaderProcess (msg, this.on_protobuf_message);
	}

	public void OnHeroDrag( GameObject argObj, PointerEventData argEventData )
	{
		LobbyHeroController.HeroInfo hero = SingletonMonoBehaviour<LobbyHeroController>.Instance.GetHero(0);
		// Rotates around the vertical axis by -0.3 degrees per pixel of horizontal drag: a 100
		// pixel drag to the right turns the hero -30 degrees.
		hero.heroGameObject.transform.Rotate(new Vector3(0, argEventData.delta.x * -0.3f, 0));
	}
	/// <summary>
	/// Public void wrapper; the bool-returning version is the one pushed as a back action.
	/// </summary>
	public void OnButtonBackToMainMenu( )
	{
		this._OnButtonBackToMainMenu ();
	}

	bool _OnButtonBackToMainMenu( )
	{
		DeActivation ();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation ();
		return true;
	}

	public void OnButtonBackToDeckSelect( )
	{
		this._OnButtonBackToDeckSelect ();
	}

	/// <summary>
	/// state is set to Select_Deck first, so the CurSkin assignment below changes the value without
	/// moving the skin cursor.
	/// </summary>
	bool _OnButtonBackToDeckSelect( )
	{
		this.state = eState.Select_Deck;

		ExObject.SetActive (this.rootSkin, false);
		ExObject.SetActive (this.rootDeck, true);

		// If the skin previewed on the skin panel differs from the cached skin for the job, the
		// selection reverts and the hero model is reloaded under the deck pivot.
		if(GetHeroInfo(this.CurJob).skin != CurSkin)
		{
			this.CurSkin = GetHeroInfo(this.CurJob).skin;
			SingletonMonoBehaviour<LobbyHeroController>.Instance.LoadHero(0, StaticVariable.HeroIndex(this.CurJob, this.CurSkin), this.heroDeckPivot.transform);
		}

		SingletonMonoBehaviour<LobbyHeroController>.Instance.SetParent (this.heroDeckPivot.transform, 0);
		return true;
	}

	/// <summary>
	/// Linear search by job number; returns the first match, or null when the cached list has no
	/// entry for that job.
	/// </summary>
	public ProtoDeckList_Res.JobInfo GetHeroInfo(int heroJob)
	{
		ProtoDeckList_Res deckList = (ProtoDeckList_Res)protoDeckList;
		for(int i = 0; i < deckList.job_info.Count; i++)
		{
			if(deckList.job_info[i].job == heroJob)
			{
				return deckList.job_info[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns only the first deck whose job matches, or null if none does.
	/// </summary>
	public ProtoDeckList_Res.DeckInfo GetDeckInfo(int heroJob)
	{
		ProtoDeckList_Res deckList = (ProtoDeckList_Res)protoDeckList;
		for(int i = 0; i < deckList.deck_list.Count; i++)
		{
			if(deckList.deck_list[i].job == heroJob)
			{
				return deckList.deck_list[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// Clicking the current job does nothing. Otherwise, for example, the third button (seq 2) sets
	/// CurJob to 3, takes its skin and deck_index from the cache, redraws and loads that hero.
	/// </summary>
	public void OnButtonJob( GameObject argObj, PointerEventData argEventData )
	{
		UGUIClick click = argObj.GetComponent<UGUIClick>();
		JobButtonInfo info = (JobButtonInfo)click.hashParam["JobInfo"];
		if(this.CurJob == info.seq + 1)
			return;

		this.CurJob = info.seq + 1;
		ProtoDeckList_Res.JobInfo jobinfo = GetHeroInfo (this.CurJob);
		// The CurSkin setter ignores 0, so a cached skin of 0 leaves the previous skin selected.
		this.CurSkin = jobinfo.skin;
		this.curDeck = jobinfo.deck_index;
		for(int i = 0; i < this.heroJobs.Count; i++)
		{
			this.heroJobs[i].DeActivation();
		}
		this.heroJobs[info.seq].Activation();

		// Restore also sets every job button's highlight, repeating the loop above for the new
		// job.
		this.Restore((ProtoDeckList_Res)protoDeckList);

		SingletonMonoBehaviour<LobbyHeroController>.Instance.LoadHero(0, Singleton<TableManager>.Instance.heroSkinList[CurJob][CurSkin].heroIndex);
	}

	/// <summary>
	/// Switches to the skin panel, shows one portrait per skin key of the job, resets ownership and
	/// asks the server which skins are owned; the reply arrives as eSkin_Info.
	/// </summary>
	public void OnButtonSkinChange( )
	{
		this.state = eState.Select_Skin;

		ExObject.SetActive (this.rootDeck, false);
		ExObject.SetActive (this.rootSkin, true);

		for(int i = 0; i < heroSkins.Count; i++)
		{
			ExObject.SetActive(heroSkins[i].portraitObject, false);
		}
		List<int> keys = new List<int>(Singleton<TableManager>.Instance.heroSkinList[CurJob].Keys);

		for(int i = 0; i < keys.Count; i++)
		{
			// Slots follow key position, not key value, and a skipped key still uses up its slot.
			// Example: keys {1, 2, 1001} show slots 0 and 1 and leave slot 2 hidden.
			if(keys[i] < 1000)
			{
				heroSkins[i].imagePortrait.sprite = StaticVariable.GetHeroSkin(Singleton<TableManager>.Instance.heroSkinList[CurJob][keys[i]].heroIndex);
				ExObject.SetActive(heroSkins[i].portraitObject, true);
			}
		}

		// The self-assignment runs the setter now that state is Select_Skin, moving the cursor and
		// tinting the portraits.
		CurSkin = CurSkin;
		SingletonMonoBehaviour<LobbyHeroController>.Instance.SetParent (this.heroSkinPivot.transform, 0);

		// Until the eSkin_Info reply arrives, only slot 0 (skin 1) counts as owned and every other
		// slot shows its price tag.
		ownSkin[0] = true;
		for(int i = 1; i < heroSkins.Count; i++)
		{
			ExObject.SetActive(this.heroSkins[i].priceObject, true);
			ownSkin[i] = false;
		}


		ProtoLobby_DeckSkin sendingProto = new ProtoLobby_DeckSkin();
		sendingProto.packet_index				= (int)ProtoLobby_DeckSkin.EnumPacketIndex.eSkin_Info;
		sendingProto.proto_skin_info_req		= new ProtoLobby_DeckSkin.ProtoSkinInfo_Req();
		sendingProto.proto_skin_info_req.job	= this.CurJob;

		CPacket packet	= ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, sendingProto);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.LobbyServer, packet);

		// Registers the back action for the skin panel, returning to the deck panel.
		SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(_OnButtonBackToDeckSelect));
	}
	/// <summary>
	/// Previews the clicked skin on hero slot 0 and sets the confirm label from ownSkin, using the
	/// same two text keys as the eSkin_Info reply.
	/// </summary>
	public void OnButtonSkin( GameObject argObj, PointerEventData argEventData )
	{
		UGUIClick click = argObj.GetComponent<UGUIClick>();
		HeroSkin info = (HeroSkin)click.hashParam["HeroSkin"];
		if(this.CurSkin == info.seq+1)
			return;
		 

		this.CurSkin = info.seq+1;
		SingletonMonoBehaviour<LobbyHeroController>.Instance.LoadHero(0, Singleton<TableManager>.Instance.heroSkinList[CurJob][CurSkin].heroIndex);

		if(ownSkin[info.seq])
		{
			 textSkinApply.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_com_10001");
		}
		else
		{
			textSkinApply.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_com_10002");
		}

	}
		
	/// <summary>
	/// A first click selects the deck; clicking the already selected deck leaves this screen and
	/// opens the card book for that job, deck and name.
	/// </summary>
	public void OnButtonDeck(DeckInfo deck)
	{	
		if(this.curDeck == deck.seq)
		{
			this.DeActivation();
			SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.Activation(this.CurJob, deck.seq, deck.deckName.text);

		}
		else
		{
			for(int i = 0; i < this.decks.Count; i++)
			{
				this.decks[i].DeActivation();
			}
			this.decks[deck.seq].Activation();
			this.curDeck = deck.seq;
		}
	}

	/// <summary>
	/// If job and skin already match the saved selection, the screen is left; owned skins send a
	/// change request, others open a purchase popup.
	/// </summary>
	public void OnButtonSkinConfirm()
	{
		if(this.CurJob == (int)StaticVariable.heroJob
			&& this.curSkin == (int)StaticVariable.heroSkin)
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
		else
		{
			if(ownSkin[this.CurSkin-1] == true)
			{
				ProtoLobby_DeckSkin sendingProto = new ProtoLobby_DeckSkin();
				sendingProto.packet_index								= (int)ProtoLobby_DeckSkin.EnumPacketIndex.eHero_Skin_Change;
				sendingProto.proto_change_hero_skin_req					= new ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Req();
				sendingProto.proto_change_hero_skin_req.hero_job	= this.CurJob;
				sendingProto.proto_change_hero_skin_req.hero_skin		= this.curSkin;
	
				CPacket packet	= ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, sendingProto);
				SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.LobbyServer, packet);
			}
			else
			{
				// Prices are indexed by curSkin - 2, so skin 2 costs 500 and skin 3 costs 2000;
				// skin 1 is marked owned in OnButtonSkinChange, so it takes the other branch.
				int[] skinPrice		= new int[]{500, 2000};
				string title		= Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001");
				string content		= string.Format("{0}\n<sprite=5> {1}",
					Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "skin_10001"),
					skinPrice[this.curSkin-2]);
				
				// b is the popup's confirm result; the jewel count is checked locally before the
				// buy request is sent, and the reply is handled under eBuy_Skin.
				PopupCommon.Popup (title, content, Popup.ButtonKind.eTwo_Button, (popup, b)=>{
					if(b)
					{
						if(StaticVariable.jewelCount < skinPrice[this.curSkin-2])
						{
							string content2		= Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004");
							PopupCommon.Popup (title, content2, Popup.ButtonKind.eOne_Button);
						}
						else
						{
							// send
							ProtoLobby_DeckSkin sendingProto2 = new ProtoLobby_DeckSkin();
							sendingProto2.packet_index				= (int)ProtoLobby_DeckSkin.EnumPacketIndex.eBuy_Skin;
							sendingProto2.proto_buy_skin_req		= new ProtoLobby_DeckSkin.ProtoBuySkin_Req();
							sendingProto2.proto_buy_skin_req.job	= this.CurJob;
							sendingProto2.proto_buy_skin_req.skin	= this.curSkin;
							
							CPacket packet2	= ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, sendingProto2);
							SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.LobbyServer, packet2);
						}
					}
				});
			}

		}
	}
	/// <summary>
	/// Sends job, skin and deck together only if any of them differs from the saved selection; the
	/// reply is handled under eHero_And_Deck_Change.
	/// </summary>
	public void OnButtonDeckConfirm()
	{
		if(this.CurJob == (int)StaticVariable.heroJob
			&& this.curSkin == (int)StaticVariable.heroSkin
			&& this.curDeck == (int)StaticVariable.deckSeq)
		{
			SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
		}
		else
		{
			ProtoLobby_DeckSkin sendingProto = new ProtoLobby_DeckSkin();
			sendingProto.packet_index								= (int)ProtoLobby_DeckSkin.EnumPacketIndex.eHero_And_Deck_Change;
			sendingProto.proto_change_hero_and_deck_req				= new ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Req();
			sendingProto.proto_change_hero_and_deck_req.hero_job	= this.CurJob;
			sendingProto.proto_change_hero_and_deck_req.hero_skin	= this.CurSkin;
			sendingProto.proto_change_hero_and_deck_req.deck_seq	= this.curDeck;

			CPacket packet	= ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, sendingProto);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.LobbyServer, packet);
		}
	}

	/// <summary>
	/// Deactivates this screen and opens the card-making screen.
	/// </summary>
	public void OnButtonCardMaking () {
		this.DeActivation ();
		SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.Activation (true);
	}

	/// <summary>
	/// Caches the response, then shows and labels each deck of CurJob at index deck_seq, so
	/// deck_seq must lie within the decks list. seq counts the matches in list order to name
	/// unnamed decks: two unnamed decks become "&lt;job name&gt; 1" and "&lt;job name&gt; 2".
	/// </summary>
	private void Restore(ProtoDeckList_Res protoRes)
	{
		this.protoDeckList = protoRes;

		int seq = 0;
		for(int i = 0; i < protoRes.deck_list.Count; i++)
		{
			if(this.CurJob == protoRes.deck_list[i].job)
			{
				seq++;
				int order = protoRes.deck_list[i].deck_seq;
				ExObject.SetActive(decks[order].deckObject, true);

				if(protoRes.deck_list[i].deck_name == "NoName" || protoRes.deck_list[i].deck_name == string.Empty)
				{
					decks[order].deckName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("job_{0:0000}", curJob)) + " " + seq.ToString();
				}
				else
				{
					decks[order].deckName.text = protoRes.deck_list[i].deck_name;
				}

				// The broken image is hidden only when is_broken equals 40 and shown for every
				// other value.
				if(protoRes.deck_list[i].is_broken == 40)
				{
					ExObject.SetActive(decks[order].ImageDeckBroken.gameObject, false);
				}
				else
				{
					ExObject.SetActive(decks[order].ImageDeckBroken.gameObject, true);
				}

				if(order == this.curDeck)
				{
					decks[order].Activation();
				}
				else
				{
					decks[order].DeActivation();
				}
			}
		}

		for(int i = 0; i < protoRes.job_info.Count; i++)
		{
			if(protoRes.job_info[i].job == this.CurJob)
			{
				textLv.text = string.Format("LV {0}", protoRes.job_info[i].lv);
				// At the maximum level the gauge is drawn full as 1 of 1 with the max image;
				// otherwise its range is CalcExp(lv) and its value the current exp.
				if(protoRes.job_info[i].lv == GameDefine.MAX_LV)
				{
					this.sliderLv.minValue = 0;
					this.sliderLv.maxValue = 1;
					this.sliderLv.value = 1;
					ExObject.SetActive(this.imageMax, true);
				}
				else
				{
					this.sliderLv.minValue = 0;
					this.sliderLv.maxValue = GameDefine.CalcExp(protoRes.job_info[i].lv);
					this.sliderLv.value = protoRes.job_info[i].exp;
					ExObject.SetActive(this.imageMax, false);
				}
				break;
			}
		}
		// Every job button is shown, and only the one at index CurJob - 1 is highlighted.
		for(int i = 0; i < this.heroJobs.Count; i++)
		{
			ExObject.SetActive(this.heroJobs[i].buttonObject, true);
			if(i+1 == this.CurJob)
			{
				this.heroJobs[i].Activation();
			}
			else
			{
				this.heroJobs[i].DeActivation();
			}
		}	

		string jobKey		= string.Format("job_{0:0000}", this.CurJob);
		string localString 	= Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, jobKey);
		textJob2.text		= localString;
	}

	/// <summary>
	/// Updates the label at deckSeq and the cached name of the matching job and deck, so a later
	/// Restore keeps the new name.
	/// </summary>
	void ChangeDeckName(int job, int deckSeq, string deckName)
	{
		this.decks[deckSeq].deckName.text = deckName;

		ProtoDeckList_Res protoResult = (ProtoDeckList_Res)this.protoDeckList;
		for(int i = 0; i < protoResult.deck_list.Count; i++)
		{
			if(protoResult.deck_list[i].job == job	&& protoResult.deck_list[i].deck_seq == deckSeq)
			{
				protoResult.deck_list[i].deck_name = deckName;
				break;
			}
		}
		this.protoDeckList = protoResult;
	}

	/// <summary>
	/// Asks for the full deck list with request set to 1; the reply arrives as eDeck_List and goes
	/// to Restore.
	/// </summary>
	private void RequestDeckList()
	{
		ProtoLobby_DeckSkin sendingProto = new ProtoLobby_DeckSkin();
		sendingProto.packet_index							= (int)ProtoLobby_DeckSkin.EnumPacketIndex.eDeck_List;
		sendingProto.proto_deck_list_req					= new ProtoLobby_DeckSkin.ProtoDeckList_Req();
		sendingProto.proto_deck_list_req.request			= 1;

		CPacket packet	= ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, sendingProto);
		SingletonMonoBehaviour<CNetworkManager>.Instance.send (CNetworkManager.eServer.LobbyServer, packet);
	}


	/// <summary>
	/// Signature used by delegateChangeDeckName and ChangeDeckName.
	/// </summary>
	public delegate void DelegateChangeDeckName(int job, int deckSeq, string deckName);
}
