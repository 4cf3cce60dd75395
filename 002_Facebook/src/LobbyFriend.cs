/*
 * Runs a three-tab friends panel in the lobby: a friend list with live connection states, a list
 * of incoming friend requests, and a search by name. Button handlers and a five-second timer build
 * protobuf requests and send them to the lobby server. Replies come back through on_message, which
 * Activation subscribes and DeActivation removes, and on_protobuf_message rebuilds rows by cloning
 * hidden template elements. Friend rows (friendsList) and connection states (friendState) arrive
 * in separate replies, and SetFriendState joins them whenever either one changes. Initialize must
 * run once before Activation, because it finds every widget and template the other methods use.
 */
using FreeNet;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Callers use the public Initialize, Activation and DeActivation methods. Everything else is
/// driven by UI buttons, the repeating OnTimer invoke, popup callbacks and lobby-server replies.
/// </summary>
public class LobbyFriend : MonoBehaviour
{
    /// <summary>
    /// Hidden template rows found in Initialize. Each reply row is an Instantiate clone that is
    /// switched active, so the templates themselves are never shown.
    /// </summary>
    private GameObject elementFriendInfo;
    private GameObject elementRequestInfo;
    private GameObject elementSearchInfo;
    /// <summary>
    /// Row handles for the displayed friend list, keyed by user name exactly as the server sent it.
    /// The map is cleared and refilled on every friend list reply, so it always matches the rows
    /// currently under scrollFriends.content.
    /// </summary>
    private Dictionary<string, InnerFriendInfo> friendsList = new Dictionary<string, InnerFriendInfo>();
    /// <summary>
    /// Latest connection state per user, keyed by lower-cased name, so every lookup from
    /// friendsList must lower-case its key first. A check-state reply replaces the whole map, and a
    /// state notification patches a single entry.
    /// </summary>
    private Dictionary<string, ProtoCommon.EnumUserConnectionState> friendState = new Dictionary<string, ProtoCommon.EnumUserConnectionState>();
    /// <summary>
    /// Alarm badge holders by pivot. Initialize registers the e1041 entry before subscribing
    /// AlarmCheck, which then indexes that key directly.
    /// </summary>
    private Dictionary<AlarmManager.AlarmPivot, GameObject> alarmpPivots = new Dictionary<AlarmManager.AlarmPivot, GameObject>();
    /// <summary>
    /// Both counters are rebuilt from scratch on every SetFriendState call. friendCount is the
    /// number of entries in friendState, and onlineFriendCount is the number of those entries not
    /// in eOffline.
    /// </summary>
    private int friendCount;
    private int onlineFriendCount;
    /// <summary>
    /// Tab order follows the child order under Object_Tab: seq 0 is friends, 1 is requests and 2 is
    /// search, as Initialize wires them.
    /// </summary>
    private TabControl tabs = new TabControl();
    private ScrollRect scrollFriends;
    private ScrollRect scrollRequests;
    private ScrollRect scrollSearchResult;
    private TextBinder textFriendCount;
    private TextBinder textOnlineFriends;
    private TextBinder textRequestCount;
    private TextInputFieldBinder inputSearch;
    private Button buttonSearch;
    /// <summary>
    /// Handle of the running 20-second challenge timeout, or null when no challenge is waiting.
    /// CancelMatch and the waiting popup's callback stop it through this handle and then null it.
    /// </summary>
    private Coroutine cancelCoroutine;

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// Opens the panel. It subscribes to server replies, loads the friend list, switches to the
    /// friends tab, starts state polling and registers the back action.
    /// </summary>
    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Friends");
        ExObject.SetActive(gameObject, true);
        // The handler stays attached while the panel is open, and DeActivation removes the same
        // delegate. Each Activation therefore needs one matching DeActivation, or every reply
        // would be handled twice.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new FreeNetUnity.CFreeNetUnityService.MessageHandler(this.on_message);
        // When the friends tab is already current, OnButtonTab below does nothing, so the list is
        // requested here. Otherwise OnButtonTab both requests it and selects tab 0. In either case
        // the friend list is requested once per activation.
        if (tabs.curTabIndex == 0)
        {
            RequestFriendList();
        }
        OnButtonTab(tabs[0]);
        // Deactivating a GameObject stops its coroutines. If the panel closed during the
        // one-second throttle, the search button could otherwise stay disabled.
        buttonSearch.interactable = true;
        // Polls friend states every five seconds, starting after five seconds. OnTimer skips the
        // poll unless tab 0 is current, and DeActivation's CancelInvoke ends it.
        InvokeRepeating("OnTimer", 5f, 5f);
        // Registers OnButtonBack with Scenes, so the back action leaves this panel for the main
        // menu.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
    }

    /// <summary>
    /// Used by the profile button on friend rows. The panel is hidden without unsubscribing or
    /// stopping the timer, so replies are still handled while the profile view is open.
    /// </summary>
    private void Hide()
    {
        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// Assigned as the profile view's returnPlace. The search button is re-enabled for the same
    /// reason as in Activation: Hide deactivated the GameObject, which stops a pending
    /// CoroutineSearchButtonActive.
    /// </summary>
    private void Show()
    {
        ExObject.SetActive(gameObject, true);
        buttonSearch.interactable = true;
    }

    /// <summary>
    /// Subscribed to the alarm manager in Initialize. It hides every registered pivot, then shows
    /// the e1041 badge if any entry with index 1041 has a value different from its check. Example:
    /// {index 1041, value 3, check 2} shows the badge, while value 2 with check 2 leaves it hidden.
    /// </summary>
    private void AlarmCheck(ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res alarm)
    {
        foreach (var item in alarmpPivots)
        {
            ExObject.SetActive(item.Value, false);
        }

        for (int i = 0; i < alarm.alarm.Count; i++)
        {
            if (alarm.alarm[i].index == 1041 && alarm.alarm[i].value != alarm.alarm[i].check)
            {
                ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1041], true);
            }
        }
    }

    /// <summary>
    /// Installed by OnButtonBattle as the friendly-match-result callback. It closes the waiting
    /// popup and the top back action, then stops the timeout so the timeout's notice popup never
    /// appears for an answered challenge.
    /// </summary>
    private void CancelMatch()
    {
        PopupCommon.RemovePopup(PopupCommon.PopupType.eFriendMatch_Request);
        SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();

        if (cancelCoroutine != null)
        {
            StopCoroutine(cancelCoroutine);
            cancelCoroutine = null;
        }
    }

    /// <summary>
    /// Timeout for a friendly challenge: after time seconds (20 when started from OnButtonBattle)
    /// it closes the waiting popup and its back action, then shows a notice popup. CancelMatch and
    /// the waiting popup's callback both stop it early through cancelCoroutine.
    /// </summary>
    private IEnumerator CoroutineClosePopup(float time, string userName)
    {
        yield return new WaitForSeconds(time);
        PopupCommon.RemovePopup(PopupCommon.PopupType.eFriendMatch_Request);
        SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();

        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10004"), Popup.ButtonKind.eOne_Button, null);
    }

    /// <summary>
    /// Re-enables search one second after a request, whether or not the reply has arrived. This
    /// limits searches to one per second.
    /// </summary>
    private IEnumerator CoroutineSearchButtonActive()
    {
        yield return new WaitForSeconds(1f);
        buttonSearch.interactable = true;
    }

    /// <summary>
    /// The back action runs DeActivation (unsubscribe, stop the timer, hide) before reopening the
    /// main menu, and returns true to the Scenes back handler.
    /// </summary>
    private bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
        return true;
    }

    /// <summary>
    /// Asks for confirmation first. Only a yes answer sends the eFriend_Ban request carrying the
    /// row's name; closing with b false sends nothing.
    /// </summary>
    private void OnButtonFriendBan(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10011"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Ban;
                lobby_Friend.proto_friend_ban_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendBan_Req();
                lobby_Friend.proto_friend_ban_req.name = userName;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

    /// <summary>
    /// Two local checks run before any packet is built. Both failures end with a popup, leave the
    /// button enabled and send nothing.
    /// </summary>
    private void OnButtonSearch()
    {
        // Length is counted in characters: "a" is rejected with a popup, while "ab" goes on to the
        // special-character check.
        if (inputSearch.text.Length < 2)
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10015"));
        }
        else
        {
            // Names that CheckSpecialChar flags are turned away with an input error popup, so they
            // never reach the server.
            if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputSearch.text))
            {
                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));
            }
            else
            {
                // The button stays disabled until CoroutineSearchButtonActive re-enables it a
                // second later, so repeated taps cannot queue several searches at once.
                buttonSearch.interactable = false;

                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Search_v14;
                lobby_Friend.proto_friend_search_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendSearch_Req_v14();
                // The search reply replaces every row under scrollSearchResult.content, so each
                // search shows only its own results.
                lobby_Friend.proto_friend_search_req_v14.name = inputSearch.text;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);

                StartCoroutine(CoroutineSearchButtonActive());
            }
        }
    }

    /// <summary>
    /// Inserts the user name into a localized confirmation format. On yes, it starts observing that
    /// user with relation type eFriend. SetFriendState shows the view button only for friends in
    /// the eBattle state.
    /// </summary>
    private void OnButtonView(string userName)
    {
        string format = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "observe_10002");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(format, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b)
        {
            if (b)
            {
                LobbyObserve.StartObserve(userName, ProtoCommon.EnumRelationType.eFriend);
            }
        });
    }

    /// <summary>
    /// Sends eFriend_Response with type eAccept. The reply is handled in on_protobuf_message, which
    /// picks the success message from the type echoed in the response.
    /// </summary>
    private void OnButtonAccept(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10012"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Response;
                lobby_Friend.proto_friend_response_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendResponse_Req();
                lobby_Friend.proto_friend_response_req.name = userName;
                lobby_Friend.proto_friend_response_req.type = ProtoBufLobby_Friend.ProtoLobby_Friend.EnumResponseType.eAccept;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

    /// <summary>
    /// Same packet as OnButtonAccept except that the type is eRefuse. Both confirmations use the
    /// same popup title and differ only in their message key.
    /// </summary>
    private void OnButtonRefuse(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10013"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Response;
                lobby_Friend.proto_friend_response_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendResponse_Req();
                lobby_Friend.proto_friend_response_req.name = userName;
                lobby_Friend.proto_friend_response_req.type = ProtoBufLobby_Friend.ProtoLobby_Friend.EnumResponseType.eRefuse;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }

        });
    }

    /// <summary>
    /// Bound to each search result row with that row's name. On yes, it sends eFriend_Request, and
    /// the eFriend_Request reply case turns the result and DB code into a popup.
    /// </summary>
    private void OnButtonRequest(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10014"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Request;
                lobby_Friend.proto_friend_request_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendRequest_Req();
                lobby_Friend.proto_friend_request_req.name = userName;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

    /// <summary>
    /// Acts only when the clicked tab differs from the current one, so tapping the active tab sends
    /// nothing. Tab 0 requests the friend list plus states, and tab 1 requests incoming requests.
    /// Tab 2 (search) sends nothing until the search button is used. Select runs after the request
    /// is sent.
    /// </summary>
    private void OnButtonTab(TabInfo tab)
    {
        if (tabs.curTabIndex != tab.seq)
        {
            switch (tab.seq)
            {
                case 0:
                    RequestFriendList();
                    break;

                case 1:
                    RequestFriendRequestList();
                    break;

                default:
                    break;
            }

            tabs.Select(tab.seq);
        }
    }

    /// <summary>
    /// Confirmation popup first. On yes, it sends the challenge, starts a timeout, installs
    /// CancelMatch for the server's answer and shows a waiting popup that can withdraw the
    /// challenge.
    /// </summary>
    private void OnButtonBattle(string userName)
    {
        string format = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10002");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(format, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b)
        {
            if (b)
            {
                // The challenge goes out in the Manager_Relation packet group, but over the lobby
                // server connection like every other request here.
                ProtoBufManager_Relation.ProtoManager_Relation manager_Relation = new ProtoBufManager_Relation.ProtoManager_Relation();
                manager_Relation.packet_index = (int)ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request;
                manager_Relation.proto_friendly_match_request_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Req();
                manager_Relation.proto_friendly_match_request_req.name = userName;
                manager_Relation.proto_friendly_match_request_req.relation_type = ProtoCommon.EnumRelationType.eFriend;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Relation, manager_Relation);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
                // The timeout is started before the waiting popup appears, so CancelMatch and the
                // popup callback can both stop it through cancelCoroutine.
                cancelCoroutine = StartCoroutine(CoroutineClosePopup(20f, userName));
                // When the server reports the match result, CancelMatch closes the waiting popup
                // and stops the timeout.
                ProtoNotice.instance.delegateFriendlyMatchResult = CancelMatch;
                string waitingFormat = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10003");
                // The waiting popup is created with type eFriendMatch_Request, which lets
                // CancelMatch and CoroutineClosePopup remove it by type. Its single button takes
                // its label from common_3.
                PopupCommon.Popup(PopupCommon.PopupType.eFriendMatch_Request, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(waitingFormat, userName), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), delegate (Popup popup2, bool b2)
                {
                    // This callback does not check b2. Whenever the popup invokes it, the timeout
                    // is stopped and a cancel request naming the same user and relation type is
                    // sent.
                    if (cancelCoroutine != null)
                    {
                        StopCoroutine(cancelCoroutine);
                    }
                    cancelCoroutine = null;
                    ProtoBufManager_Relation.ProtoManager_Relation cancelRelation = new ProtoBufManager_Relation.ProtoManager_Relation();
                    cancelRelation.packet_index = (int)ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request_Cancel;
                    cancelRelation.proto_friendly_match_request_cancel_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Req();
                    cancelRelation.proto_friendly_match_request_cancel_req.name = userName;
                    cancelRelation.proto_friendly_match_request_cancel_req.relation_type = ProtoCommon.EnumRelationType.eFriend;
                    CPacket cancelMsg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Relation, cancelRelation);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, cancelMsg);
                });
            }
        });
    }

    /// <summary>
    /// Runs every five seconds between Activation and DeActivation. It polls states only while the
    /// friends tab is current, because only tab 0 shows connection states.
    /// </summary>
    private void OnTimer()
    {
        if (this.tabs.curTabIndex == 0)
        {
            this.CheckFriendState();
        }
    }

    /// <summary>
    /// Undoes Activation by stopping the timer and detaching the message handler, then hides the
    /// panel. After this the panel no longer handles any friend packet.
    /// </summary>
    public void DeActivation()
    {
        CancelInvoke("OnTimer");
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new FreeNetUnity.CFreeNetUnityService.MessageHandler(this.on_message);
        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// One-time setup. It finds widgets by child name, wires tabs and buttons, hides the row
    /// templates and leaves the panel inactive. Later methods read the fields it fills, so it must
    /// run before Activation.
    /// </summary>
    public void Initialize()
    {
        Button buttonBack = ExObject.GetComponentInChild<Button>(base.gameObject, "Button_Back", false);
        buttonBack.onClick.AddListener(new UnityEngine.Events.UnityAction(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton));
        GameObject tabRoot = ExObject.FindChild(base.gameObject, "Object_Tab", false);
        // Every child of Object_Tab becomes a tab whose seq is its child index. The code below
        // indexes tabs 0 to 2, so at least three children are expected.
        for (int i = 0; i < tabRoot.transform.childCount; i++)
        {
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.tabObject = tabRoot.transform.GetChild(i).gameObject;
            tab.changer = new TabInfo.Changer(tabRoot.transform.GetChild(i).gameObject);
            Button tabButton = tabRoot.transform.GetChild(i).gameObject.GetComponent<Button>();
            // tab is declared inside the loop, so each click closure captures its own TabInfo
            // rather than the last one.
            tabButton.onClick.AddListener(delegate {
                this.OnButtonTab(tab);
            });
            this.tabs.Add(tab);
        }
        this.tabs[0].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Friend", false);
        this.tabs[1].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Request", false);
        this.tabs[2].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Search", false);
        // The alarm badge sits on the requests tab button itself. A pooled alarm object is
        // parented under it with its local layout kept, and the pivot starts hidden until
        // AlarmCheck decides.
        this.alarmpPivots.Add(AlarmManager.AlarmPivot.e1041, ExObject.FindChild(this.tabs[1].tabObject, "Pivot_Alarm", false));
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(this.alarmpPivots[AlarmManager.AlarmPivot.e1041].transform, false);
        ExObject.SetActive(this.alarmpPivots[AlarmManager.AlarmPivot.e1041], false);
        // The pivot is registered before this subscription, so AlarmCheck's dictionary lookup
        // always finds the e1041 key.
        SingletonMonoBehaviour<LobbyManager>.Instance.alarmManager.delegateAlarm += new Action<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res>(this.AlarmCheck);
        this.scrollFriends = ExObject.GetComponentInChild<ScrollRect>(this.tabs[0].contentsRoot, "Scroll View", false);
        this.elementFriendInfo = ExObject.FindChild(this.scrollFriends.gameObject, "Element_Friend_Info", false);
        ExObject.SetActive(this.elementFriendInfo, false);
        this.textFriendCount = TextBinder.FindObjectByName(this.tabs[0].contentsRoot, "Text_Friend_Label", false);
        this.textOnlineFriends = TextBinder.FindObjectByName(this.tabs[0].contentsRoot, "Text_Online", false);
        // Count labels start empty or at zero until the first list or state reply arrives and
        // SetFriendState fills them.
        this.textFriendCount.text = string.Empty;
        this.textOnlineFriends.text = "0";
        this.scrollRequests = ExObject.GetComponentInChild<ScrollRect>(this.tabs[1].contentsRoot, "Scroll View", false);
        this.elementRequestInfo = ExObject.FindChild(this.scrollRequests.gameObject, "Element_Request_Info", false);
        ExObject.SetActive(this.elementRequestInfo, false);
        this.textRequestCount = TextBinder.FindObjectByName(this.tabs[1].contentsRoot, "Text_Request", false);
        this.textRequestCount.text = string.Empty;
        this.scrollSearchResult = ExObject.GetComponentInChild<ScrollRect>(this.tabs[2].contentsRoot, "Scroll View", false);
        this.elementSearchInfo = ExObject.FindChild(this.scrollSearchResult.gameObject, "Element_Search_Info", false);
        ExObject.SetActive(this.elementSearchInfo, false);
        this.inputSearch = TextInputFieldBinder.FindObjectByName(this.tabs[2].contentsRoot, "InputField_Search", false);
        this.buttonSearch = ExObject.GetComponentInChild<Button>(this.tabs[2].contentsRoot, "Button_Search", false);
        this.buttonSearch.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnButtonSearch));
        // The panel starts hidden, and Activation shows it.
        ExObject.SetActive(base.gameObject, false);
    }

    /// <summary>
    /// Called for each lobby-server message while subscribed. HeaderProcess unwraps the packet and
    /// hands the protobuf header to on_protobuf_message.
    /// </summary>
    private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
    }

    /// <summary>
    /// Dispatches friend-group replies by packet_index. Each list reply destroys the old rows and
    /// rebuilds them from the template, and state-related replies finish by calling SetFriendState.
    /// </summary>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isExecute;
        // isExecute comes back false for headers this parse does not accept, such as other packet
        // groups, and those packets are ignored here.
        ProtoBufLobby_Friend.ProtoLobby_Friend friend = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Friend.ProtoLobby_Friend>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, out isExecute);

        if (!isExecute)
        {
            return;
        }

        switch (friend.packet_index)
        {
            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Search_v14:
                // Search rows are rebuilt only on success. On failure, the previous results stay
                // on screen.
                if (friend.proto_friend_search_res_v14.result.result == (int)ProtoResult.EnumResult.eSuccess)
                {
                    // Unity's Destroy takes effect at the end of the frame, so the loop can walk
                    // content while removing the old rows before the new ones are added.
                    foreach (Transform transform in scrollSearchResult.content)
                    {
                        Destroy(transform.gameObject);
                    }

                    for (int i = 0; i < friend.proto_friend_search_res_v14.search_result.Count; i++)
                    {
                        GameObject searchElement = Instantiate<GameObject>(elementSearchInfo);
                        ExObject.SetActive(searchElement, true);
                        // The portrait comes from the skin table, looked up by hero job and then
                        // skin, whose heroIndex selects the sprite.
                        int heroJob = friend.proto_friend_search_res_v14.search_result[i].hero_job;
                        int heroSkin = friend.proto_friend_search_res_v14.search_result[i].hero_skin;
                        // userName is a fresh local on each iteration, so the Request button
                        // closure on each row sends that row's own name.
                        string userName = friend.proto_friend_search_res_v14.search_result[i].user_name;
                        string clanName = friend.proto_friend_search_res_v14.search_result[i].clan_name;
                        int trophy = friend.proto_friend_search_res_v14.search_result[i].trophy;
                        int flagId = friend.proto_friend_search_res_v14.search_result[i].flag;
                        GameObject go = ExObject.FindChild(searchElement, "Object_Box", false);
                        GameObject objectUserInfo = ExObject.FindChild(go, "Object_User_Info", false);
                        Image imagePortrait = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Portrait", false);
                        imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[heroJob][heroSkin].heroIndex);
                        TextBinder textUserName = TextBinder.FindObjectByName(objectUserInfo, "Text_User_Name", false);
                        textUserName.text = userName;
                        TextBinder textClanName = TextBinder.FindObjectByName(objectUserInfo, "Text_Clan_Name", false);
                        textClanName.text = clanName;
                        Image imageFlag = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Flag", false);
                        // A flag id of 0 hides the flag image. Any other id loads a four-digit
                        // padded file name, so 7 becomes 0007.png and 123 becomes 0123.png.
                        if (flagId == 0)
                        {
                            ExObject.SetActive(imageFlag.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(imageFlag.gameObject, true);
                            imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flagId), ResourceLoader.eResourceLocation.External);
                        }
                        TextBinder textTrophy = TextBinder.FindObjectByName(go, "Text_Trophy", false);
                        textTrophy.text = trophy.ToString();
                        Button buttonRequest = ExObject.GetComponentInChild<Button>(searchElement, "Button_Request", false);
                        buttonRequest.onClick.AddListener(delegate {
                            OnButtonRequest(userName);
                        });
                        // Passing false to SetParent keeps the clone's local position and scale
                        // from the template rather than its world position.
                        searchElement.transform.SetParent(scrollSearchResult.content, false);
                    }
                }
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Request:
                // Success shows a confirmation popup. A DB error is mapped by code, and any other
                // result shows a generic error with the numeric result appended.
                if (friend.proto_friend_request_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
                {
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10003"));
                }
                else if (friend.proto_friend_request_res.result.result == (int)ProtoResult.EnumResult.eDBError)
                {
                    // Three specific DB codes each have their own localized message. Any other DB
                    // code falls through to the generic text with the code appended after "DB:".
                    if (friend.proto_friend_request_res.result.code == -114029001)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10004"));
                    }
                    else if (friend.proto_friend_request_res.result.code == -114029002)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10005"));
                    }
                    else if (friend.proto_friend_request_res.result.code == -114029003)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10006"));
                    }
                    else
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), friend.proto_friend_request_res.result.code));
                    }
                }
                else
                {
                    // Non-DB failures append the raw result value in parentheses after the generic
                    // error text.
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), friend.proto_friend_request_res.result.result));
                }
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Ban:
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Response:
                // The success message depends on the type echoed back in the reply, not on which
                // button was pressed, so accept and refuse share this one case.
                if (friend.proto_friend_response_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
                {
                    if (friend.proto_friend_response_res.type == ProtoBufLobby_Friend.ProtoLobby_Friend.EnumResponseType.eAccept)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10007"));
                    }
                    else
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10008"));
                    }
                }
                else if (friend.proto_friend_response_res.result.result == (int)ProtoResult.EnumResult.eDBError)
                {
                    // Two DB codes have their own messages, and other codes get the generic error
                    // with "DB:" and the code.
                    if (friend.proto_friend_response_res.result.code == -114059001)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10009"));
                    }
                    else if (friend.proto_friend_response_res.result.code == -114059002)
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10010"));
                    }
                    else
                    {
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), friend.proto_friend_response_res.result.code));
                    }
                }
                else
                {
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), friend.proto_friend_response_res.result.result));
                }
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Request_List_v14:
                // The request rows and count label are rebuilt only on success, and a failed reply
                // leaves the previous list shown.
                if (friend.proto_friend_request_list_res_v14.result.result == (int)ProtoResult.EnumResult.eSuccess)
                {
                    foreach (Transform child in scrollRequests.content)
                    {
                        Destroy(child.gameObject);
                    }
                    // Label text plus pending count over a fixed 50. For example, three requests
                    // show "label  [ 3 / 50 ]".
                    this.textRequestCount.text = string.Format("{0}  [ {1} / {2} ]", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10002"), friend.proto_friend_request_list_res_v14.friend_list.Count, 50);
                    for (int j = 0; j < friend.proto_friend_request_list_res_v14.friend_list.Count; j++)
                    {
                        GameObject requestElement = Instantiate<GameObject>(elementRequestInfo);
                        ExObject.SetActive(requestElement, true);
                        int heroJob = friend.proto_friend_request_list_res_v14.friend_list[j].hero_job;
                        int heroSkin = friend.proto_friend_request_list_res_v14.friend_list[j].hero_skin;
                        string userName = friend.proto_friend_request_list_res_v14.friend_list[j].user_name;
                        string clanName = friend.proto_friend_request_list_res_v14.friend_list[j].clan_name;
                        int trophy = friend.proto_friend_request_list_res_v14.friend_list[j].trophy;
                        int flagId = friend.proto_friend_request_list_res_v14.friend_list[j].flag;
                        GameObject objectBox = ExObject.FindChild(requestElement, "Object_Box", false);
                        GameObject objectUserInfo = ExObject.FindChild(objectBox, "Object_User_Info", false);
                        Image imagePortrait = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Portrait", false);
                        imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[heroJob][heroSkin].heroIndex);
                        TextBinder textUserName = TextBinder.FindObjectByName(objectUserInfo, "Text_User_Name", false);
                        textUserName.text = userName;
                        TextBinder textClanName = TextBinder.FindObjectByName(objectUserInfo, "Text_Clan_Name", false);
                        textClanName.text = clanName;
                        Image imageFlag = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Flag", false);
                        if (flagId == 0)
                        {
                            ExObject.SetActive(imageFlag.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(imageFlag.gameObject, true);
                            imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flagId), ResourceLoader.eResourceLocation.External);
                        }
                        TextBinder textTrophy = TextBinder.FindObjectByName(objectBox, "Text_Trophy", false);
                        textTrophy.text = trophy.ToString();
                        // Each row's Accept and Refuse buttons capture that row's userName, so
                        // answering one request never affects another row.
                        Button buttonAccept = ExObject.GetComponentInChild<Button>(requestElement, "Button_Accept", false);
                        buttonAccept.onClick.AddListener(delegate {
                            OnButtonAccept(userName);
                        });
                        Button buttonRefuse = ExObject.GetComponentInChild<Button>(requestElement, "Button_Refuse", false);
                        buttonRefuse.onClick.AddListener(delegate {
                            OnButtonRefuse(userName);
                        });
                        requestElement.transform.SetParent(scrollRequests.content, false);
                    }
                }
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_State:
                // Upserts the notified user's state under the lower-cased name, so "Alice" and
                // "alice" share one entry. SetFriendState then redraws every row and both
                // counters.
                if (this.friendState.ContainsKey(friend.proto_friend_state_noti.name.ToLower()))
                {
                    this.friendState[friend.proto_friend_state_noti.name.ToLower()] = friend.proto_friend_state_noti.state;
                }
                else
                {
                    this.friendState.Add(friend.proto_friend_state_noti.name.ToLower(), friend.proto_friend_state_noti.state);
                }

                this.SetFriendState();
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_List_v14:
                // The friend list is cleared and rebuilt on every reply. Row widgets are
                // recreated, so the old InnerFriendInfo handles become stale, and friendsList is
                // cleared below to match.
                foreach (Transform child in scrollFriends.content)
                {
                    Destroy(child.gameObject);
                }

                // Sorts the received list in place by trophies, highest first. Row order and the
                // rank computation below both depend on this order.
                friend.proto_friend_list_res_v14.friend_list.Sort((friend1, friend2) 
                    => friend2.trophy.CompareTo(friend1.trophy));

                // Cleared here so that after the loop the dictionary holds exactly the rows just
                // created.
                this.friendsList.Clear();
                int rank = 1;

                for (int k = 0; k < friend.proto_friend_list_res_v14.friend_list.Count; k++)
                {
                    GameObject friendElement = Instantiate<GameObject>(elementFriendInfo);
                    ExObject.SetActive(friendElement, true);
                    int heroJob = friend.proto_friend_list_res_v14.friend_list[k].hero_job;
                    int heroSkin = friend.proto_friend_list_res_v14.friend_list[k].hero_skin;
                    string userName = friend.proto_friend_list_res_v14.friend_list[k].user_name;
                    string clanName = friend.proto_friend_list_res_v14.friend_list[k].clan_name;
                    int trophy = friend.proto_friend_list_res_v14.friend_list[k].trophy;
                    int flagId = friend.proto_friend_list_res_v14.friend_list[k].flag;
                    string lastConnect = friend.proto_friend_list_res_v14.friend_list[k].last_connect_date;

                    // Dense ranking: rank rises by one only when trophies drop below the previous
                    // friend's, so ties share a rank. Example: trophies 500, 500, 420, 300 give
                    // ranks 1, 1, 2, 3.
                    if (k > 0 && friend.proto_friend_list_res_v14.friend_list[k - 1].trophy > trophy)
                    {
                        rank++;
                    }

                    GameObject parent = ExObject.FindChild(friendElement, "Object_Box", false);
                    GameObject go = ExObject.FindChild(parent, "Object_User_Info", false);
                    Image imagePortrait = ExObject.GetComponentInChild<Image>(go, "Image_Portrait", false);
                    imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[heroJob][heroSkin].heroIndex);

                    TextBinder textUserName = TextBinder.FindObjectByName(go, "Text_User_Name", false);
                    textUserName.text = userName;

                    TextBinder textClanName = TextBinder.FindObjectByName(go, "Text_Clan_Name", false);
                    textClanName.text = clanName;

                    TextBinder textTrophy = TextBinder.FindObjectByName(parent, "Text_Trophy", false);
                    textTrophy.text = trophy.ToString();

                    Image imageFlag = ExObject.GetComponentInChild<Image>(go, "Image_Flag", false);
                    if (flagId == 0)
                    {
                        ExObject.SetActive(imageFlag.gameObject, false);
                    }
                    else
                    {
                        ExObject.SetActive(imageFlag.gameObject, true);
                        imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flagId), ResourceLoader.eResourceLocation.External);
                    }

                    Image tempImage = ExObject.GetComponentInChild<Image>(parent, "Image_Medal", false);
                    // Ranks 1 to 3 get their own medal sprite by suffix, so rank 2 loads
                    // sprite_9011_1402.png. Rank 4 and below all share sprite_9011_1404.png.
                    if (rank < 4)
                    {
                        tempImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_140{0}.png", rank), ResourceLoader.eResourceLocation.External);
                    }
                    else
                    {
                        tempImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9011_1404.png", ResourceLoader.eResourceLocation.External);
                    }
                    // The rank number is drawn on a text child of the medal image, so it moves
                    // with the medal.
                    TextBinder debug = TextBinder.FindObjectByName(tempImage.gameObject, "Text_Rank", false);
                    debug.text = rank.ToString();

                    Button buttonBan = ExObject.GetComponentInChild<Button>(friendElement, "Button_Ban", false);
                    buttonBan.onClick.AddListener(delegate {
                        OnButtonFriendBan(userName);
                    });
                    // Holds the widgets that SetFriendState toggles for this row. lastConnect
                    // keeps the raw server string, which is formatted only when the friend is
                    // shown as offline.
                    InnerFriendInfo info = new InnerFriendInfo();
                    info.go = friendElement;
                    info.objectOnline = ExObject.FindChild(parent, "Image_Online", false);
                    info.buttonBattle = ExObject.GetComponentInChild<Button>(friendElement, "Button_Match", false);
                    info.buttonView = ExObject.GetComponentInChild<Button>(friendElement, "Button_View", false);
                    info.buttonBattle.onClick.AddListener(delegate {
                        OnButtonBattle(userName);
                    });
                    info.buttonView.onClick.AddListener(delegate {
                        OnButtonView(userName);
                    });
                    info.textState = TextBinder.FindObjectByName(friendElement, "Text_Status", false);
                    info.lastConnect = lastConnect;
                    // Tapping the row box hides this panel and opens the profile for that name.
                    // Show is set as the profile's return action so closing the profile brings
                    // this panel back.
                    Button buttonProfile = parent.GetComponent<Button>();
                    buttonProfile.onClick.AddListener(delegate {
                        Hide();
                        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.Activation(userName, null);
                        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.returnPlace = Show;

                    });
                    // Dictionary.Add throws on a repeated key, so names in one friend list reply
                    // must be unique.
                    this.friendsList.Add(userName, info);
                    friendElement.transform.SetParent(this.scrollFriends.content, false);
                }
                // Rows keep their template visibility until this call applies the current states.
                // States already in friendState are used even if the check-state reply has not
                // arrived yet.
                this.SetFriendState();
                break;

            case (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Check_State:
                if (friend.proto_friend_check_state_res.result.result == (int)ProtoResult.EnumResult.eSuccess)
                {
                    // The map is replaced, not merged, so users missing from this reply drop out
                    // of friendState and the counters. A repeated name in the reply overwrites the
                    // earlier entry, and the last one wins.
                    this.friendState.Clear();
                    for (int l = 0; l < friend.proto_friend_check_state_res.member_state.Count; l++)
                    {
                        if (this.friendState.ContainsKey(friend.proto_friend_check_state_res.member_state[l].member_name.ToLower()))
                        {
                            this.friendState[friend.proto_friend_check_state_res.member_state[l].member_name.ToLower()] = friend.proto_friend_check_state_res.member_state[l].state;
                        }
                        else
                        {
                            this.friendState.Add(friend.proto_friend_check_state_res.member_state[l].member_name.ToLower(), friend.proto_friend_check_state_res.member_state[l].state);
                        }
                    }
                }
                // Runs even when the result is not a success, redrawing rows from the unchanged
                // map.
                this.SetFriendState();
                break;
        }
    }

    /// <summary>
    /// Requests the friend rows and then the states. Each reply calls SetFriendState, so the rows
    /// and states end up joined whichever reply arrives first.
    /// </summary>
    private void RequestFriendList()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_List_v14;
        lobby_Friend.proto_friend_list_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendList_Req_v14();
        lobby_Friend.proto_friend_list_req_v14.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        this.CheckFriendState();
    }

    /// <summary>
    /// Fetches incoming friend requests for tab 1. The reply rebuilds the request rows and the
    /// count label.
    /// </summary>
    private void RequestFriendRequestList()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Request_List_v14;
        lobby_Friend.proto_friend_request_list_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendRequestList_Req_v14();
        lobby_Friend.proto_friend_request_list_req_v14.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Sent from RequestFriendList and every five seconds by OnTimer. The reply replaces
    /// friendState wholesale and triggers a redraw.
    /// </summary>
    private void CheckFriendState()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = (int)ProtoBufLobby_Friend.ProtoLobby_Friend.EnumPacketIndex.eFriend_Check_State;
        lobby_Friend.proto_friend_check_state_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendCheckState_Req();
        lobby_Friend.proto_friend_check_state_req.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Joins friendState with the displayed rows. It recomputes both counters, then sets each row's
    /// buttons, online marker and status text from that friend's state.
    /// </summary>
    private void SetFriendState()
    {
        // Counts every state other than eOffline. For example, {a: eOffline, b: eLobby, c:
        // eBattle} gives 2 online and a total of 3.
        this.onlineFriendCount = 0;
        foreach (KeyValuePair<string, ProtoCommon.EnumUserConnectionState> pair in this.friendState)
        {
            if (pair.Value != ProtoCommon.EnumUserConnectionState.eOffline)
            {
                this.onlineFriendCount++;
            }
        }

        // The total shown is the number of entries in friendState, formatted as "label  [ n / 50
        // ]" with a fixed 50.
        friendCount = friendState.Count;
        textFriendCount.text = $"{Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10001")}  [ {friendCount} / {50} ]";
        textOnlineFriends.text = onlineFriendCount.ToString();
        foreach (KeyValuePair<string, InnerFriendInfo> friend in this.friendsList)
        {
            // friendsList keys keep the server's casing while friendState keys are lower-cased, so
            // the key is lower-cased for the lookup.
            if (this.friendState.ContainsKey(friend.Key.ToLower()))
            {
                // The local user's own row is compared case-insensitively. It hides Battle and
                // View, shows the online marker and hides the status text.
                if (StaticVariable.userName.ToString().Equals(friend.Key.ToLower(), StringComparison.OrdinalIgnoreCase))
                {
                    ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                    ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                    ExObject.SetActive(friend.Value.objectOnline, true);

                    ExObject.SetActive(friend.Value.textState.gameObject, false);
                }
                else
                {
                    ProtoCommon.EnumUserConnectionState state = this.friendState[friend.Key.ToLower()];
                    // Battle is shown only for eLobby and eOnline, View only for eBattle. Every
                    // state except eOffline shows the online marker and a localized status text.
                    switch (state)
                    {
                        case ProtoCommon.EnumUserConnectionState.eOffline:
                            {
                                ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                ExObject.SetActive(friend.Value.objectOnline, false);

                                ExObject.SetActive(friend.Value.textState.gameObject, true);

                                TextBinder textState = friend.Value.textState;
                                // Offline text is a grey rich-text color tag followed by the
                                // offline label and the last-connect time, which DateTimeControl
                                // parses as DB server time.
                                string format = "<color=#B7B7B7FF>{0} : {1}";
                                string offlineText = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101");
                                textState.text = string.Format(format, offlineText, DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, friend.Value.lastConnect));
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eBattle:
                            {
                                ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                ExObject.SetActive(friend.Value.buttonView.gameObject, true);

                                ExObject.SetActive(friend.Value.objectOnline, true);

                                ExObject.SetActive(friend.Value.textState.gameObject, true);

                                friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10103");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eBattle_Single:
                            {
                                ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                ExObject.SetActive(friend.Value.objectOnline, true);

                                ExObject.SetActive(friend.Value.textState.gameObject, true);

                                friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10104");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eUser_Exclusive:
                            {
                                ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                ExObject.SetActive(friend.Value.objectOnline, true);

                                ExObject.SetActive(friend.Value.textState.gameObject, true);

                                friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10108");
                            }
                            break;
                        default:
                            // Remaining states go through this second switch. A state that neither
                            // switch lists leaves the row's widgets as they were before.
                            switch (state)
                            {
                                case ProtoCommon.EnumUserConnectionState.eWaitRoom:
                                    {
                                        ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                        ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                        ExObject.SetActive(friend.Value.objectOnline, true);

                                        ExObject.SetActive(friend.Value.textState.gameObject, true);

                                        friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10102");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eObserve:
                                    {
                                        ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                        ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                        ExObject.SetActive(friend.Value.objectOnline, true);

                                        ExObject.SetActive(friend.Value.textState.gameObject, true);

                                        friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10105");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eReplay:
                                    {
                                        ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                        ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                        ExObject.SetActive(friend.Value.objectOnline, true);

                                        ExObject.SetActive(friend.Value.textState.gameObject, true);

                                        friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10106");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eDeckModify:
                                    {
                                        ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                                        ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                        ExObject.SetActive(friend.Value.objectOnline, true);

                                        ExObject.SetActive(friend.Value.textState.gameObject, true);

                                        friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10107");
                                    }
                                    break;

                                // Lobby and online are handled the same way, and these are the
                                // only states where a challenge can be sent.
                                case ProtoCommon.EnumUserConnectionState.eLobby:
                                case ProtoCommon.EnumUserConnectionState.eOnline:
                                    {
                                        ExObject.SetActive(friend.Value.buttonBattle.gameObject, true);

                                        ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                                        ExObject.SetActive(friend.Value.objectOnline, true);

                                        ExObject.SetActive(friend.Value.textState.gameObject, true);

                                        friend.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10001");
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            else
            {
                // A friend with no entry in friendState is drawn like an offline friend, with the
                // last-connect time.
                ExObject.SetActive(friend.Value.buttonBattle.gameObject, false);

                ExObject.SetActive(friend.Value.buttonView.gameObject, false);

                ExObject.SetActive(friend.Value.objectOnline, false);

                ExObject.SetActive(friend.Value.textState.gameObject, true);

                friend.Value.textState.text = string.Format("<color=#B7B7B7FF>{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101"), DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, friend.Value.lastConnect));
            }
        }
    }

    /// <summary>
    /// Per-row widget handles for one friend in friendsList, created while building the friend list
    /// and read by SetFriendState on each state update. go is the row root, and lastConnect is the
    /// unformatted last-connect string from the list reply.
    /// </summary>
    private class InnerFriendInfo
    {
        public GameObject go;
        public GameObject objectOnline;
        public TextBinder textState;
        public Button buttonBattle;
        public Button buttonView;
        public string lastConnect;
    }
}
