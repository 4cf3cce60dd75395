using FreeNet;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LobbyFriend : MonoBehaviour
{
    private GameObject elementFriendInfo;
    private GameObject elementRequestInfo;
    private GameObject elementSearchInfo;
    private Dictionary<string, InnerFriendInfo> friendsList = new Dictionary<string, InnerFriendInfo>();
    private Dictionary<string, ProtoCommon.EnumUserConnectionState> friendState = new Dictionary<string, ProtoCommon.EnumUserConnectionState>();
    private Dictionary<AlarmManager.AlarmPivot, GameObject> alarmpPivots = new Dictionary<AlarmManager.AlarmPivot, GameObject>();
    private int friendCount;
    private int onlineFriendCount;
    private TabControl tabs = new TabControl();
    private ScrollRect scrollFriends;
    private ScrollRect scrollRequests;
    private ScrollRect scrollSearchResult;
    private TextBinder textFriendCount;
    private TextBinder textOnlineFriends;
    private TextBinder textRequestCount;
    private TextInputFieldBinder inputSearch;
    private Button buttonSearch;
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

    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Friends");
        ExObject.SetActive(gameObject, true);
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += new FreeNetUnity.CFreeNetUnityService.MessageHandler(this.on_message);
        if (tabs.curTabIndex == 0)
        {
            RequestFriendList();
        }
        OnButtonTab(tabs[0]);
        buttonSearch.interactable = true;
        InvokeRepeating("OnTimer", 5f, 5f);
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
    }

    private void Hide()
    {
        ExObject.SetActive(gameObject, false);
    }

    private void Show()
    {
        ExObject.SetActive(gameObject, true);
        buttonSearch.interactable = true;
    }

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

    private IEnumerator CoroutineClosePopup(float time, string userName)
    {
        yield return new WaitForSeconds(time);
        PopupCommon.RemovePopup(PopupCommon.PopupType.eFriendMatch_Request);
        SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();

        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10004"), Popup.ButtonKind.eOne_Button, null);
    }

    private IEnumerator CoroutineSearchButtonActive()
    {
        yield return new WaitForSeconds(1f);
        buttonSearch.interactable = true;
    }

    private bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
        return true;
    }

    private void OnButtonFriendBan(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10011"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = 0xc01;
                lobby_Friend.proto_friend_ban_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendBan_Req();
                lobby_Friend.proto_friend_ban_req.name = userName;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

    private void OnButtonSearch()
    {
        if (inputSearch.text.Length < 2)
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10015"));
        }
        else
        {
            if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputSearch.text))
            {
                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));
            }
            else
            {
                buttonSearch.interactable = false;

                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = 0x202;
                lobby_Friend.proto_friend_search_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendSearch_Req_v14();
                lobby_Friend.proto_friend_search_req_v14.name = inputSearch.text;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);

                StartCoroutine(CoroutineSearchButtonActive());
            }
        }
    }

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

    private void OnButtonAccept(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10012"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = 0xa01;
                lobby_Friend.proto_friend_response_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendResponse_Req();
                lobby_Friend.proto_friend_response_req.name = userName;
                lobby_Friend.proto_friend_response_req.type = ProtoBufLobby_Friend.ProtoLobby_Friend.EnumResponseType.eAccept;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

    private void OnButtonRefuse(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10013"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = 0xa01;
                lobby_Friend.proto_friend_response_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendResponse_Req();
                lobby_Friend.proto_friend_response_req.name = userName;
                lobby_Friend.proto_friend_response_req.type = ProtoBufLobby_Friend.ProtoLobby_Friend.EnumResponseType.eRefuse;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }

        });
    }

    private void OnButtonRequest(string userName)
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10014"), Popup.ButtonKind.eTwo_Button, delegate (Popup Popup, bool b)
        {
            if (b)
            {
                ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
                lobby_Friend.packet_index = 0x401;
                lobby_Friend.proto_friend_request_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendRequest_Req();
                lobby_Friend.proto_friend_request_req.name = userName;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        });
    }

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

    private void OnButtonBattle(string userName)
    {
        string format = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10002");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(format, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b)
        {
            if (b)
            {
                ProtoBufManager_Relation.ProtoManager_Relation manager_Relation = new ProtoBufManager_Relation.ProtoManager_Relation();
                manager_Relation.packet_index = 0x201;
                manager_Relation.proto_friendly_match_request_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Req();
                manager_Relation.proto_friendly_match_request_req.name = userName;
                manager_Relation.proto_friendly_match_request_req.relation_type = ProtoCommon.EnumRelationType.eFriend;
                CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Relation, (object)manager_Relation);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
                cancelCoroutine = StartCoroutine(CoroutineClosePopup(20f, userName));
                ProtoNotice.instance.delegateFriendlyMatchResult = CancelMatch;
                string str2 = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10003");
                PopupCommon.Popup(PopupCommon.PopupType.eFriendMatch_Request, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(str2, userName), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), delegate (Popup popup2, bool b2)
                {
                    if (cancelCoroutine != null)
                    {
                        StopCoroutine(cancelCoroutine);
                    }
                    cancelCoroutine = null;
                    ProtoBufManager_Relation.ProtoManager_Relation manager_Relation2 = new ProtoBufManager_Relation.ProtoManager_Relation();
                    manager_Relation2.packet_index = 0x801;
                    manager_Relation2.proto_friendly_match_request_cancel_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Req();
                    manager_Relation2.proto_friendly_match_request_cancel_req.name = userName;
                    manager_Relation2.proto_friendly_match_request_cancel_req.relation_type = ProtoCommon.EnumRelationType.eFriend;
                    CPacket packet2 = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Manager_Relation, (object)manager_Relation2);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet2);
                });
            }
        });
    }

    private void OnTimer()
    {
        if (this.tabs.curTabIndex == 0)
        {
            this.CheckFriendState();
        }
    }

    public void DeActivation()
    {
        CancelInvoke("OnTimer");
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= new FreeNetUnity.CFreeNetUnityService.MessageHandler(this.on_message);
        ExObject.SetActive(gameObject, false);
    }

    public void Initialize()
    {
        Button componentInChild = ExObject.GetComponentInChild<Button>(base.gameObject, "Button_Back", false);
        componentInChild.onClick.AddListener(new UnityEngine.Events.UnityAction(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton));
        GameObject obj3 = ExObject.FindChild(base.gameObject, "Object_Tab", false);
        for (int i = 0; i < obj3.transform.childCount; i++)
        {
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.tabObject = obj3.transform.GetChild(i).gameObject;
            tab.changer = new TabInfo.Changer(obj3.transform.GetChild(i).gameObject);
            Button button2 = obj3.transform.GetChild(i).gameObject.GetComponent<Button>();
            button2.onClick.AddListener(delegate {
                this.OnButtonTab(tab);
            });
            this.tabs.Add(tab);
        }
        this.tabs[0].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Friend", false);
        this.tabs[1].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Request", false);
        this.tabs[2].contentsRoot = ExObject.FindChild(base.gameObject, "Tab_Search", false);
        this.alarmpPivots.Add(AlarmManager.AlarmPivot.e1041, ExObject.FindChild(this.tabs[1].tabObject, "Pivot_Alarm", false));
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(this.alarmpPivots[AlarmManager.AlarmPivot.e1041].transform, false);
        ExObject.SetActive(this.alarmpPivots[AlarmManager.AlarmPivot.e1041], false);
        SingletonMonoBehaviour<LobbyManager>.Instance.alarmManager.delegateAlarm += new Action<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res>(this.AlarmCheck);
        this.scrollFriends = ExObject.GetComponentInChild<ScrollRect>(this.tabs[0].contentsRoot, "Scroll View", false);
        this.elementFriendInfo = ExObject.FindChild(this.scrollFriends.gameObject, "Element_Friend_Info", false);
        ExObject.SetActive(this.elementFriendInfo, false);
        this.textFriendCount = TextBinder.FindObjectByName(this.tabs[0].contentsRoot, "Text_Friend_Label", false);
        this.textOnlineFriends = TextBinder.FindObjectByName(this.tabs[0].contentsRoot, "Text_Online", false);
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
        ExObject.SetActive(base.gameObject, false);
    }

    private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, new ProtocolUtility.ProtoBufHandler(this.on_protobuf_message));
    }

    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isExecute;
        ProtoBufLobby_Friend.ProtoLobby_Friend friend = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Friend.ProtoLobby_Friend>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, out isExecute);

        if (!isExecute)
        {
            return;
        }

        switch (friend.packet_index)
        {
            case 0x202:
                if (friend.proto_friend_search_res_v14.result.result == 1)
                {
                    foreach (Transform transform in scrollSearchResult.content)
                    {
                        Destroy(transform.gameObject);
                    }

                    for (int i = 0; i < friend.proto_friend_search_res_v14.search_result.Count; i++)
                    {
                        GameObject obj2 = Instantiate<GameObject>(elementSearchInfo);
                        ExObject.SetActive(obj2, true);
                        int heroJob = friend.proto_friend_search_res_v14.search_result[i].hero_job;
                        int heroSkin = friend.proto_friend_search_res_v14.search_result[i].hero_skin;
                        string userName = friend.proto_friend_search_res_v14.search_result[i].user_name;
                        string clanName = friend.proto_friend_search_res_v14.search_result[i].clan_name;
                        int trophy = friend.proto_friend_search_res_v14.search_result[i].trophy;
                        int flag = friend.proto_friend_search_res_v14.search_result[i].flag;
                        GameObject go = ExObject.FindChild(obj2, "Object_Box", false);
                        GameObject obj4 = ExObject.FindChild(go, "Object_User_Info", false);
                        Image componentInChild = ExObject.GetComponentInChild<Image>(obj4, "Image_Portrait", false);
                        componentInChild.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[heroJob][heroSkin].heroIndex);
                        TextBinder binder = TextBinder.FindObjectByName(obj4, "Text_User_Name", false);
                        binder.text = userName;
                        TextBinder binder2 = TextBinder.FindObjectByName(obj4, "Text_Clan_Name", false);
                        binder2.text = clanName;
                        Image image2 = ExObject.GetComponentInChild<Image>(obj4, "Image_Flag", false);
                        if (flag == 0)
                        {
                            ExObject.SetActive(image2.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(image2.gameObject, true);
                            image2.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flag), ResourceLoader.eResourceLocation.External);
                        }
                        TextBinder binder3 = TextBinder.FindObjectByName(go, "Text_Trophy", false);
                        binder3.text = trophy.ToString();
                        Button button = ExObject.GetComponentInChild<Button>(obj2, "Button_Request", false);
                        button.onClick.AddListener(delegate {
                            OnButtonRequest(userName);
                        });
                        obj2.transform.SetParent(scrollSearchResult.content, false);
                    }
                }
                break;

            case 0x401:
                if (friend.proto_friend_request_res.result.result == 1)
                {
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10003"));
                }
                else if (friend.proto_friend_request_res.result.result == -2)
                {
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
                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), friend.proto_friend_request_res.result.result));
                }
                break;

            case 0xc01:
                break;

            case 0xa01:
                if (friend.proto_friend_response_res.result.result == 1)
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
                else if (friend.proto_friend_response_res.result.result == -2)
                {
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

            case 0x602:
                if (friend.proto_friend_request_list_res_v14.result.result == 1)
                {
                    foreach (Transform transform2 in scrollRequests.content)
                    {
                        Destroy(transform2.gameObject);
                    }
                    this.textRequestCount.text = string.Format("{0}  [ {1} / {2} ]", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10002"), friend.proto_friend_request_list_res_v14.friend_list.Count, 50);
                    for (int j = 0; j < friend.proto_friend_request_list_res_v14.friend_list.Count; j++)
                    {
                        GameObject obj3 = Instantiate<GameObject>(elementRequestInfo);
                        ExObject.SetActive(obj3, true);
                        int num5 = friend.proto_friend_request_list_res_v14.friend_list[j].hero_job;
                        int num6 = friend.proto_friend_request_list_res_v14.friend_list[j].hero_skin;
                        string item = friend.proto_friend_request_list_res_v14.friend_list[j].user_name;
                        string str3 = friend.proto_friend_request_list_res_v14.friend_list[j].clan_name;
                        int num7 = friend.proto_friend_request_list_res_v14.friend_list[j].trophy;
                        int num8 = friend.proto_friend_request_list_res_v14.friend_list[j].flag;
                        GameObject obj5 = ExObject.FindChild(obj3, "Object_Box", false);
                        GameObject obj6 = ExObject.FindChild(obj5, "Object_User_Info", false);
                        Image image3 = ExObject.GetComponentInChild<Image>(obj6, "Image_Portrait", false);
                        image3.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[num5][num6].heroIndex);
                        TextBinder binder4 = TextBinder.FindObjectByName(obj6, "Text_User_Name", false);
                        binder4.text = item;
                        TextBinder binder5 = TextBinder.FindObjectByName(obj6, "Text_Clan_Name", false);
                        binder5.text = str3;
                        Image image4 = ExObject.GetComponentInChild<Image>(obj6, "Image_Flag", false);
                        if (num8 == 0)
                        {
                            ExObject.SetActive(image4.gameObject, false);
                        }
                        else
                        {
                            ExObject.SetActive(image4.gameObject, true);
                            image4.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", num8), ResourceLoader.eResourceLocation.External);
                        }
                        TextBinder binder6 = TextBinder.FindObjectByName(obj5, "Text_Trophy", false);
                        binder6.text = num7.ToString();
                        Button button2 = ExObject.GetComponentInChild<Button>(obj3, "Button_Accept", false);
                        button2.onClick.AddListener(delegate {
                            OnButtonAccept(item);
                        });
                        Button button3 = ExObject.GetComponentInChild<Button>(obj3, "Button_Refuse", false);
                        button3.onClick.AddListener(delegate {
                            OnButtonRefuse(item);
                        });
                        obj3.transform.SetParent(scrollRequests.content, false);
                    }
                }
                break;

            case 0x2ee1:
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

            case 0x802:
                foreach (Transform transform5 in scrollFriends.content)
                {
                    Destroy(transform5.gameObject);
                }

                friend.proto_friend_list_res_v14.friend_list.Sort((friend1, friend2) 
                    => friend2.trophy.CompareTo(friend1.trophy));

                this.friendsList.Clear();
                int rank = 1;

                for (int k = 0; k < friend.proto_friend_list_res_v14.friend_list.Count; k++)
                {
                    GameObject obj7 = Instantiate<GameObject>(elementFriendInfo);
                    ExObject.SetActive(obj7, true);
                    int num11 = friend.proto_friend_list_res_v14.friend_list[k].hero_job;
                    int num12 = friend.proto_friend_list_res_v14.friend_list[k].hero_skin;
                    string userName = friend.proto_friend_list_res_v14.friend_list[k].user_name;
                    string clanName = friend.proto_friend_list_res_v14.friend_list[k].clan_name;
                    int trophy = friend.proto_friend_list_res_v14.friend_list[k].trophy;
                    int flag = friend.proto_friend_list_res_v14.friend_list[k].flag;
                    string lastConnect = friend.proto_friend_list_res_v14.friend_list[k].last_connect_date;

                    if (k > 0 && friend.proto_friend_list_res_v14.friend_list[k - 1].trophy > trophy)
                    {
                        rank++;
                    }

                    GameObject parent = ExObject.FindChild(obj7, "Object_Box", false);
                    GameObject go = ExObject.FindChild(parent, "Object_User_Info", false);
                    Image image5 = ExObject.GetComponentInChild<Image>(go, "Image_Portrait", false);
                    image5.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[num11][num12].heroIndex);

                    TextBinder binder7 = TextBinder.FindObjectByName(go, "Text_User_Name", false);
                    binder7.text = userName;

                    TextBinder binder8 = TextBinder.FindObjectByName(go, "Text_Clan_Name", false);
                    binder8.text = clanName;

                    TextBinder binder9 = TextBinder.FindObjectByName(parent, "Text_Trophy", false);
                    binder9.text = trophy.ToString();

                    Image image6 = ExObject.GetComponentInChild<Image>(go, "Image_Flag", false);
                    if (flag == 0)
                    {
                        ExObject.SetActive(image6.gameObject, false);
                    }
                    else
                    {
                        ExObject.SetActive(image6.gameObject, true);
                        image6.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flag), ResourceLoader.eResourceLocation.External);
                    }

                    Image tempImage = ExObject.GetComponentInChild<Image>(parent, "Image_Medal", false);
                    if (rank < 4)
                    {
                        tempImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_140{0}.png", rank), ResourceLoader.eResourceLocation.External);
                    }
                    else
                    {
                        tempImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9011_1404.png", ResourceLoader.eResourceLocation.External);
                    }
                    TextBinder debug = TextBinder.FindObjectByName(tempImage.gameObject, "Text_Rank", false);
                    debug.text = rank.ToString();

                    Button button5 = ExObject.GetComponentInChild<Button>(obj7, "Button_Ban", false);
                    button5.onClick.AddListener(delegate {
                        OnButtonFriendBan(userName);
                    });
                    InnerFriendInfo info = new InnerFriendInfo();
                    info.go = obj7;
                    info.objectOnline = ExObject.FindChild(parent, "Image_Online", false);
                    info.buttonBattle = ExObject.GetComponentInChild<Button>(obj7, "Button_Match", false);
                    info.buttonView = ExObject.GetComponentInChild<Button>(obj7, "Button_View", false);
                    info.buttonBattle.onClick.AddListener(delegate {
                        OnButtonBattle(userName);
                    });
                    info.buttonView.onClick.AddListener(delegate {
                        OnButtonView(userName);
                    });
                    info.textState = TextBinder.FindObjectByName(obj7, "Text_Status", false);
                    info.lastConnect = lastConnect;
                    Button button6 = parent.GetComponent<Button>();
                    button6.onClick.AddListener(delegate {
                        Hide();
                        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.Activation(userName, null);
                        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.returnPlace = Show;

                    });
                    this.friendsList.Add(userName, info);
                    obj7.transform.SetParent(this.scrollFriends.content, false);
                }
                this.SetFriendState();
                break;

            case 0x2af9:
                if (friend.proto_friend_check_state_res.result.result == 1)
                {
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
                this.SetFriendState();
                break;
        }
    }

    private void RequestFriendList()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = 0x802;
        lobby_Friend.proto_friend_list_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendList_Req_v14();
        lobby_Friend.proto_friend_list_req_v14.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        this.CheckFriendState();
    }

    private void RequestFriendRequestList()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = 0x602;
        lobby_Friend.proto_friend_request_list_req_v14 = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendRequestList_Req_v14();
        lobby_Friend.proto_friend_request_list_req_v14.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    private void CheckFriendState()
    {
        ProtoBufLobby_Friend.ProtoLobby_Friend lobby_Friend = new ProtoBufLobby_Friend.ProtoLobby_Friend();
        lobby_Friend.packet_index = 0x2af9;
        lobby_Friend.proto_friend_check_state_req = new ProtoBufLobby_Friend.ProtoLobby_Friend.ProtoFriendCheckState_Req();
        lobby_Friend.proto_friend_check_state_req.req = 1;
        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Friend, (object)lobby_Friend);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    private void SetFriendState()
    {
        this.onlineFriendCount = 0;
        foreach (KeyValuePair<string, ProtoCommon.EnumUserConnectionState> pair in this.friendState)
        {
            if (pair.Value != ProtoCommon.EnumUserConnectionState.eOffline)
            {
                this.onlineFriendCount++;
            }
        }

        friendCount = friendState.Count;
        textFriendCount.text = $"{Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "friend_10001")}  [ {friendCount} / {50} ]";
        textOnlineFriends.text = onlineFriendCount.ToString();
        foreach (KeyValuePair<string, InnerFriendInfo> pair2 in this.friendsList)
        {
            if (this.friendState.ContainsKey(pair2.Key.ToLower()))
            {
                if (StaticVariable.userName.ToString().Equals(pair2.Key.ToLower(), StringComparison.OrdinalIgnoreCase))
                {
                    KeyValuePair<string, InnerFriendInfo> pair3 = pair2;
                    ExObject.SetActive(pair3.Value.buttonBattle.gameObject, false);

                    KeyValuePair<string, InnerFriendInfo> pair4 = pair2;
                    ExObject.SetActive(pair4.Value.buttonView.gameObject, false);

                    KeyValuePair<string, InnerFriendInfo> pair5 = pair2;
                    ExObject.SetActive(pair5.Value.objectOnline, true);

                    KeyValuePair<string, InnerFriendInfo> pair6 = pair2;
                    ExObject.SetActive(pair6.Value.textState.gameObject, false);
                }
                else
                {
                    ProtoCommon.EnumUserConnectionState state = this.friendState[pair2.Key.ToLower()];
                    switch (state)
                    {
                        case ProtoCommon.EnumUserConnectionState.eOffline:
                            {
                                KeyValuePair<string, InnerFriendInfo> pair7 = pair2;
                                ExObject.SetActive(pair7.Value.buttonBattle.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair8 = pair2;
                                ExObject.SetActive(pair8.Value.buttonView.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair9 = pair2;
                                ExObject.SetActive(pair9.Value.objectOnline, false);

                                KeyValuePair<string, InnerFriendInfo> pair10 = pair2;
                                ExObject.SetActive(pair10.Value.textState.gameObject, true);

                                KeyValuePair<string, InnerFriendInfo> pair11 = pair2;
                                TextBinder textState = pair11.Value.textState;
                                string format = "<color=#B7B7B7FF>{0} : {1}";
                                string str2 = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101");
                                KeyValuePair<string, InnerFriendInfo> pair12 = pair2;
                                textState.text = string.Format(format, str2, DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, pair12.Value.lastConnect));
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eBattle:
                            {
                                KeyValuePair<string, InnerFriendInfo> pair13 = pair2;
                                ExObject.SetActive(pair13.Value.buttonBattle.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair14 = pair2;
                                ExObject.SetActive(pair14.Value.buttonView.gameObject, true);

                                KeyValuePair<string, InnerFriendInfo> pair15 = pair2;
                                ExObject.SetActive(pair15.Value.objectOnline, true);

                                KeyValuePair<string, InnerFriendInfo> pair16 = pair2;
                                ExObject.SetActive(pair16.Value.textState.gameObject, true);

                                KeyValuePair<string, InnerFriendInfo> pair17 = pair2;
                                pair17.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10103");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eBattle_Single:
                            {
                                KeyValuePair<string, InnerFriendInfo> pair18 = pair2;
                                ExObject.SetActive(pair18.Value.buttonBattle.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair19 = pair2;
                                ExObject.SetActive(pair19.Value.buttonView.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair20 = pair2;
                                ExObject.SetActive(pair20.Value.objectOnline, true);

                                KeyValuePair<string, InnerFriendInfo> pair21 = pair2;
                                ExObject.SetActive(pair21.Value.textState.gameObject, true);

                                KeyValuePair<string, InnerFriendInfo> pair22 = pair2;
                                pair22.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10104");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eUser_Exclusive:
                            {
                                KeyValuePair<string, InnerFriendInfo> pair23 = pair2;
                                ExObject.SetActive(pair23.Value.buttonBattle.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair24 = pair2;
                                ExObject.SetActive(pair24.Value.buttonView.gameObject, false);

                                KeyValuePair<string, InnerFriendInfo> pair25 = pair2;
                                ExObject.SetActive(pair25.Value.objectOnline, true);

                                KeyValuePair<string, InnerFriendInfo> pair26 = pair2;
                                ExObject.SetActive(pair26.Value.textState.gameObject, true);

                                KeyValuePair<string, InnerFriendInfo> pair27 = pair2;
                                pair27.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10108");
                            }
                            break;
                        default:
                            switch (state)
                            {
                                case ProtoCommon.EnumUserConnectionState.eWaitRoom:
                                    {
                                        KeyValuePair<string, InnerFriendInfo> pair28 = pair2;
                                        ExObject.SetActive(pair28.Value.buttonBattle.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair29 = pair2;
                                        ExObject.SetActive(pair29.Value.buttonView.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair30 = pair2;
                                        ExObject.SetActive(pair30.Value.objectOnline, true);

                                        KeyValuePair<string, InnerFriendInfo> pair31 = pair2;
                                        ExObject.SetActive(pair31.Value.textState.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair32 = pair2;
                                        pair32.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10102");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eObserve:
                                    {
                                        KeyValuePair<string, InnerFriendInfo> pair33 = pair2;
                                        ExObject.SetActive(pair33.Value.buttonBattle.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair34 = pair2;
                                        ExObject.SetActive(pair34.Value.buttonView.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair35 = pair2;
                                        ExObject.SetActive(pair35.Value.objectOnline, true);

                                        KeyValuePair<string, InnerFriendInfo> pair36 = pair2;
                                        ExObject.SetActive(pair36.Value.textState.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair37 = pair2;
                                        pair37.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10105");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eReplay:
                                    {
                                        KeyValuePair<string, InnerFriendInfo> pair38 = pair2;
                                        ExObject.SetActive(pair38.Value.buttonBattle.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair39 = pair2;
                                        ExObject.SetActive(pair39.Value.buttonView.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair40 = pair2;
                                        ExObject.SetActive(pair40.Value.objectOnline, true);

                                        KeyValuePair<string, InnerFriendInfo> pair41 = pair2;
                                        ExObject.SetActive(pair41.Value.textState.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair42 = pair2;
                                        pair42.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10106");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eDeckModify:
                                    {
                                        KeyValuePair<string, InnerFriendInfo> pair43 = pair2;
                                        ExObject.SetActive(pair43.Value.buttonBattle.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair44 = pair2;
                                        ExObject.SetActive(pair44.Value.buttonView.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair45 = pair2;
                                        ExObject.SetActive(pair45.Value.objectOnline, true);

                                        KeyValuePair<string, InnerFriendInfo> pair46 = pair2;
                                        ExObject.SetActive(pair46.Value.textState.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair47 = pair2;
                                        pair47.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10107");
                                    }
                                    break;

                                case ProtoCommon.EnumUserConnectionState.eLobby:
                                case ProtoCommon.EnumUserConnectionState.eOnline:
                                    {
                                        KeyValuePair<string, InnerFriendInfo> pair48 = pair2;
                                        ExObject.SetActive(pair48.Value.buttonBattle.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair49 = pair2;
                                        ExObject.SetActive(pair49.Value.buttonView.gameObject, false);

                                        KeyValuePair<string, InnerFriendInfo> pair50 = pair2;
                                        ExObject.SetActive(pair50.Value.objectOnline, true);

                                        KeyValuePair<string, InnerFriendInfo> pair51 = pair2;
                                        ExObject.SetActive(pair51.Value.textState.gameObject, true);

                                        KeyValuePair<string, InnerFriendInfo> pair52 = pair2;
                                        pair52.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10001");
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            else
            {
                KeyValuePair<string, InnerFriendInfo> pair53 = pair2;
                ExObject.SetActive(pair53.Value.buttonBattle.gameObject, false);

                KeyValuePair<string, InnerFriendInfo> pair54 = pair2;
                ExObject.SetActive(pair54.Value.buttonView.gameObject, false);

                KeyValuePair<string, InnerFriendInfo> pair55 = pair2;
                ExObject.SetActive(pair55.Value.objectOnline, false);

                KeyValuePair<string, InnerFriendInfo> pair56 = pair2;
                ExObject.SetActive(pair56.Value.textState.gameObject, true);

                KeyValuePair<string, InnerFriendInfo> pair57 = pair2;
                KeyValuePair<string, InnerFriendInfo> pair58 = pair2;
                pair57.Value.textState.text = string.Format("<color=#B7B7B7FF>{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101"), DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, pair58.Value.lastConnect));
            }
        }
    }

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
