/*
 * Shows a player's profile screen in the lobby with three tabs for statistics, deck and replays,
 * and fills each tab from lobby-server protobuf responses. Initialize must run first: it binds the
 * UI children by name, wires the buttons and hides the object. Activation then hooks on_message,
 * pushes a back action, selects tab 0 and requests the profile data; deck and replay lists are
 * requested only when their tab is first opened. Every incoming message goes to two handlers, one
 * for profile packets and one for replay packets. Playing a replay downloads a recording in chunks
 * into recordingData, unpacks zip or gzip data, parses a length-prefixed event stream into a
 * Replayer and starts playback. DeActivation unhooks the handler, destroys the spawned card and
 * replay objects and clears their caches.
 */
using UnityEngine;
using UnityEngine.UI;
using FreeNet;
using System.Collections.Generic;
using System;
using System.Text;
using ProtoBuf;
using ProtoHeaderPackage;
using ProtoCommon;
using ProtoBufLobby_Profile;
using ProtoBufLobby_Replay;
// zip
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;

/// <summary>
/// Screen component whose fields are bound once in Initialize and then reused across every
/// Activation and DeActivation cycle; the network responses decide what the three tabs show.
/// </summary>
public class LobbyProfile : MonoBehaviour
{
    /// <summary>
    /// Called by OnButtonBack after DeActivation instead of reopening the lobby main menu; it is
    /// reset to null after each use, so a caller that needs it must set it again before each
    /// Activation.
    /// </summary>
    public System.Action returnPlace;

    /// <summary>
    /// One TabInfo per child of Object_Top_Tab, in child order; Initialize assigns contentsRoot to
    /// indices 0, 1 and 2, so the tab bar needs at least three children.
    /// </summary>
    private TabControl tabs = new TabControl();

    // data 탭 핵심 정보
    private TextBinder textTotalWon;
    private TextBinder textTotalLost;
    // data 탭 직업 정보
    private TextBinder textWonCounts, textLostCounts;
    private TextBinder textLvValue;
    // data 탭 arena 정보
    private GameObject objectArenaHistoryInfo;
    private TextBinder textBestSeason, textLastSeason;    
    private TextBinder textLegendTrophy;
    // data 탭 프로필 상단 정보
    private Image heroPortrait;
    private TextBinder textUserName;
    private TextBinder textClanName;
    private Image imageGrade;
    private TextBinder textGrade;
    private TextBinder textTrophy;
    private Image userFlag;

    // deck 탭 정보
    private Dictionary<string, InnerCardInfo> cards = new Dictionary<string, InnerCardInfo>();
    /// <summary>
    /// Scroll view whose content is switched between the small and large containers; newly spawned
    /// cards are parented under whichever container is current.
    /// </summary>
    private ScrollRect scrollRect;
    private RectTransform scrollContentSmall, scrollContentLarge;
    /// <summary>
    /// Icons inside the zoom button; OrganizeScrollView calls UnSelect on them in large mode and
    /// Select in small mode.
    /// </summary>
    private ImageChanger[] imageChanger;
    /// <summary>
    /// True while cards sit in scrollContentLarge with descriptions shown; the zoom button flips
    /// it, and Initialize starts it as true.
    /// </summary>
    private bool isLarge;
    /// <summary>
    /// One gauge and label per child of Object_Cost; CardTypeCounting writes cost bucket i into
    /// entry i.
    /// </summary>
    private List<InnerCostInfo> costInfos = new List<InnerCostInfo>();
    /// <summary>
    /// Figure labels in child order, followed by the average-cost label appended last;
    /// CardTypeCounting fills every entry but the last from card-type counts and writes the average
    /// to index 4.
    /// </summary>
    private List<TextBinder> cardFigures = new List<TextBinder>();
    private Image imageHeroIllust;
    /// <summary>
    /// The replay Share or Play button pressed last; replay responses re-enable or hide it, so it
    /// must be set before a replay request is sent.
    /// </summary>
    private Button currentButton;
    private Button buttonFlag;
    /// <summary>
    /// Name whose profile is shown; the data and deck requests send it to the server.
    /// </summary>
    private enString userName;

    /// <summary>
    /// Mirror of the server's public-deck state; it changes only when a data or public-deck
    /// response arrives, never on the checkbox click itself.
    /// </summary>
    private bool isPublicDeck;
    private GameObject checkSign;
    private Button buttonPublicDeck;

    // replay 탭 정보
    private GameObject loadedElementRaplayData;
    /// <summary>
    /// Its content receives one clone of the hidden replay row per listed replay.
    /// </summary>
    private ScrollRect scrollReplay;
    /// <summary>
    /// Rows spawned for the replay tab; an empty list makes the next opening of that tab request
    /// the list again.
    /// </summary>
    private List<InnerReplayData> replayData = new List<InnerReplayData>();

    /// <summary>
    /// Download buffer for one replay. The header response allocates it at total_size, chunks fill
    /// it, and after unpacking it is replaced by the decompressed bytes; while it is null, incoming
    /// chunks are ignored.
    /// </summary>
    private byte[] recordingData;
    /// <summary>
    /// Size announced by the header; the download counts as complete once a chunk ends at or beyond
    /// this many bytes.
    /// </summary>
    private int recordingFileSize;
    /// <summary>
    /// Unpacking mode chosen from the header's file extension: 0 plain, 1 zip, 2 gzip.
    /// </summary>
    private int fileType;
    /// <summary>
    /// Copied from the replay row when Play is pressed; it later picks which player of the
    /// recording header supplies the uuid given to the Replayer.
    /// </summary>
    private int userArrayIndex;

    public LobbyProfile()
    {
    }

