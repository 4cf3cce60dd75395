/*
 * Builds and owns the lobby's UI. Initialize finds the lobby canvas, attaches a RoomManager and an
 * AlarmManager to this object, and loads twenty panel prefabs under that canvas. It then
 * initializes every panel and the hero buttons. All panels are loaded before any of them is
 * initialized, so a panel's Initialize can already reach its siblings through
 * LobbyManager.Instance. A once-per-second timer, started at the end of Initialize, fans out to
 * whatever is subscribed to delegateTimer. DeInitialize calls DeInitialize on the twenty panels in
 * the same order they were set up.
 */
using UnityEngine;

public class LobbyManager : SingletonMonoBehaviour<LobbyManager>
{
    public HeroButtons heroButtons;

    public RoomManager roomManager;
    public LobbyMainMenu lobbyMainMenu;
    public LobbyCardBook lobbyCardBook;
    public LobbyDeckSkin lobbyDeckSkin;
    public LobbyMatching lobbyMatching;
    public LobbyCardDetail lobbyCardDetail;
    public LobbyShop lobbyShop;
    public LobbyCardMaking lobbyCardMaking;
    public LobbyCardDecompose lobbyCardDecompose;
    public LobbyProfile lobbyProfile;
    public LobbyClan lobbyClan;
    public LobbySingle lobbySingle;
    public LobbyFriend lobbyFriend;
    public LobbyPresent lobbyPresent;
    public LobbyMission lobbyMission;
    public LobbyExtensionMenu lobbyExtensionMenu;
    public LobbyChat lobbyChat;
    public LobbyRanking lobbyRanking;
    public LobbyQuest lobbyQuest;
    public LobbyFlag lobbyFlag;
    public LobbyTitle lobbyTitle;

    public GameObject lobbyCanvas;

    public AlarmManager alarmManager;


    /// <summary>
    /// Multicast hook raised once per second by OnTimer; subscribers attach with += and must detach
    /// with -=, and it is null whenever nobody is subscribed.
    /// </summary>
    public System.Action delegateTimer;

    public System.Action<int> updateJewelCount;
    public System.Action<int> updateUserFlag;

