/*
 * Runs the lobby's main menu screen. Initialize finds and wires its UI once. Activation shows the
 * screen, subscribes to lobby server messages and asks the server for menu data. DeActivation
 * removes those subscriptions and hides the screen before another lobby screen takes over. Replies
 * reach on_message, are decoded in on_protobuf_message and copied into StaticVariable, and
 * MakeMainMenu reads them from there to fill the hero, grade, jewel and name widgets. A one-second
 * Timer started in Activation drives the reward box countdowns, a two-second chat preview cycle
 * and the rewarded ad cooldown, sharing that state with the server reply handlers.
 */
using UnityEngine;
using FreeNetUnity;
using uTools;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using System;
using System.Text;
using System.Collections.Generic;

using ProtoBuf;
using ProtoCommon;
using ProtoHeaderPackage;
using ProtoBufLobby_MainMenu;
using FreeNet;
using ProtoBufLobby_Friend;

/// <summary>
/// Initialize must run before Activation, since Activation, the timer and every reply handler use
/// widgets that only Initialize looks up, and Initialize leaves the whole menu inactive until
/// Activation shows it.
/// </summary>
public class LobbyMainMenu : MonoBehaviour
{
    //====================================================================================
    //  Member
    //====================================================================================

    public class RewardBoxInfo
    {
        /// <summary>
        /// A productSeq of -1 marks a slot the last main menu reply left empty, because that reply
        /// resets every slot to -1 before filling the ones it lists.
        /// </summary>
        public enInt32 productSeq;          // bat.tbl_product_box.product_seq
        public enInt32 productIndex;        // tbl_product_box.product_seq
        /// <summary>
        /// One reward slot; its position in rewardBoxes follows the order of the Image_Reward_Box
        /// children and matches the order of reward_box entries in the main menu reply.
        /// </summary>
        public Image imageBox;
        public TextBinder textRemainTime;
        public GameObject openObject;
        public GameObject boxObject;
        public GameObject barObject;
        /// <summary>
        /// Countdown set from seconds sent by the server; RemainTime() of zero or more shows the
        /// time text, below zero switches the slot to its opened look.
        /// </summary>
        public DateTimeControl remainTime = new DateTimeControl();
        /// <summary>
        /// Only active slots show the time bar; inactive ones use the "default" frame color.
        /// </summary>
        public bool isActive;
        public Image imageFrame;
        /// <summary>
        /// Color table read by key, using "active", "expired" and "default" in UpdateRewardBox.
        /// </summary>
        public ImageColors colors;
        public GameObject activeFrame;

        /// <summary>
        /// Marker under the bottom reward button, shown only for slots that the main menu reply
        /// filled.
        /// </summary>
        public GameObject objectExist;
    }
    /// <summary>
    /// Filled once in Initialize, one entry per reward box child; later code indexes it by slot
    /// number and never adds or removes entries.
    /// </summary>
    private List<RewardBoxInfo> rewardBoxes = new List<RewardBoxInfo>();

    /// <summary>
    /// Initialize binds this to UpdateRewardProduct, so a caller holding the delegate can push a
    /// single slot's state and trigger a full redraw.
    /// </summary>
    public delegate void DelegateUpdateRewardProduct(int productSeq, int productIndex, int remainTime, bool isActive);
    public DelegateUpdateRewardProduct delegateUpdateRewardProduct;

    /// <summary>
    /// Called once per slot on every UpdateRewardBox pass, which the timer makes at least once a
    /// second while the menu is active; it is checked for null before each call.
    /// </summary>
    public delegate void DelegateUpdateRewardProductTime(RewardBoxInfo rewardBox);
    public DelegateUpdateRewardProductTime delegateUpdateRewardProductTime;
    //-------------------------------------------------------
    // Property
    //-------------------------------------------------------

    public GameObject pivotHero;
    private Image heroPortrait;
    private TextBinder textUserID;
    private TextBinder textClanName;
    private Image userFlag;

    private Image imageGrade;
    private TextBinder textGrade;
    private TextBinder textTrophy;

    //-------------------------------------------------------
    private GameObject uiMainMenuObject;

    //-------------------------------------------------------
    private TextBinder textHeroName;
    private TextBinder textHeroJob;
    private TextBinder textHeroLv;

    private TextBinder textJewelCount;

    //-------------------------------------------------------
    private GameObject rootUserInfo;
    private GameObject rootUserGrade;
    /// <summary>
    /// Tween on the reward box strip, reset to its start in Initialize; OnButtonReward plays it
    /// forward or backward.
    /// </summary>
    private TweenPath tweenRewardBox;
    /// <summary>
    /// False means the next reward button press plays the tween forward; each press flips it.
    /// </summary>
    private bool tweenRewardToggle;
    //-------------------------------------------------------

    private enString roomUUID;

    //-------------------------------------------------------
    private GameObject popupBattleObject;

    //-------------------------------------------------------
    private bool requestChat;

    /// <summary>
    /// Chat preview panel, hidden until the first chat preview reply arrives.
    /// </summary>
    private GameObject objectChatPreview;
    private TextBinder textChat;
    /// <summary>
    /// Pending preview lines; ShowChatMessage takes them from the end, so lines appear in reverse
    /// of the order the server sent them.
    /// </summary>
    private List<string> chatPreview = new List<string>();
    /// <summary>
    /// Alternates 0 and 1 on each timer tick, so the chat preview advances only on every second
    /// tick.
    /// </summary>
    private int chatTimeCount = 0;


    /// <summary>
    /// Cooldown until the next ad may be watched, set from the ad state and ad complete replies.
    /// </summary>
    private DateTimeControl adRemainTime = new DateTimeControl();
    private GameObject objectAD;
    private Button buttonAD;
    private TextBinder textRemainADTime;
    /// <summary>
    /// True once the server reports the limit case; the ad button then stays pressable but only
    /// shows a popup.
    /// </summary>
    private bool adLimit;

    /// <summary>
    /// Both share buttons stay hidden until the first-menu reply decides whether each may be shown.
    /// </summary>
    private Button buttonFacebookShare;
    private Button buttonTwitterShare;

    //-------------------------------------------------------
    private Dictionary<AlarmManager.AlarmPivot, GameObject> alarmpPivots = new Dictionary<AlarmManager.AlarmPivot, GameObject>();