    //----------CComponent----------
    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    /// <summary>
    /// Binds every UI element by child name, registers the button listeners, and sets the default
    /// empty or hidden states before hiding the whole object; call it once before Activation,
    /// because the later methods use these fields without null checks.
    /// </summary>
    public void Initialize()
    {
        // tab 공용 bind & callback
        Button buttonBack = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
        // The back button goes through the Scenes back-action stack, so it runs whatever
        // Activation pushed, which is OnButtonBack by default.
        buttonBack.onClick.AddListener(Scenes.Instance.OnBackButton);

        GameObject tabRoot = ExObject.FindChild(gameObject, "Object_Top_Tab");
        for (int i = 0; i < tabRoot.transform.childCount; ++i)
        {
            GameObject go = tabRoot.transform.GetChild(i).gameObject;
            // A new TabInfo is built on each pass and captured by the listener below, so each tab
            // button passes its own info, whose seq equals its child index.
            TabInfo info = new TabInfo
            {
                tabObject = go,
                seq = i,
                changer = new TabInfo.Changer(go)
            };

            Button button = go.GetComponent<Button>();
            button.onClick.AddListener(delegate { OnButtonTab(info); });

            tabs.Add(info);
        }

        // data tab
        GameObject root, tab;

        // Content roots are tied to fixed indices: 0 data, 1 deck, 2 replay. These match the cases
        // in OnButtonTab(TabInfo).
        tabs[0].contentsRoot = root = ExObject.FindChild(gameObject, "Object_Profile_Data");
        GameObject dataObject = root;
        tabs[1].contentsRoot = root = ExObject.FindChild(gameObject, "Object_Profile_Deck");
        GameObject deckObject = root;
        tabs[2].contentsRoot = root = ExObject.FindChild(gameObject, "Object_Profile_Replay");
        GameObject replayObject = root;
     
        // data 상단 유저 정보
        GameObject top = ExObject.FindChild(dataObject, "Object_Profile");
        heroPortrait = ExObject.GetComponentInChild<Image>(top, "Image_Portrait");
        textUserName = TextBinder.FindObjectByName(top, "Text_User_Name");
        textClanName = TextBinder.FindObjectByName(top, "Text_Clan_Name");
        textUserName.text = string.Empty;
        textClanName.text = string.Empty;
        // The portrait and the grade icon stay hidden until a successful profile response provides
        // their sprites.
        ExObject.SetActive(heroPortrait.gameObject, false);
        // flag
        buttonFlag = ExObject.GetComponentInChild<Button>(top, "Button_Flag");
        // The flag button only hides this screen rather than calling DeActivation, so on_message
        // stays registered and the spawned objects remain; Show makes the screen visible again.
        buttonFlag.onClick.AddListener(() => 
        {
            Hide();
            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyFlag.Activation();
        });
        userFlag = ExObject.GetComponentInChild<Image>(top, "Image_Flag");
        ExObject.SetActive(userFlag.gameObject, false);

        GameObject grade = ExObject.FindChild(dataObject, "Object_Grade");
        imageGrade = ExObject.GetComponentInChild<Image>(grade, "Image_Grade");
        textGrade = TextBinder.FindObjectByName(grade, "Text_Grade");
        textTrophy = TextBinder.FindObjectByName(grade, "Text_Trophy");
        textGrade.text = string.Empty;
        textTrophy.text = "0";
        ExObject.SetActive(imageGrade.gameObject, false);

        // 직업별 전적
        GameObject record = ExObject.FindChild(dataObject, "Object_Record");
        textWonCounts = TextBinder.FindObjectByName(record, "Text_Job_Won_Count");
        textLostCounts = TextBinder.FindObjectByName(record, "Text_Job_Lost_Count");
        textLvValue = TextBinder.FindObjectByName(record, "Text_Job_LV_Value");
        GameObject box = ExObject.FindChild(record, "Object_Contents_Box");
        TextBinder textJobLabel = TextBinder.FindObjectByName(box, "Text_Job_Label");
        // Eight job names are joined with newlines into one text so that each line sits beside the
        // matching line of the newline-joined level, won and lost columns built from job_info.
        textJobLabel.text = string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}",
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0001"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0002"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0003"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0004"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0005"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0006"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0007"),
                                          Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "job_0008"));
        // Thai gets a fixed line spacing of 29; every other language copies the level column's
        // spacing so the label lines stay level with the value lines.
        if(Singleton<LanguageController>.Instance.currentLanguage == LanguageController.eCountry.Thai.ToString()){
            textJobLabel.textMesh.lineSpacing = 29.0f;
        }else{
            textJobLabel.textMesh.lineSpacing = textLvValue.textMesh.lineSpacing;
        }
        
        // 누적 전적
        GameObject total = ExObject.FindChild(record, "Object_Total_Record");
        textTotalWon = TextBinder.FindObjectByName(total, "Text_Won_Count");
        textTotalLost = TextBinder.FindObjectByName(total, "Text_Lost_Count");

        // 아레나 전적
        GameObject arena = ExObject.FindChild(dataObject, "Object_Arena");
        GameObject trophy = ExObject.FindChild(arena, "Object_Contents_Box");
        objectArenaHistoryInfo = ExObject.FindChild(arena, "Image_Notice_Arena");
        ExObject.SetActive(objectArenaHistoryInfo, false);
        Button buttonInfo = ExObject.GetComponentInChild<Button>(arena, "Image_Notice");
        // Toggles the arena notice panel; Activation hides it again each time the screen opens.
        buttonInfo.onClick.AddListener(() =>
        {
            ExObject.SetActive(objectArenaHistoryInfo, (objectArenaHistoryInfo.activeInHierarchy == false));
        });

        textBestSeason = TextBinder.FindObjectByName(trophy, "Text_Best_Season_Value");
        textLastSeason = TextBinder.FindObjectByName(trophy, "Text_Last_Season_Value");
        textLegendTrophy = TextBinder.FindObjectByName(trophy, "Text_Trophy_Value");

        // deck tab
        tab = ExObject.FindChild(deckObject, "Object_Deck_Info");

        // deck - top 렌더
        GameObject cost = ExObject.FindChild(tab, "Object_Cost");
        imageHeroIllust = ExObject.GetComponentInChild<Image>(deckObject, "Image_Hero");

        // Child i of Object_Cost becomes costInfos[i], so the children's order is the order of
        // cost buckets drawn by CardTypeCounting.
        for (int i = 0; i < cost.transform.childCount; ++i)
        {
            InnerCostInfo info = new InnerCostInfo();
            GameObject currentCost = cost.transform.GetChild(i).gameObject;
            info.slider = ExObject.GetComponentInChild<Slider>(currentCost, "Slider_Gauge");
            info.textAmount = TextBinder.FindObjectByName(currentCost, "Text_Amount");
            costInfos.Add(info);
        }

        GameObject figure = ExObject.FindChild(tab, "Object_Figure");
        for (int i = 0; i < figure.transform.childCount; ++i)
        {
            GameObject currentFigure = figure.transform.GetChild(i).gameObject;
            TextBinder t = TextBinder.FindObjectByName(currentFigure, "Text_Figure");
            cardFigures.Add(t);
        }

        // The average label is appended after all figure children so it is the final entry;
        // CardTypeCounting's figure loop stops one short of the end to leave it alone.
        TextBinder textAvgCost = TextBinder.FindObjectByName(tab, "Text_Average");
        cardFigures.Add(textAvgCost);

        // deck - card렌더
        tab = ExObject.FindChild(deckObject, "Object_Deck_CardList");

        scrollRect = ExObject.GetComponentInChild<ScrollRect>(tab, "Scroll_View");
        scrollContentSmall = ExObject.GetComponentInChild<RectTransform>(scrollRect.gameObject, "Content_Small");
        scrollContentLarge = ExObject.GetComponentInChild<RectTransform>(scrollRect.gameObject, "Content_Large");

        Button buttonZoom = ExObject.GetComponentInChild<Button>(tab, "Button_View");
        buttonZoom.onClick.AddListener(OnButtonScrollZoom);

        // Every icon under the zoom button is initialised to the unselected state, matching the
        // large mode set just below.
        imageChanger = buttonZoom.GetComponentsInChildren<ImageChanger>();
        for (int i = 0; i < imageChanger.Length; ++i)
        {
            imageChanger[i].Init();
            imageChanger[i].UnSelect();
        }

        // Starts in large mode; OrganizeScrollView later moves cards into whichever container this
        // names.
        scrollRect.content = scrollContentLarge;
        isLarge = true;
        // 덱공개 여부
        isPublicDeck = false;        
        // Clicking the checkbox only sends a request; the check mark changes when the server
        // answers with ePublic_Deck_v14.
        buttonPublicDeck = ExObject.GetComponentInChild<Button>(deckObject, "Image_Check");
        buttonPublicDeck.onClick.AddListener(OnCheckBoxPublicDeck);
        checkSign = ExObject.FindChild(buttonPublicDeck.gameObject, "Text_BoxCheck");
        ExObject.SetActive(checkSign, false);

        // replay tab
        loadedElementRaplayData = ExObject.FindChild(replayObject, "Element_Replay_Data");
        ExObject.SetActive(loadedElementRaplayData, false);
        scrollReplay = ExObject.GetComponentInChild<ScrollRect>(replayObject, "Scroll_View");

        // Registered once here, unlike on_message, so flag changes reach the header image even
        // while the screen is inactive.
        SingletonMonoBehaviour<LobbyManager>.Instance.updateUserFlag += UpdateUserFlag;
        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// A null name or the user's own name opens the own profile with the deck and replay tabs
    /// visible; any other name hides both tabs, and the data response may reveal the deck tab again
    /// if that deck is public.
    /// </summary>
    public void Activation(string name = null, Scenes.DelgateBackAction action = null)
    {
        GoogleAnalyticsHelper.LogScreen("Profile");       

        // Comparing against StaticVariable.userName treats the own name passed explicitly the same
        // as no name.
        if (name == null || name == StaticVariable.userName)
        {
            // 본인 프로필 일 경우
            userName = StaticVariable.userName;
            ExObject.SetActive(tabs[1].tabObject, true);
            ExObject.SetActive(tabs[2].tabObject, true);
        }
        else
        {
            // 타인 프로필일 경우
            userName = name;
            ExObject.SetActive(tabs[1].tabObject, false);
            ExObject.SetActive(tabs[2].tabObject, false);
        }

        ExObject.SetActive(gameObject, true);

        // Each Activation adds this handler once and DeActivation removes it once, so the two
        // calls need to be paired.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        SingletonMonoBehaviour<LobbyBGChanger>.Instance.Change(LobbyBGChanger.eBGType.BG_Type_2);
        
        // Without a custom action the back button runs OnButtonBack, which deactivates the screen
        // and returns to returnPlace or the main menu.
        if (action == null)
        {
            Scenes.Instance.PushBackAction(OnButtonBack);
        }
        else
        {
            Scenes.Instance.PushBackAction(action);
        }

        ExObject.SetActive(objectArenaHistoryInfo, false);

        // Selecting tab 0 directly skips OnButtonTab, so no deck or replay request is made here;
        // those tabs fetch their data the first time they are clicked.
        tabs.Select(0);

        RequestProfileData();
    }

    /// <summary>
    /// Undoes Activation: unhooks the message handler, hides the screen, destroys every spawned
    /// card and replay row and empties both caches, so the next visit re-requests the deck and the
    /// replays.
    /// </summary>
    public void DeActivation()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        ExObject.SetActive(gameObject, false);

        // card
        Dictionary<string, InnerCardInfo>.Enumerator cardEnum = cards.GetEnumerator();
        while (cardEnum.MoveNext())
        {
            InnerCardInfo e = cardEnum.Current.Value;
            // The name plate and the large count badge were instantiated as children of the card,
            // so destroying the card removes them too.
            Destroy(e.cardObject.gameObject);
        }
        cards.Clear();

        // replay
        for (int i = 0; i < replayData.Count; ++i)
        {
            Destroy(replayData[i].go);
        }
        replayData.Clear();

        // 할일은 다했는데 리소스 로딩이 남아있으면..
        LoadingProgress.Hide();
    }

    public void Show()
    {
        // Only changes visibility; unlike Activation it sends no request and pushes no back
        // action.
        ExObject.SetActive(gameObject, true);
    }

    public void Hide()
    {
        // Only changes visibility; the message handler and the spawned objects stay in place,
        // unlike in DeActivation.
        ExObject.SetActive(gameObject, false);
    }

    //--------protocol process---------
    private void UpdateUserFlag(int flagIndex)
    {
        // Flag index 0 means no flag, so the image is hidden; any other index loads a sprite named
        // by the index padded to four digits, for example 7 gives "0007.png".
        if (flagIndex == 0)
        {
            ExObject.SetActive(userFlag.gameObject, false);
        }
        else
        {
            ExObject.SetActive(userFlag.gameObject, true);
            userFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flagIndex));
        }
    }

    /// <summary>
    /// Handles the profile packet group. It returns early when the header check reports isMine as
    /// false, which lets this handler and on_room_server_protobuf_message both receive every lobby
    /// message.
    /// </summary>
    private void on_protobuf_message(ProtoHeader protoHeader)
    {
        bool isMine;
        ProtoLobby_Profile proto = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Profile>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Profile, out isMine);

        if (isMine == false)
            return;

        switch ((ProtoLobby_Profile.EnumPacketIndex)proto.packet_index)
        {
            // data
            case ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Data_v14:
                {
                    ProtoLobby_Profile.ProtoUserProfileData_Res_v14 profileData = proto.proto_user_profile_data_res_v14;

                    // A result of 1 means success; any other value leaves the screen showing
                    // whatever it held before.
                    if (1 != profileData.result.result)
                        break;

                    // The portrait is looked up from the hero skin table, indexed first by job and
                    // then by skin.
                    heroPortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[profileData.hero_job][profileData.hero_skin].heroIndex);
                    textUserName.text = profileData.user_name;
                    textClanName.text = profileData.clan_name;
                    // The grade number is appended to the sprite name, so grade 3 loads
                    // "sprite_9011_1303.png"; the label key pads it to two digits, giving
                    // "grade_03".
                    imageGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", profileData.grade));
                    textGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", profileData.grade));
                    textTrophy.text = profileData.trophy.ToString();
                    // The deck-tab hero illustration is chosen by job in the same way, and
                    // SetNativeSize gives the image the sprite's own pixel size.
                    imageHeroIllust.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_7000_140{0}.png", profileData.hero_job));
                    imageHeroIllust.SetNativeSize();
                    ExObject.SetActive(imageHeroIllust.gameObject, false);
                    ExObject.SetActive(imageHeroIllust.gameObject, true);

                    ExObject.SetActive(heroPortrait.gameObject, true);
                    ExObject.SetActive(imageGrade.gameObject, true);

                    // 핵심 정보 (DB에서 가져온 값)
                    textTotalWon.text = profileData.total_won.ToString();
                    textTotalLost.text = profileData.total_lost.ToString();

                    // 직업별 전적 (DB에서 가져온 값)
                    string levelString = string.Empty;
                    string wonString = string.Empty;
                    string lostString = string.Empty;
                    for (int i = 0; i < profileData.job_info.Count; ++i)
                    {
                        levelString += profileData.job_info[i].lv.ToString();
                        wonString += profileData.job_info[i].won.ToString();
                        lostString += profileData.job_info[i].lost.ToString();
                        if (i < profileData.job_info.Count - 1)
                        {
                            levelString += '\n';
                            wonString += '\n';
                            lostString += '\n';
                        }
                    }
                    textLvValue.text = levelString;
                    textWonCounts.text = wonString;
                    textLostCounts.text = lostString;

                    // 계급 정보 (DB에서 가져온 값)
                    textBestSeason.text = profileData.best_season.ToString();
                    textLastSeason.text = profileData.last_season.ToString();
                    textLegendTrophy.text = profileData.legend_trophy.ToString();

                    // 덱공개 데이터 갱신
                    if ((int)profileData.is_own == 1)
                    {
                        // For the own profile the checkbox reflects public_deck (1 means public),
                        // and the checkbox and flag button are shown.
                        isPublicDeck = profileData.public_deck == 1 ? true : false;

                        ExObject.SetActive(checkSign, isPublicDeck);
                        ExObject.SetActive(buttonPublicDeck.gameObject, true);
                        ExObject.SetActive(buttonFlag.gameObject, true);
                    }
                    else
                    {   // 내 프로필이 아닌 경우
                        // 덱 탭 버튼                        
                        // 덱이 공개돼 있을때만.
                        ExObject.SetActive(tabs[1].tabObject, profileData.public_deck == 1 ? true : false);
                        
                        ExObject.SetActive(buttonPublicDeck.gameObject, false);
                        ExObject.SetActive(buttonFlag.gameObject, false);
                    }

                    // The flag comes with every profile response, so the image matches the viewed
                    // player rather than the last flag update.
                    UpdateUserFlag(profileData.flag);
                }
                break;

            // dack
            case ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Deck:
                {
                    // Existing card objects are destroyed and the dictionary cleared before
                    // rebuilding, so a repeated deck response replaces the list instead of adding
                    // to it.
                    Dictionary<string, InnerCardInfo>.Enumerator cardEnum = cards.GetEnumerator();
                    while (cardEnum.MoveNext())
                    {
                        InnerCardInfo e = cardEnum.Current.Value;
                        Destroy(e.cardObject.gameObject);
                    }
                    cards.Clear();                    

                    ProtoLobby_Profile.ProtoUserProfileDeck_Res res = proto.proto_user_profile_deck_res;

                    for (int i = 0; i < res.card_indices.Count; ++i)
                    {
                        // Card indices are dictionary keys, so each index must appear only once
                        // per response; Dictionary.Add throws on a repeated key.
                        string cardId = res.card_indices[i].card_index;
                        int count = res.card_indices[i].card_count;
                        InnerCardInfo info = new InnerCardInfo();

                        CardTable.CardTuple cardData = Singleton<TableManager>.Instance.cardTable[cardId];
                        // Each card is spawned into the current scroll container;
                        // OrganizeScrollView afterwards places it in the container for the current
                        // mode and sets which badges show.
                        GameObject cardObject = Instantiate(StaticVariable.GetCardShape(cardData), scrollRect.content.transform, false);
                        CardObject component = cardObject.AddComponent<CardObject>();
                        component.BindComponent();                        
                        component.Initialize(cardData); // 정보설정
                        component.DisableBorder();

                        // Every card gets a name plate with a small count badge and a separate
                        // large count badge as children; the current mode decides which of them is
                        // visible.
                        info.nameObject = Instantiate(SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.uiCardName, component.transform, false);
                        TextBinder textName = TextBinder.FindObjectByName(info.nameObject, "Text_Name");
                        textName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardName, cardData.cardIndex);

                        info.countSmallObject = ExObject.FindChild(info.nameObject, "Image_Count");
                        info.textSmallCount = TextBinder.FindObjectByName(info.nameObject, "Text_Count");

                        info.countLargeObject = Instantiate(SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.loadedCardCountObject, component.transform, false);
                        info.textLargeCount = TextBinder.FindObjectByName(info.countLargeObject, "Text_Count");

                        // Count is assigned after both count labels are bound, because its setter
                        // writes into them.
                        info.Count = count;
                        info.cardObject = component;
                        cards.Add(cardId, info);
                    }

                    // Layout runs first, then the statistics are recomputed from the rebuilt
                    // dictionary.
                    OrganizeScrollView();
                    CardTypeCounting();
                }
            break;

            // replay
            case ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Replay_v14:
                {
                    // Old rows are removed before the result is checked, so a failed response
                    // leaves the list empty and the next click on the tab asks again.
                    for (int i = 0; i < replayData.Count; ++i)
                    {
                        Destroy(replayData[i].go);
                    }
                    replayData.Clear();

                    ProtoLobby_Profile.ProtoUserProfileReplay_Res_v14 res = proto.proto_user_profile_replay_res_v14;
                    if( 1 != res.result.result )
                        break;

                    for (int i = 0; i < res.replay_datas.Count; ++i)
                    {
                        // Entries where either player has hero_job 0 are skipped; data.seq keeps
                        // the server position i, so seq values can have gaps.
                        if (res.replay_datas[i].players[0].hero_job == 0 || res.replay_datas[i].players[1].hero_job == 0)
                        {
                            continue;
                        }

                        InnerReplayData data = new InnerReplayData();
                        data.go = Instantiate(loadedElementRaplayData, scrollReplay.content.transform, false);
                        data.rawDataSeq = res.replay_datas[i].raw_data_seq;
                        data.recordIndex = res.replay_datas[i].record_index;
                        data.userArrayIndex = res.replay_datas[i].user_array_index;
                        data.seq = i;
                        ExObject.SetActive(data.go, true);

                        Button buttonShare = ExObject.GetComponentInChild<Button>(data.go, "Button_Share");
                        Button buttonPlay = ExObject.GetComponentInChild<Button>(data.go, "Button_Play");
                        // data and both buttons are declared inside the loop, so each listener
                        // captures its own row.
                        buttonShare.onClick.AddListener(() => { OnButtonReplayShare(buttonShare, data); });
                        buttonPlay.onClick.AddListener(() => { OnButtonReplayPlay(buttonPlay, data); });
                        replayData.Add(data);

                        // A replay already shared has its Share button hidden.
                        if (res.replay_datas[i].is_share == 1)
                        {
                            ExObject.SetActive(buttonShare.gameObject, false);
                        }

                        //Replay시 로스트는 안까버림.
                        if(res.replay_datas[i].raw_data_seq == 0)
                        {
                            ExObject.SetActive(buttonShare.gameObject, false);
                            ExObject.SetActive(buttonPlay.gameObject, false);
                        }

                        // The result image is initialised and then set by winner_array_index: 0
                        // selects the UnSelect state, and any other value selects the Select
                        // state.
                        ImageChanger ic = ExObject.GetComponentInChild<ImageChanger>(data.go, "Image_Result");
                        ic.Init();
                        if (res.replay_datas[i].winner_array_index == 0)
                        {
                            ic.UnSelect();
                        }
                        else
                        {
                            ic.Select();
                        }

                        // trophy
                        TextBinder textTrophy = TextBinder.FindObjectByName(data.go, "Text_Trophy");
                        // A three-section custom format: positive values get a green "+" prefix,
                        // negative values a red "-" prefix (the negative section prints the
                        // absolute value), and zero prints plain "0"; for example 12 gives
                        // "<color=#00ff00>+12" and -5 gives "<color=#ff0000>-5".
                        textTrophy.text = string.Format("{0:'<color=#00ff00>+'0;'<color=#ff0000>-'0;0}", res.replay_datas[i].trophy);

                        // time
                        TextBinder textTime = TextBinder.FindObjectByName(data.go, "Text_Time");
                        // write_date is converted with the DB time-server setting of
                        // DateTimeControl.
                        textTime.text = DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, res.replay_datas[i].write_date);

                        // user data
                        EnumBattleType type = res.replay_datas[i].battle_type;
                        SetReplayPlayer(ExObject.FindChild(data.go, "Object_User_1"), res.replay_datas[i].players[0], type);
                        SetReplayPlayer(ExObject.FindChild(data.go, "Object_User_2"), res.replay_datas[i].players[1], type);
                    }
                }
                break;

            // 덱공개 응답
            case ProtoLobby_Profile.EnumPacketIndex.ePublic_Deck_v14:
                {
                    // Only a successful answer updates isPublicDeck and the check mark; a failure
                    // leaves both unchanged.
                    if (proto.proto_public_deck_res_v14.result.result == 1)
                    {
                        isPublicDeck = proto.proto_public_deck_res_v14.public_state == 1 ? true : false;
                        ExObject.SetActive(checkSign, isPublicDeck);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Fills one player panel of a freshly cloned replay row. The flag follows the same rule as
    /// UpdateUserFlag (0 hides it, otherwise a four-digit sprite name), and the box image is hidden
    /// unless the battle was eRankedMatch or eRankedMatch_AI.
    /// </summary>
    private void SetReplayPlayer(GameObject playerObject, ProtoLobby_Profile.ProtoUserProfileReplay_Res_v14.InnerPlayer player, EnumBattleType battleType)
    {
        TextBinder textName = TextBinder.FindObjectByName(playerObject, "Text_User_Name");
        textName.text = player.name;

        TextBinder textClan = TextBinder.FindObjectByName(playerObject, "Text_Clan_Name");
        textClan.text = player.clan_name;

        TextBinder textTrophy = TextBinder.FindObjectByName(playerObject, "Text_Trophy");
        textTrophy.text = player.trophy.ToString();

        Image heroPortrait = ExObject.GetComponentInChild<Image>(playerObject, "Image_Portrait");
        // Same skin-table lookup as the profile header: job first, then skin.
        heroPortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[player.hero_job][player.hero_skin].heroIndex);
        Image flag = ExObject.GetComponentInChild<Image>(playerObject, "Image_Flag");
        if (player.flag == 0)
        {
            ExObject.SetActive(flag.gameObject, false);
        }
        else
        {
            ExObject.SetActive(flag.gameObject, true);
            flag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", player.flag));
        }

        // arena 가 아니면 box 제거
        if (battleType != EnumBattleType.eRankedMatch &&
            battleType != EnumBattleType.eRankedMatch_AI)
        {
            ExObject.SetActive(ExObject.FindChild(playerObject, "Image_Box"), false);
        }
    }

    private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        // Every lobby message is offered to both handlers in turn, and each one filters by its own
        // packet group.
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
        on_room_server_message(serverIndex, msg);
    }

    //---------Button Function---------
    private bool OnButtonBack()
    {
        // Deactivates first, then returns either through returnPlace or to the main menu;
        // returnPlace is cleared so a later Activation does not reuse it.
        DeActivation();

        if (returnPlace != null)
        {
            returnPlace();
        }
        else
        {
            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true);
        }

        returnPlace = null;
        return true;
    }

    /// <summary>
    /// Public entry for switching tabs by index; it goes through the same path as a click,
    /// including the lazy requests.
    /// </summary>
    public void OnButtonTab(int tabIndex)
    {
        OnButtonTab(tabs[tabIndex]);
    }

    private void OnButtonTab(TabInfo info)
    {
        // Clicking the tab that is already current does nothing, so it never sends a second
        // request.
        if (tabs.curTabIndex == info.seq)
            return;

        tabs.Select(info.seq);

        switch (info.seq)
        {
            case 0:
                // 별 필요 없음. 직업별 전적
                break;

            case 1:
                // 덱 정보 요청
                if (cards.Count == 0)
                {
                    RequestProfileDeck();
                }
                break;

            case 2:
                // Replays follow the same rule: an empty replayData list triggers a request when
                // the tab is opened.
                if (replayData.Count == 0)
                {
                    RequestProfileReplay();
                }
                break;
        }
    }

    private void OnButtonScrollZoom()
    {
        // Flips the mode and re-lays out the cards that already exist, without contacting the
        // server.
        isLarge = !isLarge;
        OrganizeScrollView();
    }

    /// <summary>
    /// Large mode shows card descriptions, hides the name plates and shows the large count badge
    /// only for counts above 1; small mode does the reverse with the small badge. Each card is
    /// moved under the active container with worldPositionStays false, so it takes its layout from
    /// the new parent.
    /// </summary>
    private void OrganizeScrollView()
    {
        if (isLarge)
        {
            for (int i = 0; i < imageChanger.Length; ++i)
            {
                imageChanger[i].UnSelect();
            }

            scrollRect.content = scrollContentLarge;

            // 리스트, 리로드
            Dictionary<string, InnerCardInfo>.Enumerator cardEnum = cards.GetEnumerator();
            while(cardEnum.MoveNext())
            {
                InnerCardInfo info = cardEnum.Current.Value;
                info.cardObject.transform.SetParent(scrollRect.content.transform, false);
                info.cardObject.DescriptionActivation(true);
                ExObject.SetActive(info.nameObject, false);

                ExObject.SetActive(info.countSmallObject, false);
                if (info.Count > 1)
                {
                    ExObject.SetActive(info.countLargeObject, true);
                }
                else {
                    ExObject.SetActive(info.countLargeObject, false);
                }
            }
        }
        else
        {
            for (int i = 0; i < imageChanger.Length; ++i)
            {
                imageChanger[i].Select();
            }

            scrollRect.content = scrollContentSmall;

            // 리스트, 리로드
            Dictionary<string, InnerCardInfo>.Enumerator cardEnum = cards.GetEnumerator();
            while (cardEnum.MoveNext())
            {
                InnerCardInfo info = cardEnum.Current.Value;
                info.cardObject.transform.SetParent(scrollRect.content.transform, false);
                info.cardObject.DescriptionActivation(false);
                ExObject.SetActive(info.nameObject, true);

                ExObject.SetActive(info.countLargeObject, false);
                if (info.Count > 1)
                {
                    ExObject.SetActive(info.countSmallObject, true);
                }
                else
                {
                    ExObject.SetActive(info.countSmallObject, false);
                }
            }
        }
    }

    private void OnButtonReplayShare(Button button, InnerReplayData data)
    {
        // The button stays disabled until the eReplay_Share response arrives: success hides it,
        // while other results re-enable it.
        this.currentButton = button;
        this.currentButton.interactable = false;
        LoadingProgress.Show();
        ProtoLobby_Replay proto = new ProtoLobby_Replay();
        proto.packet_index = (int)ProtoLobby_Replay.EnumPacketIndex.eReplay_Share;
        proto.proto_replay_share_req = new ProtoLobby_Replay.ProtoReplayShare_Req();
        // Share identifies the replay by recordIndex, whereas Play uses rawDataSeq.
        proto.proto_replay_share_req.identifier = data.recordIndex;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Replay, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);

        GoogleAnalyticsHelper.LogEvent("PlayEvent", "Replay", "Share", 1);
    }

    private void OnButtonReplayPlay(Button button, InnerReplayData data)
    {
        // Disables the pressed button and stores it and the viewer's player index; the download
        // then runs as one header response followed by data chunks handled in
        // on_room_server_protobuf_message.
        button.interactable = false;
        currentButton = button;
        userArrayIndex = data.userArrayIndex;        

        LoadingProgress.Show();
        ProtoLobby_Replay proto = new ProtoLobby_Replay();
        proto.packet_index = (int)ProtoLobby_Replay.EnumPacketIndex.eReplay_Data;
        proto.proto_replay_data_req = new ProtoLobby_Replay.ProtoReplayData_Req();
        proto.proto_replay_data_req.identifier = data.rawDataSeq;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Replay, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);

        GoogleAnalyticsHelper.LogEvent("PlayEvent", "Replay", "View", 1);
    }

    //---------View Function---------
    private void CardTypeCounting()
    {
        // Cost buckets: cost 1 or less goes to index 0, cost 7 or more to index 6, and otherwise
        // to cost minus 1; for example cost 4 goes to index 3. Each bucket adds the card's copy
        // count, not 1.
        int[] cost = new int[7];        // 1~7이상
        int[] cardType = new int[4];    // spell(c1),  entity(c2), ranged(c3), melee(c4) 순서
        int totalCards = 0;
        int totalCost = 0;
        int maxAmount = 0;

        Dictionary<string, InnerCardInfo>.Enumerator cardEnum = cards.GetEnumerator();
        while (cardEnum.MoveNext())
        {
            InnerCardInfo e = cardEnum.Current.Value;
            string cardIndex = cardEnum.Current.Key;
            CardTable.CardTuple cardData = Singleton<TableManager>.Instance.cardTable[cardIndex];

            if (cardData.cost <= 1)
            {
                cost[0] += e.Count;
            }
            else if (cardData.cost >= 7)
            {
                cost[6] += e.Count;
            }
            else {
                cost[cardData.cost - 1] += e.Count;
            }

            // Type 1 adds to cardType[0] and type 2 to cardType[1]; other types add to neither.
            switch (cardData.type)
            {
                case 1:
                    cardType[0] += e.Count;
                    break;
                case 2:
                    cardType[1] += e.Count;
                    break;
            }

            // Every card also counts in exactly one of cardType[3] (department 0) or cardType[2]
            // (any other department).
            switch (cardData.department)
            {
                case 0:
                    cardType[3] += e.Count;
                    break;
                default:
                    cardType[2] += e.Count;
                    break;
            }

            // The total uses the real cost rather than the bucket, so a cost-9 card adds 9 per
            // copy.
            totalCost += cardData.cost * e.Count;
            totalCards += e.Count;
        }

        // All gauges share the largest bucket as their maximum, so the tallest bar is full; with a
        // maximum of 5, a bucket of 2 fills 40%. When the deck is empty every maximum and value is
        // 0.
        for (int i = 0; i < cost.Length; ++i)
        {
            maxAmount = Mathf.Max(cost[i], maxAmount);
        }

        for (int i = 0; i < costInfos.Count; ++i)
        {
            costInfos[i].slider.minValue = 0.0f;
            costInfos[i].slider.maxValue = maxAmount;
            costInfos[i].slider.value = cost[i];
            costInfos[i].textAmount.text = cost[i].ToString();
        }

        // Each figure label takes the cardType entry at the same index; the final entry, the
        // average label, is skipped here.
        for (int i = 0; i < cardFigures.Count - 1; ++i)
        {
            cardFigures[i].text = cardType[i].ToString();
        }

        // Zero cards shows "0" rather than dividing by zero; otherwise the average has one decimal
        // place, so three cards of cost 2 and two of cost 5 give 16 / 5, shown as "3.2".
        if (totalCards == 0)
        {
            cardFigures[4].text = string.Format("0");
        }
        else {
            cardFigures[4].text = string.Format("{0:F1}", (float)totalCost / (float)totalCards);
        }
    }

    //----------Private send packet function----------
    private void OnCheckBoxPublicDeck()
    {
        ProtoLobby_Profile proto = new ProtoLobby_Profile();
        proto.packet_index = (int)ProtoLobby_Profile.EnumPacketIndex.ePublic_Deck_v14;
        proto.proto_public_deck_req_v14 = new ProtoLobby_Profile.ProtoPublicDeck_Req_v14();

        // deck open true == 1 , deck close false == 0
        proto.proto_public_deck_req_v14.public_state = isPublicDeck == true ? 0 : 1;

        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Profile, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    private void RequestProfileData()
    {
        ProtoLobby_Profile proto = new ProtoLobby_Profile();
        proto.packet_index = (int)ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Data_v14;
        proto.proto_user_profile_data_req_v14 = new ProtoLobby_Profile.ProtoUserProfileData_Req_v14();
        // The response is handled in the eUser_Profile_Data_v14 case above.
        proto.proto_user_profile_data_req_v14.user_name = userName;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Profile, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    private void RequestProfileDeck()
    {
        ProtoLobby_Profile proto = new ProtoLobby_Profile();
        proto.packet_index = (int)ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Deck;
        proto.proto_user_profile_deck_req = new ProtoLobby_Profile.ProtoUserProfileDeck_Req();    
        // Asks for the deck of the shown user; the reply rebuilds the cards dictionary.
        proto.proto_user_profile_deck_req.user_name = userName;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Profile, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    private void RequestProfileReplay()
    {
        ProtoLobby_Profile proto = new ProtoLobby_Profile();
        proto.packet_index = (int)ProtoLobby_Profile.EnumPacketIndex.eUser_Profile_Replay_v14;
        proto.proto_user_profile_replay_req_v14 = new ProtoLobby_Profile.ProtoUserProfileReplay_Req_v14();
        // Unlike the data and deck requests, this one carries no user name, only req set to 1.
        proto.proto_user_profile_replay_req_v14.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_Profile, proto);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    // 리플레이, Lobby Room Server Control
    //--------------message process---------------
    public void on_room_server_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        // Parses the header and passes it to the replay-group handler, which is the second
        // consumer of each message after the profile handler.
        ProtocolUtility.HeaderProcess(msg, on_room_server_protobuf_message);
    }

    /// <summary>
    /// Handles the replay packet group: the download header, the data chunks and the share result.
    /// The download and share paths rely on currentButton having been set by the button that
    /// started them.
    /// </summary>
    public void on_room_server_protobuf_message(ProtoHeader protoHeader)
    {
        bool isMine;
        ProtoLobby_Replay proto = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Replay>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_Replay, out isMine);

        if (isMine == false)
            return;

        switch ((ProtoLobby_Replay.EnumPacketIndex)proto.packet_index)
        {
            case ProtoLobby_Replay.EnumPacketIndex.eReplay_Data_Header:
                switch (proto.proto_replay_data_header_res.result.result)
                {
                    case (int)ProtoResult.EnumResult.eSuccess:
                        // A negative total size is rejected before any buffer is allocated.
                        if (proto.proto_replay_data_header_res.total_size < 0)
                        {
                            OnReplayDataInvalid();
                            return;
                        }
                        recordingData = new byte[proto.proto_replay_data_header_res.total_size];
                        recordingFileSize = proto.proto_replay_data_header_res.total_size;
                        // The file extension decides how the finished download is unpacked; any
                        // extension other than ".zip" or ".gz" is treated as plain recording
                        // bytes.
                        if (proto.proto_replay_data_header_res.file_extension.EndsWith(".zip") == true)
                        {
                            fileType = 1;
                        }
                        else if(proto.proto_replay_data_header_res.file_extension.EndsWith(".gz") == true)
                        {
                            fileType = 2;
                        }
                        else{  // 이전 plain 버전
                            fileType = 0;
                        }
                        // Sets SharpZipLib's global code page for entry names to UTF-8 so that
                        // non-ASCII entry names decode properly; this setting applies to all later
                        // zip use in the process.
                        ZipStrings.CodePage = System.Text.Encoding.UTF8.CodePage;   // zip 파일 한글 깨짐 방지 
                        break;
                    case (int)ProtoResult.EnumResult.eProfile_Replay_Data_Not_Found:
                        LoadingProgress.Hide();
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10007"),
                            Popup.ButtonKind.eOne_Button);
                        // Re-enables the Play button that started the download, so the user can
                        // try again.
                        currentButton.interactable = true;
                        break;
                    case (int)ProtoResult.EnumResult.eDBError:
                        LoadingProgress.Hide();
                        currentButton.interactable = true;
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_replay_data_header_res.result.code),
                            Popup.ButtonKind.eOne_Button);
                        break;
                    default:
                        LoadingProgress.Hide();
                        currentButton.interactable = true;
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_replay_data_header_res.result.result),
                            Popup.ButtonKind.eOne_Button);
                        break;
                }
                break;

            case ProtoLobby_Replay.EnumPacketIndex.eReplay_Data:
                // Chunks that arrive without a successful header, or after the download was
                // rejected, are ignored.
                if (recordingData == null)
                {
                    return;
                }

                byte[] chunkData = proto.proto_replay_data_res.recording_data;
                int chunkOffset = proto.proto_replay_data_res.offset;
                int chunkSize = proto.proto_replay_data_res.current_size;
                // Checks that the offset is not negative, the size fits inside the chunk array and
                // the chunk fits inside the buffer; it tests offset > length - size instead of
                // offset + size > length so the sum cannot overflow.
                if (chunkData == null || chunkOffset < 0 || chunkSize < 0 || chunkSize > chunkData.Length ||
                    chunkOffset > recordingData.Length - chunkSize)
                {
                    OnReplayDataInvalid();
                    return;
                }

                Array.Copy( chunkData, 0, recordingData, chunkOffset, chunkSize);
                int currentPos = chunkOffset + chunkSize;

                // Completion is judged by where this chunk ends, so the download finishes as soon
                // as a chunk reaching total_size is copied.
                if (currentPos >= recordingFileSize)
                {
                    // For zip data, the first file entry whose name ends in ".rec" replaces
                    // recordingData with its unpacked bytes; if no such entry exists, the buffer
                    // keeps the raw zip bytes.
                    if (fileType == 1)
                    {
                        Stream istream = new MemoryStream(recordingData);

                        ZipFile zipFile = new ZipFile(istream);
                        foreach (ZipEntry zipEntry in zipFile) {
                            if (zipEntry.IsFile == false) {
                                continue;
                            }
                            String fileName = zipEntry.Name;
                            if (fileName.EndsWith(".rec") == true) {
                                byte[] entryBuffer = new byte[ 4096 ];
                                using (Stream zipStream = zipFile.GetInputStream(zipEntry))
                                using (MemoryStream entryStream = new MemoryStream())
                                {
                                    StreamUtils.Copy(zipStream, entryStream, entryBuffer);
                                    recordingData = entryStream.ToArray();
                                }
                                break;
                            }
                        }
                    }
                    else if (fileType == 2)
                    {  //  Gzip 인 경우 
                        // For gzip data the whole buffer is inflated and replaces recordingData.
                        byte[] tmpBuffer = new byte[ 4096 ];
                        using (Stream gzipStream = new MemoryStream( recordingData ))           
                        using (GZipInputStream inflater = new GZipInputStream(gzipStream))
                        using (MemoryStream outStream = new MemoryStream())
                        {
                           StreamUtils.Copy(inflater, outStream, tmpBuffer);
                           recordingData = outStream.ToArray();
                        }
                    }
                    // Installs a new Replayer globally before parsing and fills its queue in
                    // place.
                    StaticVariable.rePlayer = new Replayer();
                    int currPos = 0;
                    {
                        int packetSize;
                        {
                            ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoRecordingHeader header = new ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoRecordingHeader();
                            // Recording layout: four 32-bit integers (checksum, group, index,
                            // header length), then the protobuf header, then the events. With a
                            // header length of 20, the events start at byte 36.
                            currPos = currPos + 4; // skip checksum
                            currPos = currPos + 4; // skip protocol group;
                            currPos = currPos + 4; // packet index;
                            // Confirms that the length field exists; this also ensures the twelve
                            // skipped bytes before it are present.
                            if (recordingData.Length - currPos < 4)
                            {
                                OnReplayDataInvalid();
                                return;
                            }
                            // BitConverter reads in the machine's byte order, which must match the
                            // byte order the recording was written in.
                            packetSize = BitConverter.ToInt32(recordingData, currPos);
                            currPos = currPos + 4;
                            // Rejects a negative length or one that runs past the buffer,
                            // comparing against the remaining bytes so the sum cannot overflow.
                            if (packetSize < 0 || packetSize > recordingData.Length - currPos)
                            {
                                OnReplayDataInvalid();
                                return;
                            }
                            
                            // parse headerdata
                            MemoryStream inputStream = new MemoryStream(recordingData, currPos, packetSize);
                            ProtocolUtility.protoBufSerializer.Deserialize(inputStream, header, typeof(ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoRecordingHeader), packetSize);
                            currPos = currPos + packetSize;
                            // The viewer's index stored from the replay row must address a player
                            // in the header, otherwise the whole replay is rejected.
                            if (header.players == null || userArrayIndex < 0 || userArrayIndex >= header.players.Count)
                            {
                                OnReplayDataInvalid();
                                return;
                            }
                            StaticVariable.rePlayer.userUUID = header.players[userArrayIndex].uuid;
                            // Each event is group, time and size as 32-bit integers (12 bytes),
                            // followed by size data bytes; an event of size 8 at byte 36 covers
                            // bytes 36 to 55, so the next starts at 56. A truncated tail rejects
                            // the whole replay.
                            while ( currPos < recordingData.Length) {
                                if (recordingData.Length - currPos < 12)
                                {
                                    OnReplayDataInvalid();
                                    return;
                                }
                                Replayer.EventData ed = new Replayer.EventData();
                                ed.group = BitConverter.ToInt32(recordingData, currPos);
                                currPos = currPos + 4;
                                ed.time = BitConverter.ToInt32(recordingData, currPos);
                                currPos = currPos + 4;
                                int dataSize = BitConverter.ToInt32(recordingData, currPos);
                                currPos = currPos + 4;
                                if (dataSize < 0 || dataSize > recordingData.Length - currPos)
                                {
                                    OnReplayDataInvalid();
                                    return;
                                }
                                ed.data = new byte[dataSize];
                                Array.Copy(recordingData, currPos, ed.data, 0, dataSize);
                                currPos = currPos + dataSize;
                                StaticVariable.rePlayer.queueData.Add(ed);
                            }
                            // Only after the full parse succeeds does the profile close (unhooking
                            // this handler and destroying the rows), playback start, and the room
                            // connect type reset to None.
                            LoadingProgress.Hide();

                            DeActivation();
                            StaticVariable.rePlayer.Play();
                            SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.connectType = RoomManager.ConnectType.None;
                        }
                    }
                }
                break;

            case ProtoLobby_Replay.EnumPacketIndex.eReplay_Share:
                switch (proto.proto_replay_share_res.result.result)
                {
                    case (int)ProtoResult.EnumResult.eSuccess:
                        LoadingProgress.Hide();
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "profile_10001"),
                            Popup.ButtonKind.eOne_Button);
                        // A successful share hides the Share button and does not re-enable it,
                        // because the replay is now shared.
                        ExObject.SetActive(currentButton.gameObject, false);
                        break;
                    case (int)ProtoResult.EnumResult.eProfile_Replay_Data_Not_Found:
                        LoadingProgress.Hide();
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10007"),
                            Popup.ButtonKind.eOne_Button);
                        // On failure the Share button becomes clickable again so the user can
                        // retry.
                        currentButton.interactable = true;
                        break;
                    case (int)ProtoResult.EnumResult.eDBError:
                        LoadingProgress.Hide();
                        currentButton.interactable = true;
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_replay_share_res.result.code),
                            Popup.ButtonKind.eOne_Button);
                        break;
                    default:
                        LoadingProgress.Hide();
                        currentButton.interactable = true;
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), proto.proto_replay_share_res.result.result),
                            Popup.ButtonKind.eOne_Button);
                        break;
                }
                break;
        }
    }

    private void OnReplayDataInvalid()
    {
        // Clearing the buffer makes any further chunks of the same download get ignored; the
        // button is re-enabled if one was recorded, and a generic error popup is shown.
        recordingData = null;
        LoadingProgress.Hide();
        if (currentButton != null)
        {
            currentButton.interactable = true;
        }
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"),
            Popup.ButtonKind.eOne_Button);
    }

    //--------------Private Class---------------
    private class InnerCardInfo
    {
        /// <summary>
        /// Root of the spawned card; the name plate and the large count badge are its children, so
        /// destroying it removes them as well.
        /// </summary>
        public CardObject cardObject;
        public GameObject nameObject;
        public GameObject countLargeObject;
        public TextBinder textLargeCount;
        public GameObject countSmallObject;
        public TextBinder textSmallCount;
        /// <summary>
        /// Backing value for Count; assigning the field directly skips the badge text update.
        /// </summary>
        public int count;

        /// <summary>
        /// The setter writes "X" plus the value into both badges only when the value is above 1, so
        /// 3 gives "X3"; for 1 the text is left untouched, and OrganizeScrollView hides the badges
        /// for such cards. Both text fields must be bound before it is assigned.
        /// </summary>
        public int Count
        {
            get
            {
                return count;
            }
            set
            {
                count = value;
                if (value > 1)
                {
                    textSmallCount.text = string.Format("X{0}", value);
                    textLargeCount.text = textSmallCount.text;
                }
            }
        }
    }

    private class InnerCostInfo
    {
        /// <summary>
        /// Gauge for one cost bucket; CardTypeCounting sets its range from 0 to the largest bucket.
        /// </summary>
        public Slider slider;
        public TextBinder textAmount;
    }

    private class InnerReplayData
    {
        public GameObject go;
        /// <summary>
        /// Position of the entry in the server's list, including entries that were skipped.
        /// </summary>
        public int seq;
        /// <summary>
        /// Identifier sent by the share request.
        /// </summary>
        public enInt32 recordIndex;
        /// <summary>
        /// Identifier sent by the play request; 0 marks a row with no downloadable recording.
        /// </summary>
        public enInt32 rawDataSeq;
        /// <summary>
        /// Index of the viewer among the recording's players, stored into the component's
        /// userArrayIndex field when Play is pressed.
        /// </summary>
        public enInt32 userArrayIndex;
    }
}