    /// <summary>
    /// Must run once, after LobbyCanvasManager has a canvas; a second call would attach another
    /// RoomManager and AlarmManager to this object and load every panel prefab again.
    /// </summary>
    public void Initialize()
    {
        GameObject canvas = LobbyCanvasManager.Instance.Canvas;

        // Found first because every LoadUI call below parents its panel under
        // lobbyCanvas.transform.
        lobbyCanvas = ExObject.FindChild(canvas, "UI_Canvas_Lobby");

        heroButtons = ExObject.FindChild(canvas, "Hero_Buttons", true).GetComponent<HeroButtons>();

        // Attached before any panel initializes, because LobbyMatching.Activation subscribes to
        // roomManager.delegateStartGame through LobbyManager.Instance.
        roomManager = this.gameObject.AddComponent<RoomManager>();
        // Each panel is loaded as a child of lobbyCanvas, and the returned component is kept in
        // its field so other classes can reach it as LobbyManager.Instance plus the field name.
        lobbyMainMenu = ResourceLoader.LoadUI<LobbyMainMenu>("UI", "UI/Lobby", "UI_Lobby_Main_Menu.prefab", lobbyCanvas.transform);
        lobbyCardBook = ResourceLoader.LoadUI<LobbyCardBook>("UI", "UI/Lobby", "UI_Card_Book.prefab", lobbyCanvas.transform);
        lobbyDeckSkin = ResourceLoader.LoadUI<LobbyDeckSkin>("UI", "UI/Lobby", "UI_Deck_Skin.prefab", lobbyCanvas.transform);
        lobbyMatching = ResourceLoader.LoadUI<LobbyMatching>("UI", "UI/Lobby", "UI_Matching.prefab", lobbyCanvas.transform);
        lobbyCardDetail = ResourceLoader.LoadUI<LobbyCardDetail>("UI", "UI/Lobby", "UI_Card_Detail.prefab", lobbyCanvas.transform);
        lobbyShop = ResourceLoader.LoadUI<LobbyShop>("UI", "UI/Lobby", "UI_Shop.prefab", lobbyCanvas.transform);
        lobbyCardMaking = ResourceLoader.LoadUI<LobbyCardMaking>("UI", "UI/Lobby", "UI_Card_Making.prefab", lobbyCanvas.transform);
        lobbyCardDecompose = ResourceLoader.LoadUI<LobbyCardDecompose>("UI", "UI/Lobby", "UI_Card_Decompose.prefab", lobbyCanvas.transform);
        lobbyProfile = ResourceLoader.LoadUI<LobbyProfile>("UI", "UI/Lobby", "UI_Profile.prefab", lobbyCanvas.transform);
        lobbyClan = ResourceLoader.LoadUI<LobbyClan>("UI", "UI/Lobby", "UI_Clan.prefab", lobbyCanvas.transform);
        lobbySingle = ResourceLoader.LoadUI<LobbySingle>("UI", "UI/Lobby", "UI_Single.prefab", lobbyCanvas.transform);
        lobbyFriend = ResourceLoader.LoadUI<LobbyFriend>("UI", "UI/Lobby", "UI_Friend.prefab", lobbyCanvas.transform);
        lobbyPresent = ResourceLoader.LoadUI<LobbyPresent>("UI", "UI/Lobby", "UI_Present.prefab", lobbyCanvas.transform);
        lobbyMission = ResourceLoader.LoadUI<LobbyMission>("UI", "UI/Lobby", "UI_Mission.prefab", lobbyCanvas.transform);
        lobbyExtensionMenu = ResourceLoader.LoadUI<LobbyExtensionMenu>("UI", "UI/Lobby", "UI_Extension_Menu.prefab", lobbyCanvas.transform);
        lobbyChat = ResourceLoader.LoadUI<LobbyChat>("UI", "UI/Lobby", "UI_Chat.prefab", lobbyCanvas.transform);
        lobbyRanking = ResourceLoader.LoadUI<LobbyRanking>("UI", "UI/Lobby", "UI_Ranking.prefab", lobbyCanvas.transform);
        lobbyQuest = ResourceLoader.LoadUI<LobbyQuest>("UI", "UI/Lobby", "UI_Quest.prefab", lobbyCanvas.transform);
        lobbyFlag = ResourceLoader.LoadUI<LobbyFlag>("UI", "UI/Lobby", "UI_Flag.prefab", lobbyCanvas.transform);
        lobbyTitle = ResourceLoader.LoadUI<LobbyTitle>("UI", "UI/Lobby", "UI_Title.prefab", lobbyCanvas.transform);

        alarmManager = this.gameObject.AddComponent<AlarmManager>();

        // Second pass, run only after all twenty fields are assigned, so no panel's Initialize
        // meets a sibling field that is still unset merely because of load order.
        lobbyMainMenu.Initialize();
        lobbyCardBook.Initialize();
        lobbyDeckSkin.Initialize();
        lobbyMatching.Initialize();
        lobbyCardDetail.Initialize();
        lobbyShop.Initialize();
        lobbyCardMaking.Initialize();
        lobbyCardDecompose.Initialize();
        lobbyProfile.Initialize();
        lobbyClan.Initialize();
        lobbySingle.Initialize();
        lobbyFriend.Initialize();
        lobbyPresent.Initialize();
        lobbyMission.Initialize();
        lobbyExtensionMenu.Initialize();
        lobbyChat.Initialize();
        lobbyRanking.Initialize();
        lobbyQuest.Initialize();
        lobbyFlag.Initialize();
        lobbyTitle.Initialize();

        heroButtons.Initialize();

        // Invoked by method name, so renaming OnTimer silently stops the tick; the first call
        // comes after one second and then every second until cancelled or the object is destroyed.
        InvokeRepeating("OnTimer", 1f, 1f);
    }

    /// <summary>
    /// Every delegateTimer subscriber runs in subscription order; the null check covers the case
    /// with no subscribers.
    /// </summary>
    void OnTimer()
    {
        if (delegateTimer != null)
        {
            delegateTimer();
        }
    }

    /// <summary>
    /// Mirrors Initialize's panel order only; it does not cancel the OnTimer repetition or touch
    /// heroButtons, roomManager or alarmManager.
    /// </summary>
    public void DeInitialize()
    {
        lobbyMainMenu.DeInitialize();
        lobbyCardBook.DeInitialize();
        lobbyDeckSkin.DeInitialize();
        lobbyMatching.DeInitialize();
        lobbyCardDetail.DeInitialize();
        lobbyShop.DeInitialize();
        lobbyCardMaking.DeInitialize();
        lobbyCardDecompose.DeInitialize();
        lobbyProfile.DeInitialize();
        lobbyClan.DeInitialize();
        lobbySingle.DeInitialize();
        lobbyFriend.DeInitialize();
        lobbyPresent.DeInitialize();
        lobbyMission.DeInitialize();
        lobbyExtensionMenu.DeInitialize();
        lobbyChat.DeInitialize();
        lobbyRanking.DeInitialize();
        lobbyQuest.DeInitialize();
        lobbyFlag.DeInitialize();
        lobbyTitle.DeInitialize();
    }
}