    //====================================================================================
    //  CEvents
    //====================================================================================

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    /// <summary>
    /// Looks up every widget by child name under this object, wires the button handlers and alarm
    /// badges, and hides most parts. The name lookups must match the scene hierarchy, or the
    /// returned components are used without further checks.
    /// </summary>
    public void Initialize()
    {
        uiMainMenuObject = gameObject;

        // 조작 버튼 이벤트 등록
        GameObject parent = ExObject.FindChild(uiMainMenuObject, "Main_Menu");

        // 덱
        Button button = ExObject.GetComponentInChild<Button>(parent, "Button_Deck");
        button.onClick.AddListener(() => { OnButtonSelectDeck(); });

        // 싱글
        button = ExObject.GetComponentInChild<Button>(parent, "Button_Single");
        button.onClick.AddListener(OnButtonSingle);

        // 클랜
        button = ExObject.GetComponentInChild<Button>(parent, "Button_Clan");
        button.onClick.AddListener(OnButtonClan);

        // 대전
        button = ExObject.GetComponentInChild<Button>(parent, "Button_Battle");
        button.onClick.AddListener(() => { OnButtonBattle(); });


        // 히어로
        button = ExObject.GetComponentInChild<Button>(uiMainMenuObject, "Button_Hero");
        button.onClick.AddListener(() => { OnHeroButton(); });

        // The bottom bar holds the shop and reward buttons; the reward button's children are used
        // again further down for slot markers and the reward alarm.
        GameObject rootDown = ExObject.FindChild(uiMainMenuObject, "Down_Menu");

        // 상점
        button = ExObject.GetComponentInChild<Button>(rootDown, "Button_Shop");
        button.onClick.AddListener(OnButtonShop);

        GameObject rewardBoxImageObject = ExObject.FindChild(uiMainMenuObject, "Image_Reward_Box");
        // Builds one RewardBoxInfo per child in child order; each slot starts with its box, bar
        // and open label hidden until the server fills it.
        for (int i = 0; i < rewardBoxImageObject.transform.childCount; ++i)
        {
            GameObject rewardRoot = rewardBoxImageObject.transform.GetChild(i).gameObject;

            RewardBoxInfo rewardInfo = new RewardBoxInfo();
            rewardInfo.boxObject = ExObject.FindChild(rewardRoot, "Object_Box");
            rewardInfo.imageBox = ExObject.GetComponentInChild<Image>(rewardInfo.boxObject, "Image_Box");
            rewardInfo.colors = rewardRoot.GetComponentInChildren<ImageColors>();

            rewardInfo.barObject = ExObject.FindChild(rewardInfo.boxObject, "Image_Text_Bar");
            rewardInfo.textRemainTime = TextBinder.FindObjectByName(rewardInfo.barObject, "Text_Time");
            rewardInfo.openObject = ExObject.FindChild(rewardInfo.barObject, "Text_Open");
            rewardInfo.activeFrame = ExObject.FindChild(rewardInfo.boxObject, "Image_Active_Frame");
            rewardInfo.imageFrame = ExObject.GetComponentInChild<Image>(rewardRoot, "Image_Frame");

            ExObject.SetActive(rewardInfo.openObject, false);
            ExObject.SetActive(rewardInfo.boxObject, false);
            ExObject.SetActive(rewardInfo.barObject, false);

            Button buttonReward = rewardInfo.imageBox.GetComponent<Button>();
            // The loop variable i is shared by all iterations of the for loop, so a per-iteration
            // copy is captured; without it every box button would pass the final count as its
            // index.
            int index = i;
            buttonReward.onClick.AddListener(() => { OnButtonRewardBox(buttonReward, index, rewardInfo); });

            rewardBoxes.Add(rewardInfo);
        }
        // Resetting here puts the strip at its start position so the first OnButtonReward press
        // plays forward, which matches tweenRewardToggle starting as false.
        tweenRewardBox = rewardBoxImageObject.GetComponent<TweenPath>();
        tweenRewardBox.ResetToBeginning();

        Button buttonReward2 = ExObject.GetComponentInChild<Button>(rootDown, "Button_Reward");
        buttonReward2.onClick.AddListener(OnButtonReward);

        GameObject rewardBoxExitObject = ExObject.FindChild(buttonReward2.gameObject, "Object_Slot");
        int startIndex = 0;
        for (int i = startIndex; i < rewardBoxExitObject.transform.childCount; ++i)
        {   
            // Slot markers are matched to reward boxes by the same child index, so Object_Slot
            // must not have more children than Image_Reward_Box, or rewardBoxes[i] would go out of
            // range.
            rewardBoxes[i].objectExist = rewardBoxExitObject.transform.GetChild(i).gameObject; 
            ExObject.SetActive(rewardBoxes[i].objectExist, false);
        }

        GameObject rootTop = ExObject.FindChild(uiMainMenuObject, "Top_Menu");

        textJewelCount = TextBinder.FindObjectByName(rootTop, "Text_Jewel");
        // Shows zero until UpdateJewelCount or MakeMainMenu sets the real count.
        textJewelCount.text = "0";

        GameObject setting = ExObject.FindChild(rootTop, "Object_Menu");

        //--

        objectChatPreview = ExObject.FindChild(uiMainMenuObject, "Object_Chat");
        textChat = TextBinder.FindObjectByName(objectChatPreview, "Text_Chat");
        // The preview panel is shown only in the chat preview reply handler.
        ExObject.SetActive(objectChatPreview, false);

        objectAD = ExObject.FindChild(uiMainMenuObject, "Object_Ad");
        buttonAD = ExObject.GetComponentInChild<Button>(objectAD, "Button_Ad");
        buttonAD.onClick.AddListener(OnButtonAdvertisement);
        textRemainADTime = TextBinder.FindObjectByName(objectAD, "Text_Time");
        textRemainADTime.text = string.Empty;
        adLimit = false;
        // The ad block stays hidden until the ad state reply arrives, and adLimit starts false so
        // the first press shows an ad.
        ExObject.SetActive(objectAD, false);

        //--

        GameObject sns = ExObject.FindChild(uiMainMenuObject, "Object_Sns");
        buttonFacebookShare = ExObject.GetComponentInChild<Button>(sns, "Button_Facebook");
        buttonTwitterShare = ExObject.GetComponentInChild<Button>(sns, "Button_Twitter");
        // 0 selects the Facebook branch and 1 the Twitter branch, both in OnButtonShare and in the
        // share reply handler.
        buttonFacebookShare.onClick.AddListener(() => { OnButtonShare(0); });
        buttonTwitterShare.onClick.AddListener(() => { OnButtonShare(1); });
        ExObject.SetActive(buttonFacebookShare.gameObject, false);
        ExObject.SetActive(buttonTwitterShare.gameObject, false);

        //--

        // 안드로이드 업적
        Button buttonAndroid = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_Android");
        // Opens the Google Play Games achievements screen directly.
        buttonAndroid.onClick.AddListener(() => { GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI(); });
        // 아이폰 업적
        Button buttonIOS = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_Ios");
        buttonIOS.onClick.AddListener(() => { });
        // The iOS achievements button has an empty handler and is hidden.
        ExObject.SetActive(buttonIOS.gameObject, false);
        // STV 메뉴 설정
        Button buttonReview = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_5");        
        // Each menu button below hides this screen first so its message subscription and timer
        // stop, then activates the target lobby screen.
        buttonReview.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyChat.Activation(); });
        // FACEBOOK 메뉴 설정
        Button buttonFacebook = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_4");
        buttonFacebook.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyFriend.Activation(); });
        // 우편함
        Button buttonPost = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_3");
        buttonPost.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyMission.Activation(); });
        // 이벤트 
        Button buttonEvent = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_2");
        buttonEvent.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyPresent.Activation(); });        
        // 추가 메뉴
        Button buttonSetting = ExObject.GetComponentInChild<Button>(setting, "Button_Menu_1");
        buttonSetting.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyExtensionMenu.Activation(); });

        // Each badge pivot is the Pivot_Alarm child of the button it belongs to, keyed by the
        // alarm group that AlarmCheck maps incoming alarm indexes onto.
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1010, ExObject.FindChild(buttonSetting.gameObject, "Pivot_Alarm"));
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1020, ExObject.FindChild(buttonEvent.gameObject, "Pivot_Alarm"));
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1030, ExObject.FindChild(buttonPost.gameObject, "Pivot_Alarm"));
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1040, ExObject.FindChild(buttonFacebook.gameObject, "Pivot_Alarm"));
        
        // Takes one alarm object from the pool per pivot; SetParent with false keeps its local
        // layout relative to the pivot rather than its world position.
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1010].transform, false);
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1020].transform, false);
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1030].transform, false);
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1040].transform, false);

        // Hiding the pivot hides the pooled alarm under it; AlarmCheck turns pivots back on.
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1010], false);
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1020], false);
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1030], false);
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1040], false);

        // The reward alarm is shown and hidden only by UpdateRewardBox, which is why AlarmCheck
        // leaves this key alone.
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1120, ExObject.FindChild(buttonReward2.gameObject, "Pivot_Alarm"));

        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1120].transform, false);

        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1120], false);

        // AlarmCheck runs whenever the lobby alarm manager raises its alarm delegate, including
        // while this screen is hidden.
        SingletonMonoBehaviour<LobbyManager>.Instance.alarmManager.delegateAlarm += AlarmCheck;

        //
        rootUserInfo = ExObject.FindChild(rootTop, "Object_User_Info");
        // User name and clan texts are written by MakeMainMenu; the whole user info block stays
        // hidden until a successful main menu reply.
        textUserID = TextBinder.FindObjectByName(rootUserInfo, "Text_User_Name");
        textClanName = TextBinder.FindObjectByName(rootUserInfo, "Text_Clan_Name");
        button = ExObject.GetComponentInChild<Button>(rootUserInfo, "Button_User_Info");
        button.onClick.AddListener(OnButtonProfile);
        heroPortrait = ExObject.GetComponentInChild<Image>(rootUserInfo, "Image_Potrait");
        userFlag = ExObject.GetComponentInChild<Image>(rootUserInfo, "Image_Flag");
        // The flag stays hidden until UpdateUserFlag gets a non-zero index.
        ExObject.SetActive(userFlag.gameObject, false);
        ExObject.SetActive(rootUserInfo, false);

        rootUserGrade = ExObject.FindChild(rootTop, "Object_User_Grade");
        imageGrade = ExObject.GetComponentInChild<Image>(rootUserGrade, "Image_Grade");
        // The grade image, grade text and trophy count stay empty and hidden until MakeMainMenu
        // runs after a successful reply.
        ExObject.SetActive(imageGrade.gameObject, false);
        textGrade = TextBinder.FindObjectByName(rootUserGrade, "Text_Grade");
        textTrophy = TextBinder.FindObjectByName(rootUserGrade, "Text_Trophy");
        textGrade.text = string.Empty;
        textTrophy.text = string.Empty;
        button = ExObject.GetComponentInChild<Button>(rootUserGrade, "Button_Rank");
        // The rank button opens the ranking screen through OnButtonRanking.
        button.onClick.AddListener(() => { OnButtonRanking(); });
        ExObject.SetActive(rootUserGrade, false);

        //
        GameObject heroInfo = ExObject.FindChild(uiMainMenuObject, "Object_Hero_Info");
        textHeroName = TextBinder.FindObjectByName(heroInfo, "Text_Name");
        textHeroJob = TextBinder.FindObjectByName(heroInfo, "Text_Job");
        textHeroLv = TextBinder.FindObjectByName(heroInfo, "Text_Lv");
        textHeroName.text = string.Empty;
        textHeroJob.text = string.Empty;
        // "Lv." is the empty label; MakeMainMenu writes the full level text.
        textHeroLv.text = "Lv.";

        // MakeMainMenu parents the loaded lobby hero under this pivot.
        pivotHero = ExObject.FindChild(uiMainMenuObject, "Pivot_Hero");

        //
        delegateUpdateRewardProduct += UpdateRewardProduct;

        Button questButton = ExObject.GetComponentInChild<Button>(uiMainMenuObject, "Button_Quest");
        // The quest button swaps to the quest screen the same way as the menu buttons above.
        questButton.onClick.AddListener(() => { DeActivation(); LobbyManager.Instance.lobbyQuest.Activation(); });
        Button cafeButton = ExObject.GetComponentInChild<Button>(uiMainMenuObject, "Button_Cafe");
        cafeButton.onClick.AddListener(() => { Application.OpenURL(GameDefine.SummonLegendsCafeURL); });
        // The cafe button opens a link from GameDefine but is hidden here.
        ExObject.SetActive(cafeButton.gameObject, false);

        // Quest alarms use their own badge on the quest button, shown by AlarmCheck only for alarm
        // index 1130.
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1130, ExObject.FindChild(questButton.gameObject, "Pivot_Alarm"));
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1130].transform, false);
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1130], false);

        //
        popupBattleObject = ExObject.FindChild(gameObject, "Object_Battle");

        // Battle popup with ranked and unranked sections; only the ranked section stays visible.
        GameObject allUnranked = ExObject.FindChild(popupBattleObject, "Object_Unranked");
        GameObject allRanked = ExObject.FindChild(popupBattleObject, "Object_Ranked");
        Button closeButton = ExObject.GetComponentInChild<Button>(popupBattleObject, "Button_Close");
        // Close goes through Scenes.OnBackButton rather than hiding the popup directly, so it uses
        // the back action OnButtonBattle pushes.
        closeButton.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        ExObject.SetActive(allUnranked, false);
        Button rankedButton = ExObject.GetComponentInChild<Button>(allRanked, "Button_RankedMatch");
        rankedButton.onClick.AddListener(() => { OnButtonRankedMatch(); });

        // A press on the background panel also routes through the back button path, like the close
        // button.
        Button panelButton = ExObject.GetComponentInChild<Button>(popupBattleObject, "Panel");
        panelButton.onClick.AddListener(() => { SingletonMonoBehaviour<Scenes>.Instance.OnBackButton(); });

        ExObject.SetActive(popupBattleObject, false);

        // The whole menu starts hidden; Activation shows it.
        ExObject.SetActive(uiMainMenuObject, false);

        //----------------------------------------------------------------------------------------

        SingletonMonoBehaviour<LobbyManager>.Instance.updateJewelCount += UpdateJewelCount;
        // With the jewel subscription just above, lets the lobby manager push jewel and flag
        // changes into this screen at any time.
        SingletonMonoBehaviour<LobbyManager>.Instance.updateUserFlag += UpdateUserFlag;
    }

    public void DeInitialize()
    {
    }


    //====================================================================================
    //  Custom Method
    //====================================================================================

    public void Activation(bool isRefresh = true, bool serverRefresh = false)
    {
        // Marks the lobby main menu as the current state and clears back actions from earlier
        // screens, so a back press here doesn't run an older screen's handler.
        StaticVariable.isTitle = false;
        SingletonMonoBehaviour<Scenes>.Instance.ClearBackAction();
        GoogleAnalyticsHelper.LogScreen("MainMenu");
        StaticVariable.lobbyState = EnumUserConnectionState.eLobby;

        // The UI is shown before any request goes out, and the message handler is added next, so
        // no reply arrives while the screen is unsubscribed.
        ExObject.SetActive(uiMainMenuObject, true);

        SingletonMonoBehaviour<LobbyBGChanger>.Instance.Change(LobbyBGChanger.eBGType.BG_Type_1);

        // Paired with the removal in DeActivation; calling Activation twice without DeActivation
        // would add on_message twice and handle each reply twice.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        // Starting a game from the room manager hides this screen through DeActivation, which also
        // removes this subscription.
        SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame += DeActivation;
        
        // isRefresh asks the server for fresh data, and the reply calls MakeMainMenu; otherwise
        // the menu is rebuilt at once from the values already stored in StaticVariable.
        if (isRefresh)
        {
            RequestMainMenuInfo(serverRefresh);
        }
        else
        {
            MakeMainMenu();
        }

        // Timer first fires after one second and then every second; DeActivation cancels it.
        InvokeRepeating("Timer", 1.0f, 1.0f);

        //-----------------------------------------------------------------------
        if (Purchaser.product != null)
        {            
            // A stored purchase product means a receipt still has to go to the server, so a
            // loading popup covers the screen while it is sent.
            LoadingProgress.Show(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "purchase_10005"));
            Purchaser.ReceiptSend();
        }

        //-----------------------------------------------------------------------

        if (StaticVariable.showReviewPopup)
        {
            StaticVariable.showReviewPopup = false;
            // The review popup shows at most once per request flag, and only while the stored
            // "ReviewPopup" preference is 0, its default when unset.
            if (PlayerPrefs.GetInt("ReviewPopup", 0) == 0)
            {

                PopupReview.Popup();
            }
        }

        //-----------------------------------------------------------------------
        RequestAdState();

        // 최초 1회 실행, 최초실행인지 여부 알려준다.
        if (StaticVariable.mainMenuFirstTime)
        {
            // mainMenuFirstTime is static state, so the first-menu request that sets the share
            // buttons goes out only on the first activation in the app session.
            StaticVariable.mainMenuFirstTime = false;
            RequestFirstMenu();
        }
        //---------------------------------------------------------

        if (StaticVariable.isGuest)
        {
            // The guest notice is shown once and its flag cleared right away.
            StaticVariable.isGuest = false;
            PopupCommon.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "title_10003"), 640, 350);
        }
    }

    //
    //
    //

    public void DeActivation()
    {
        // Reverses the timer and both subscriptions made in Activation before hiding; the screen's
        // widgets and alarm subscription stay in place for the next Activation.
        CancelInvoke("Timer");

        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame -= DeActivation;

        ExObject.SetActive(uiMainMenuObject, false);
    }

    /// <summary>
    /// Runs once a second while active: it refreshes reward box countdowns, advances the chat
    /// preview on alternate ticks and updates the ad cooldown.
    /// </summary>
    private void Timer()
    {
        for (int i = 0; i < rewardBoxes.Count; ++i)
        {
            if (rewardBoxes[i].isActive)
            {
            }
        }

        // Redrawing every second keeps each slot's countdown text current and flips slots to the
        // expired look once their time passes zero.
        UpdateRewardBox();

        // On the 0 ticks the preview either asks for new lines when none are left or shows the
        // next stored one, so each line stays up for two seconds; for example three stored lines
        // last six seconds before the next request.
        if (chatTimeCount == 0)
        {
            if (chatPreview.Count == 0)
            {
                RequestChat();
            }
            else
            {
                ShowChatMessage();
            }
        }
        chatTimeCount++;
        // Keeps the counter in 0..1: 0→1→0→1 across ticks.
        chatTimeCount %= 2;

        // While the cooldown is zero or more the label shows its remaining time; once it drops
        // below zero the button becomes pressable again, and the label keeps its last text.
        if (adRemainTime.RemainTime() > -1)
        {
            textRemainADTime.text = adRemainTime.RemainTime2();
        }
        else
        {
            buttonAD.interactable = true;
        }
    }

    /// <summary>
    /// Stores the count globally as well, so MakeMainMenu shows the same value when it runs later
    /// without a refresh.
    /// </summary>
    private void UpdateJewelCount(int jewelCount)
    {
        StaticVariable.jewelCount = jewelCount;
        textJewelCount.text = StaticVariable.jewelCount.ToString();
    }

    private void UpdateUserFlag(int flagIndex)
    {
        // Flag index 0 means no flag, so the image is hidden instead of loading a sprite.
        if (flagIndex == 0)
        {
            ExObject.SetActive(userFlag.gameObject, false);
        }
        else
        {
            ExObject.SetActive(userFlag.gameObject, true);
            // The index is zero-padded to four digits, so flag 7 loads "0007.png" from the
            // external Flags resources.
            userFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flagIndex), ResourceLoader.eResourceLocation.External);
        }
    }

    private void OnButtonAdvertisement()
    {
        // With the limit reached the press only shows a one-button notice and no ad is shown.
        if (adLimit)
        {
            PopupCommon.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "advertisement_6"), Popup.ButtonKind.eOne_Button, delegate (Popup popup, bool b) { });

            return;
        }

        // Disabled before the ad starts so a second tap can't open another ad; HandleShowResult
        // decides whether it comes back.
        buttonAD.interactable = false;

        Setting.Instance.ShowUnityAds(HandleShowResult);
    }

    /// <summary>
    /// Finished keeps the button disabled and reports completion to the server, whose reply starts
    /// the cooldown; skipped or failed ads re-enable the button, and a failure also shows a notice.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                buttonAD.interactable = false;
                textRemainADTime.text = string.Empty;
                ADComplete();
                break;
            case ShowResult.Skipped:
                buttonAD.interactable = true;
                break;
            case ShowResult.Failed:
                buttonAD.interactable = true;
                textRemainADTime.text = string.Empty;
                PopupCommon.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "advertisement_4"));
                break;
        }
    }

    private void OnButtonShare(int type)
    {
        // Nothing is shared or sent until the player confirms the two-button popup; b is true only
        // for the confirming choice.
        PopupCommon.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}", LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "share_1")), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b) {
            if (b)
            {
                SystemLanguage systemLanguage = LanguageController.GetLanguage();
                string url;
                string facebookLink;
                // Facebook sharing disables its button at once, then opens the share page with a
                // video link chosen by system language; any language not listed gets the fallback
                // link.
                if (type == 0)
                {
                    buttonFacebookShare.interactable = false;
                    url = string.Empty;
                    if (systemLanguage == SystemLanguage.Korean)
                    {
                        // 한글
                        url = "https://media.example/videos/1490754377685276";
                    }
                    else if (systemLanguage == SystemLanguage.Japanese)
                    {
                        // 일본
                        url = "https://media.example/videos/1490750924352288";
                    }
                    else if (systemLanguage == SystemLanguage.ChineseTraditional)
                    {
                        // 중국어 번체
                        url = "https://media.example/videos/1490752354352145";
                    }
                    else
                    {
                        // 영어
                        url = "https://media.example/videos/1490748164352564";
                    }

                    // The chosen video link is inserted as the u parameter of the Facebook sharer
                    // address.
                    facebookLink = string.Format("http://www.facebook.com/sharer/sharer.php?u={0}", url);

                    Application.OpenURL(facebookLink);
                }
                else if (type == 1)
                {
                    // The Twitter page opens only for Japanese; for type 1 in any other language
                    // no page opens, but the share request below is still sent.
                    if (systemLanguage == SystemLanguage.Japanese)
                    {
                        buttonTwitterShare.interactable = false;
                        Application.OpenURL("https://twitter.com/intent/tweet?text=サモンレジェンド%0A◆ターンベース戦略カードバトル%0A◆リアル３Dモンスターを召喚してください！%0A◆リアルタイムネットワーク対戦%0A%23サモンレジェンド&url=https://twitter.com/twitter/statuses/913599848930086912");
                    }
                }

                // Tells the lobby server which service was shared; the reply updates jewels and
                // hides that share button.
                ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
                protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eShare_Sns;
                protoLobby.proto_share_sns_req = new ProtoLobby_MainMenu.ProtoShareSns_Req();
                protoLobby.proto_share_sns_req.type = (int)type;
                CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });

        return;
    }

    // 초기 실행 시 호출
    private void RequestFirstMenu()
    {
        // The reply to this request sets whether the Facebook and Twitter share buttons are shown.
        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_First;
        protoLobby.proto_main_menu_first_req = new ProtoLobby_MainMenu.ProtoMainMenuFirst_Req();
        protoLobby.proto_main_menu_first_req.seq = 1;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Reports a watched ad; the reply either starts the cooldown and updates jewels, or sets
    /// adLimit and shows the limit notice.
    /// </summary>
    public void ADComplete()
    {
        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eAd_Complete;
        protoLobby.proto_ad_complete_req = new ProtoLobby_MainMenu.ProtoAdComplete_Req();
        protoLobby.proto_ad_complete_req.seq = 1;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Asks for the ad state each time the menu activates; the reply shows the ad block and sets
    /// the button, cooldown and limit flag.
    /// </summary>
    public void RequestAdState()
    {
        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eAdvertisement;
        protoLobby.proto_advertisement_req = new ProtoLobby_MainMenu.ProtoAdvertisement_Req();
        protoLobby.proto_advertisement_req.seq = 1;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Pops the last stored line and shows it; with nothing stored the label is cleared.
    /// </summary>
    private void ShowChatMessage()
    {
        if (chatPreview.Count > 0)
        {
            int index = chatPreview.Count - 1;
            textChat.text = chatPreview[index];
            chatPreview.RemoveAt(index);
        }
        else
        {
            textChat.text = string.Empty;
        }
    }

    /// <summary>
    /// requestChat blocks a second request until the chat preview reply resets it, so the
    /// two-second cycle can't queue duplicate requests while one is pending.
    /// </summary>
    public void RequestChat()
    {
        if (requestChat == false)
        {
            requestChat = true;
            ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
            protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eChatPreview;
            protoLobby.proto_chat_preview_req = new ProtoLobby_MainMenu.ProtoChatPreview_Req();
            protoLobby.proto_chat_preview_req.seq = 1;
            CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        }
    }

    /// <summary>
    /// serverRefresh selects eRefresh rather than eNone in the request; the reply is handled by the
    /// eMain_Menu_v14 case.
    /// </summary>
    public void RequestMainMenuInfo(bool serverRefresh)
    {
        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_v14;
        protoLobby.proto_main_menu_req_v14 = new ProtoLobby_MainMenu.ProtoMainMenu_Req_v14();

        if (serverRefresh)
        {
            protoLobby.proto_main_menu_req_v14.refresh = ProtoLobby_MainMenu.ProtoMainMenu_Req_v14.RefreshType.eRefresh;
        }
        else
        {
            protoLobby.proto_main_menu_req_v14.refresh = ProtoLobby_MainMenu.ProtoMainMenu_Req_v14.RefreshType.eNone;
        }

        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Guards OnHeroButton so a new tap is ignored until the current hero animation's finish
    /// callback clears it.
    /// </summary>
    private bool ani;

    private void OnHeroButton()
    {
        if (ani)
            return;

        ani = true;

        // One of the two touch animations is chosen through ExRandom.Range over 0 and the array
        // length, and the callback clears ani when it finishes.
        string[] aniState = new string[2] { eHeroAnimation.Ani_04_01.GetStringValue(), eHeroAnimation.Ani_04_02.GetStringValue() };
        SingletonMonoBehaviour<LobbyHeroController>.Instance.PlayAnimation(aniState[ExRandom.Range(0, aniState.Length)], 0, () =>
        {
            ani = false;
        });

        // The hero sound matches the current hero job stored in StaticVariable.
        SingletonMonoBehaviour<SoundManager>.Instance.PlayHeroSound((int)StaticVariable.heroJob, eHeroSound.eSound_01, 0.0f);
    }

    /// <summary>
    /// Back action for the battle popup: it hides the popup and returns true.
    /// </summary>
    private bool CloseBattlePopup()
    {
        ExObject.SetActive(popupBattleObject, false);

        return true;
    }

    public void OnButtonBattle()
    {
        ExObject.SetActive(popupBattleObject, true);

        // Pushes the close action so the back button, the close button and the panel all hide the
        // popup through Scenes.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(CloseBattlePopup);
    }

    private void OnButtonRankedMatch()
    {
        // The back button call runs the pushed CloseBattlePopup before the join request, so the
        // popup is closed while waiting.
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();

        // The state changes to waiting for a room before the request, and the eBattle reply opens
        // the matching screen on success.
        ChangeConnectionState.Change(EnumUserConnectionState.eWaitRoom);

        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eBattle;
        protoLobby.proto_battle_join_req = new ProtoLobby_MainMenu.ProtoBattleJoin_Req();
        protoLobby.proto_battle_join_req.battle_type = EnumBattleType.eRankedMatch;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Same flow as OnButtonRankedMatch, but it asks for an unranked match.
    /// </summary>
    private void OnButtonUnrankedMatch()
    {
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();

        ChangeConnectionState.Change(EnumUserConnectionState.eWaitRoom);

        ProtoLobby_MainMenu protoLobby = new ProtoLobby_MainMenu();
        protoLobby.packet_index = (int)ProtoLobby_MainMenu.EnumPacketIndex.eBattle;
        protoLobby.proto_battle_join_req = new ProtoLobby_MainMenu.ProtoBattleJoin_Req();
        protoLobby.proto_battle_join_req.battle_type = EnumBattleType.eUnrankedMatch;
        CPacket msg = ProtocolUtility.MakePacket(EnumPacketGroup.ePacket_Group_Lobby_MainMenu, protoLobby);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }


    //----------------------------------------------------------------

    public void OnButtonProfile()
    {
        // Profile, ranking, single, deck, clan and shop handlers all hide this screen first and
        // then activate their lobby screen.
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.Activation();
    }

    //

    public void OnButtonRanking()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyRanking.Activation();
    }

    //

    public void OnButtonSingle()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbySingle.Activation();
    }

    //

    public void OnButtonSelectDeck()
    {
        DeActivation();

        // The deck screen is activated with both of its flags set to true.
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyDeckSkin.Activation(true, true);
    }

    //

    public void OnButtonClan()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyClan.Activation();
    }

    //

    public void OnButtonShop()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyShop.Activation();
    }

    //

    private void OnButtonReward()
    {
        // Plays forward when the strip is at rest in its start position and backward otherwise,
        // then flips the toggle.
        if (tweenRewardToggle == false)
        {
            tweenRewardBox.PlayForward();
        }
        else
        {
            tweenRewardBox.PlayReverse();
        }

        tweenRewardToggle = !tweenRewardToggle;
    }

    private void OnButtonRewardBox(Button button, int index, RewardBoxInfo rewardInfo)
    {
        // Hands the whole slot list and the tapped index to the reward popup; the button and slot
        // arguments aren't used here.
        PopupRewardBox.Popup(rewardBoxes, index);
    }

    private void UpdateRewardProduct(int productSeq, int productIndex, int remainTime, bool isActive)
    {
        for (int i = 0; i < rewardBoxes.Count; ++i)
        {
            // Updates only the first slot whose sequence and index both match; with no match
            // nothing is changed, but all slots are still redrawn.
            if (rewardBoxes[i].productSeq == productSeq && rewardBoxes[i].productIndex == productIndex)
            {
                rewardBoxes[i].isActive = isActive;
                rewardBoxes[i].remainTime.SetTime(remainTime);
                // The time text is only turned on here; an inactive update leaves it as it was,
                // and UpdateRewardBox then hides the bar.
                if (isActive)
                {
                    ExObject.SetActive(rewardBoxes[i].textRemainTime.gameObject, true);
                }
                break;
            }
        }

        UpdateRewardBox();
    }

    //

    public void UpdateRewardBox()
    {
        // The reward alarm is cleared first and turned back on only if some active slot has
        // expired, so it stays off when none have.
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1120], false);
        for (int i = 0; i < rewardBoxes.Count; ++i)
        {
            if (rewardBoxes[i].isActive)
            {
                ExObject.SetActive(rewardBoxes[i].barObject, true);
                // A remaining time of zero or more counts as still running: the countdown shows
                // with the "active" frame. Below zero the slot shows the open label, the active
                // frame and the "expired" color.
                if (rewardBoxes[i].remainTime.RemainTime() >= 0)
                {
                    rewardBoxes[i].textRemainTime.text = DateTimeControl.GetRemainTime(rewardBoxes[i].remainTime.RemainTime());
                    rewardBoxes[i].imageFrame.color = rewardBoxes[i].colors.color["active"];
                    ExObject.SetActive(rewardBoxes[i].textRemainTime.gameObject, true);
                    ExObject.SetActive(rewardBoxes[i].openObject, false);
                }
                else
                {
                    rewardBoxes[i].imageFrame.color = rewardBoxes[i].colors.color["expired"];
                    ExObject.SetActive(rewardBoxes[i].textRemainTime.gameObject, false);
                    ExObject.SetActive(rewardBoxes[i].openObject, true);
                    ExObject.SetActive(rewardBoxes[i].activeFrame, true);
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1120], true);
                }
            }
            else
            {
                ExObject.SetActive(rewardBoxes[i].barObject, false);
                rewardBoxes[i].imageFrame.color = rewardBoxes[i].colors.color["default"];
            }

            // Listeners get every slot on each pass, including inactive ones, after that slot has
            // been redrawn.
            if (delegateUpdateRewardProductTime != null)
            {
                delegateUpdateRewardProductTime(rewardBoxes[i]);
            }
        }
    }

    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        // Unpacks the transport packet header and hands the protobuf header to
        // on_protobuf_message.
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    private void on_protobuf_message(ProtoHeader protoHeader)
    {
        bool isOK;
        // Only messages of the main menu packet group give isOK true; all others are dropped here.
        ProtoLobby_MainMenu baseC = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_MainMenu>(protoHeader, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, out isOK);
        if (isOK == true)
        {
            switch (baseC.packet_index)
            {
            // A failed main menu reply returns before anything is shown, so the user info and
            // grade blocks stay hidden.
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_v14:
                {
                    bool isError = false;
                    int result = baseC.proto_main_menu_res_v14.result.result;
                    if (result != (int)ProtoResult.EnumResult.eSuccess)
                    {
                        isError = true;
                    }

                    if (isError) return;

                    // Shown only after a successful reply, since the fields under them are empty
                    // until now.
                    ExObject.SetActive(rootUserInfo, true);
                    ExObject.SetActive(rootUserGrade, true);

                    ProtoLobby_MainMenu.ProtoMainMenu_Res_v14 mainMenu = baseC.proto_main_menu_res_v14;

                    // 사용자 정보 업데이트
                    StaticVariable.heroJob = (int)mainMenu.hero_job;
                    // Every field is copied into StaticVariable first, because MakeMainMenu reads
                    // only StaticVariable, the same as on the non-refresh path in Activation.
                    StaticVariable.heroSkin = (int)mainMenu.hero_skin;
                    StaticVariable.deckSeq = (int)mainMenu.deck_seq;
                    StaticVariable.userGrade = (int)mainMenu.grade;
                    StaticVariable.userTrophy = (int)mainMenu.trophy;
                    StaticVariable.heroLv = (int)mainMenu.lv;
                    StaticVariable.clanName = (string)mainMenu.clan_name;
                    StaticVariable.userName = (string)mainMenu.name;
                    StaticVariable.jewelCount = (int)mainMenu.jewel_count;
                    StaticVariable.flag = (int)mainMenu.flag;

                    // Empties every slot before filling, so a slot the server no longer lists is
                    // hidden and marked -1 rather than keeping old data.
                    for (int i = 0; i < rewardBoxes.Count; ++i)
                    {
                        rewardBoxes[i].productSeq = -1;
                        ExObject.SetActive(rewardBoxes[i].boxObject, false);
                        ExObject.SetActive(rewardBoxes[i].objectExist, false);
                        rewardBoxes[i].isActive = false;
                    }

                    // Server boxes fill slots in order from 0; the reply must list no more boxes
                    // than rewardBoxes has slots.
                    for (int i = 0; i < mainMenu.reward_box.Count; ++i)
                    {
                        // The server sends is_active as an integer; only 1 marks the slot active.
                        rewardBoxes[i].productSeq = (int)mainMenu.reward_box[i].product_seq;
                        rewardBoxes[i].productIndex = (int)mainMenu.reward_box[i].product_index;
                        rewardBoxes[i].remainTime.SetTime(mainMenu.reward_box[i].remain_second_time);

                        if (mainMenu.reward_box[i].is_active == 1)
                        {
                            rewardBoxes[i].isActive = true;
                        }
                        else
                        {
                            rewardBoxes[i].isActive = false;
                        }

                        ExObject.SetActive(rewardBoxes[i].boxObject, true);
                        ExObject.SetActive(rewardBoxes[i].objectExist, true);

                        // The box sprite name uses product_index, so product index 2 loads
                        // "sprite_9011_1102.png".
                        rewardBoxes[i].imageBox.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_110{0}.png", (int)mainMenu.reward_box[i].product_index), ResourceLoader.eResourceLocation.External);
                        ExObject.SetActive(rewardBoxes[i].activeFrame, false);
                    }

                    // Redraws the slots once the whole reply is stored, then builds the rest of
                    // the menu from StaticVariable.
                    UpdateRewardBox();

                    // 메뉴 생성
                    MakeMainMenu();
                }
                break;
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eAdvertisement:
                {
                    // The ad block is made visible on any ad state reply, before its result is
                    // checked.
                    ExObject.SetActive(objectAD, true);

                    int result = baseC.proto_advertisement_res.result.result;
                    // Result 1 means an ad is ready: the label shows "00:00", the button is
                    // enabled and the limit is cleared. Result -2 is split by code below.
                    if (result == 1)
                    {
                        textRemainADTime.text = "00:00";
                        buttonAD.interactable = true;
                        adLimit = false;
                    }
                    else if (result == -2)
                    {
                        // Code -103109001 disables the button and starts the countdown from the
                        // server time, which the timer then counts down. Code -103109002 sets
                        // adLimit and leaves the button pressable so a press shows the limit
                        // notice.
                        int code = baseC.proto_advertisement_res.result.code;
                        if (code == -103109001)
                        {
                            buttonAD.interactable = false;
                            adRemainTime.SetTime(baseC.proto_advertisement_res.time);
                            textRemainADTime.text = adRemainTime.RemainTime2();
                            adLimit = false;
                        }
                        else if (code == -103109002)
                        {
                            adLimit = true;
                            textRemainADTime.text = "00:00";
                            buttonAD.interactable = true;
                        }
                    }
                }
                break;
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eBattle:
                {
                    int result = baseC.proto_battle_join_res.result.result;
                    // Result 1 hides this screen and opens matching with the expected wait and
                    // battle type from the reply; -102020001 shows a deck message, and other
                    // results change nothing here.
                    if (result == 1)
                    {
                        DeActivation();
                        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMatching.Activation(baseC.proto_battle_join_res.expected_time_sec, baseC.proto_battle_join_res.battle_type);
                    }
                    else if (result == -102020001)
                    {
                        PopupMessage.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "deck_10001"));
                    }
                }
                break;
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eChatPreview:
                {
                    // Clearing requestChat lets the timer request again once these lines are used
                    // up.
                    requestChat = false;
                    ExObject.SetActive(objectChatPreview, true);
                    // The stored list is replaced, not appended, so old lines are dropped when new
                    // ones arrive.
                    chatPreview.Clear();
                    for (int i = 0; i < baseC.proto_chat_preview_res.list.Count; ++i)
                    {
                        // Each line shows the sender name in a gold rich-text color tag before the
                        // message, with newlines in the message changed to spaces so the line
                        // stays single-line.
                        chatPreview.Add(string.Format("<color=#D9B45CFF>{0}</color> : {1}", baseC.proto_chat_preview_res.list[i].name, baseC.proto_chat_preview_res.list[i].msg.Replace("\n", " ")));
                    }

                    // One line is shown at once instead of waiting for the next even timer tick.
                    ShowChatMessage();
                }
                break;
                case (int)ProtoLobby_MainMenu.EnumPacketIndex.eAd_Complete:
                {
                    int result = baseC.proto_ad_complete_res.result.result;
                    if (result == (int)ProtoResult.EnumResult.eSuccess)
                    {
                        // Success starts the cooldown from the server time and applies the new
                        // jewel count from the reply.
                        buttonAD.interactable = false;
                        adRemainTime.SetTime(baseC.proto_ad_complete_res.time);
                        textRemainADTime.text = adRemainTime.RemainTime2();
                        UpdateJewelCount((int)baseC.proto_ad_complete_res.user_jewel);
                    }
                    else
                    {
                        if (result == -2)
                        {
                            int code = baseC.proto_ad_complete_res.result.code;                            
                            // On result -2, only code -103109002 is handled: it sets adLimit and
                            // shows the same limit notice as OnButtonAdvertisement.
                            if (code == -103109002)
                            { 
                                adLimit = true;
                                PopupCommon.Popup(LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), LanguageController.Instance.GetString(eLanguageGroup.Lobby_Basic, "advertisement_6"), Popup.ButtonKind.eOne_Button, delegate (Popup popup, bool b) { });
                            }
                        }
                    }
                }
                break;
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eMain_Menu_First:
                {
                    int result = baseC.proto_main_menu_first_res.result.result;
                    if (result == 1)
                    {
                        // A facebook_share value of 1 hides the Facebook button, and any other
                        // value shows it.
                        if (baseC.proto_main_menu_first_res.facebook_share == 1)
                        {
                            ExObject.SetActive(buttonFacebookShare.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(buttonFacebookShare.gameObject, true);
                        }

                        // The Twitter button is set only under Japanese; in other languages it
                        // stays hidden, as Initialize left it.
                        if (LanguageController.GetLanguage() == SystemLanguage.Japanese)
                        {
                            if (baseC.proto_main_menu_first_res.twitter_share == 1)
                            {
                                ExObject.SetActive(buttonTwitterShare.gameObject, false);
                            }
                            else
                            {
                                ExObject.SetActive(buttonTwitterShare.gameObject, true);
                            }
                        }
                    }
                }
                break;
            case (int)ProtoLobby_MainMenu.EnumPacketIndex.eShare_Sns:
                {
                    int result = baseC.proto_share_sns_res.result.result;
                    // Success applies the jewel count from the reply and hides the button of the
                    // shared service: type 0 is Facebook and any other type is Twitter.
                    if (result == (int)ProtoResult.EnumResult.eSuccess)
                    { 
                        UpdateJewelCount((int)baseC.proto_share_sns_res.user_jewel); 

                        if ((int)baseC.proto_share_sns_res.type == 0)
                        {
                            ExObject.SetActive(buttonFacebookShare.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(buttonTwitterShare.gameObject, false);
                        }
                    }
                }
                break;
            }
        }
    }

    //--

    void AlarmCheck(ProtoLobby_MainMenu.ProtoAlarm_Res alarm)
    {
        // Hides every badge except the reward alarm, which UpdateRewardBox owns, so an alarm not
        // in this message switches its badge off.
        foreach (KeyValuePair<AlarmManager.AlarmPivot, GameObject> iter in alarmpPivots)
        {
            if (iter.Key != AlarmManager.AlarmPivot.e1120)
            {
                ExObject.SetActive(iter.Value, false);
            }
        }

        // Indexes in each open range light that group's badge: 1011–1019 go to e1010, 1021–1029 to
        // e1020, 1031–1039 to e1030 and 1041–1049 to e1040, while 1130 alone goes to e1130. The
        // exact values 1010, 1020, 1030, 1040 and 1050 match none.
        for (int i = 0; i < alarm.alarm.Count; ++i)
        {
            // A badge lights only when the entry's value differs from its check; for example index
            // 1025 with value 3 and check 2 shows the e1020 badge, and equal values leave it
            // hidden.
            if (alarm.alarm[i].index > 1010 && alarm.alarm[i].index < 1020)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1010], true);
                }
            }
            else if (alarm.alarm[i].index > 1020 && alarm.alarm[i].index < 1030)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1020], true);
                }
            }
            else if (alarm.alarm[i].index > 1030 && alarm.alarm[i].index < 1040)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1030], true);
                }
            }
            else if (alarm.alarm[i].index > 1040 && alarm.alarm[i].index < 1050)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1040], true);
                }
            }
            else if (alarm.alarm[i].index == 1130)
            {
                // The quest badge follows the same value and check rule, but only for index 1130.
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1130], true);
                }
            }
        }
    }

    //--

    private void MakeMainMenu()
    {
        // The grade key is padded to two digits, so grade 5 reads "grade_05" from the Occupation
        // language group.
        string userGradeString = LanguageController.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", (int)StaticVariable.userGrade));
        // The hero index for the model and portrait comes from the current hero job and skin.
        string heroIndex = StaticVariable.HeroIndex((int)StaticVariable.heroJob, (int)StaticVariable.heroSkin);

        // Loads the hero into slot 0, moves it under pivotHero and starts its idle animation;
        // OnHeroButton later plays touch animations on this hero.
        SingletonMonoBehaviour<LobbyHeroController>.Instance.LoadHero(0, heroIndex);
        SingletonMonoBehaviour<LobbyHeroController>.Instance.SetParent(pivotHero.transform);
        SingletonMonoBehaviour<LobbyHeroController>.Instance.PlayDefaultAnimation();

        // 클랜 이름
        textClanName.text = StaticVariable.clanName;

        // 유저 등급 이미지, 텍스트
        if (StaticVariable.userGrade == 0)
        {
            // Grade 0 hides the grade image instead of loading a sprite.
            ExObject.SetActive(imageGrade.gameObject, false);
        }
        else
        {
            ExObject.SetActive(imageGrade.gameObject, true);
            // Grade 5 loads "sprite_9011_1305.png" from the external sprite resources.
            imageGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", (int)StaticVariable.userGrade), ResourceLoader.eResourceLocation.External);
        }
        // The grade text and trophy count are written whether or not the image is shown.
        textGrade.text = userGradeString;
        textTrophy.text = StaticVariable.userTrophy.ToString();

        // 유저 이미지
        heroPortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[(int)StaticVariable.heroJob][(int)StaticVariable.heroSkin].heroIndex);

        // 히어로 이름
        textHeroName.text = LanguageController.Instance.GetString(eLanguageGroup.Occupation, string.Format("name_{0:0000}", (int)StaticVariable.heroJob));

        // 직업
        textHeroJob.text = LanguageController.Instance.GetString(eLanguageGroup.Occupation, string.Format("job_{0:0000}", (int)StaticVariable.heroJob));

        // 히어로 레벨
        textHeroLv.text = string.Format("Lv. {0}", StaticVariable.heroLv);

        // 젬 갯수
        textJewelCount.text = StaticVariable.jewelCount.ToString();

        // 유저 닉네임
        textUserID.text = StaticVariable.userName;

        // 유저 플래그
        UpdateUserFlag((int)StaticVariable.flag);
    }
}
