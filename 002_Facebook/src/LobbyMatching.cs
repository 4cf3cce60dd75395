/*
 * Drives the matchmaking wait screen. Initialize caches the two player slots and status widgets
 * and leaves the panel hidden. Activation shows it with the local player in slot 0 and starts a
 * one-second timer for the waiting label. It also subscribes on_message to the lobby and room
 * servers, and DeActivation to the room manager's start-game delegate. Lobby_GameRoom packets
 * either fill in players from the member list or, on an exit-room reply, close the panel and
 * return to the main menu. DeActivation removes those subscriptions, so the two calls must
 * alternate.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class LobbyMatching : MonoBehaviour
{
    /// <summary>
    /// Cached widgets for one player slot; index 0 is always the local player and index 1 the
    /// opponent, both in Activation and in the member-list handler.
    /// </summary>
    private class UserInfo
    {
        public GameObject infoObject
        {
            get;
            set;
        }

        public Image imagePortrait
        {
            get;
            set;
        }

        public TextBinder textUserName
        {
            get;
            set;
        }

        public TextBinder textClanName
        {
            get;
            set;
        }

        public TextBinder textTrophy
        {
            get;
            set;
        }

        public Image imageFlag
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Hero anchors indexed like userInfo: slot 0 for the local player, slot 1 for the opponent.
    /// </summary>
    GameObject[] pivots = new GameObject[2];
    private GameObject waitObject;
    private GameObject messageObject;
    UserInfo[] userInfo = new UserInfo[2];
    Button buttonCancel;
    TextBinder textSearching;
    private enString roomUUID;

    private TextBinder textWaitingTime;
    private TextBinder textExpectedTime;

    /// <summary>
    /// Feeds the waiting-time label; reset to zero on each Activation.
    /// </summary>
    private DateTimeControl waitingTime = new DateTimeControl();

    /// <summary>
    /// Only echoed into the expected-time label; it is never compared with the elapsed time.
    /// </summary>
    int expectedTime;
    /// <summary>
    /// Only the two ranked battle types show trophies; every other value shows ??? instead.
    /// </summary>
    int battleType = 0;

    /// <summary>
    /// Wall-clock start used only for the analytics timing when the room fills, separate from
    /// waitingTime, which feeds the label.
    /// </summary>
    DateTime startTime;
    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    /// <summary>
    /// Called from LobbyManager.Initialize; it activates the object while looking up children and
    /// deactivates it again at the end, so the panel stays hidden until Activation.
    /// </summary>
    public void Initialize()
    {
        ExObject.SetActive(gameObject, true);
        pivots[0] = ExObject.FindChild(gameObject, "Pivot_Hero_1");
        pivots[1] = ExObject.FindChild(gameObject, "Pivot_Hero_2");

        GameObject objectUserInfo = ExObject.FindChild(gameObject, "Object_User_Info");

        for (int i = 0; i < 2; i++)
        {
            userInfo[i] = new UserInfo();
            // Slot i binds to User_Info_1 or User_Info_2.
            userInfo[i].infoObject = ExObject.FindChild(objectUserInfo, string.Format("User_Info_{0}", i + 1));
            userInfo[i].imagePortrait = ExObject.GetComponentInChild<Image>(userInfo[i].infoObject, "Image_Portrait");
            userInfo[i].textUserName = TextBinder.FindObjectByName(userInfo[i].infoObject, "Text_User_Name");
            userInfo[i].textClanName = TextBinder.FindObjectByName(userInfo[i].infoObject, "Text_Clan_Name");
            userInfo[i].textTrophy = TextBinder.FindObjectByName(userInfo[i].infoObject, "Text_Trophy");
            userInfo[i].imageFlag = ExObject.GetComponentInChild<Image>(userInfo[i].infoObject, "Image_Flag");

            ExObject.SetActive(userInfo[i].infoObject, false);
        }

        messageObject = ExObject.FindChild(gameObject, "Object_Message");
        ExObject.SetActive(messageObject, false);

        textSearching = TextBinder.FindObjectByName(objectUserInfo, "Text_Searching");
        ExObject.SetActive(textSearching.gameObject, false);

        waitObject = ExObject.FindChild(gameObject, "Object_State_Info");

        GameObject objectCompleteMatch = ExObject.FindChild(waitObject, "Complete_Match");

        textWaitingTime = TextBinder.FindObjectByName(waitObject, "Text_Waiting_Time_Value");
        textExpectedTime = TextBinder.FindObjectByName(waitObject, "Text_Expected_Time_Value");

        ExObject.SetActive(objectCompleteMatch, false);

        buttonCancel = ExObject.GetComponentInChild<Button>(objectUserInfo, "Button_Cancel");

        // Cancel uses Scenes.Instance.OnBackButton instead of calling OnButtonCancel directly, so
        // it follows the same route as a back press.
        buttonCancel.onClick.AddListener(() =>
            {
                Scenes.Instance.OnBackButton();
            });

        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// Calling this twice without DeActivation in between adds each network handler and the
    /// start-game handler twice.
    /// </summary>
    public void Activation(int expectedTime, int battleType)
    {
        GoogleAnalyticsHelper.LogScreen("Matching");

        StaticVariable.lobbyState = ProtoCommon.EnumUserConnectionState.eWaitRoom;

        startTime = DateTime.Now;

        int startHeroIndex = 0;

        waitingTime.SetTime(0);
        this.expectedTime = expectedTime;
        this.battleType = battleType;

        ExObject.SetActive(gameObject, true);

        // Both servers feed the same handler; messages are parsed there, and only Lobby_GameRoom
        // packets have any effect.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only += on_message;

        // When the room manager starts the game, this panel tears itself down.
        LobbyManager.Instance.roomManager.delegateStartGame += DeActivation;

        LobbyBGChanger.Instance.Change(LobbyBGChanger.eBGType.BG_Type_3);

        // The opponent slot stays hidden until a member list arrives.
        ExObject.SetActive(userInfo[1].infoObject, false);

        LobbyHeroController.Instance.SetParent(pivots[startHeroIndex].transform, startHeroIndex);

        ExObject.SetActive(waitObject, true);
     
        userInfo[startHeroIndex].textUserName.text = StaticVariable.userName;
        userInfo[startHeroIndex].textClanName.text = StaticVariable.clanName;
        // Own trophy count shown only for ranked or ranked-AI matches.
        if (battleType == (int)ProtoCommon.EnumBattleType.eRankedMatch || battleType == (int)ProtoCommon.EnumBattleType.eRankedMatch_AI)
        {
            userInfo[startHeroIndex].textTrophy.text = StaticVariable.userTrophy.ToString();
        }
        else
        {
            userInfo[startHeroIndex].textTrophy.text = "???";
        }
        // Portrait comes from the hero-skin table, indexed by the stored job and then skin.
        userInfo[startHeroIndex].imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[(int)StaticVariable.heroJob][(int)StaticVariable.heroSkin].heroIndex);

        // Flag 0 means no flag image; otherwise the sprite is loaded by its zero-padded number,
        // e.g. flag 7 loads 0007.png.
        if ((int)StaticVariable.flag == 0)
        {
            ExObject.SetActive(userInfo[startHeroIndex].imageFlag.gameObject, false);
        }
        else
        {
            ExObject.SetActive(userInfo[startHeroIndex].imageFlag.gameObject, true);
            userInfo[startHeroIndex].imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", (int)StaticVariable.flag), ResourceLoader.eResourceLocation.External);
        }

        ExObject.SetActive(userInfo[startHeroIndex].infoObject, true);

        SetTime();

        // Invoked by method name, once per second after a one-second delay; DeActivation cancels
        // it.
        InvokeRepeating("OnTimer", 1f, 1f);

        // OnButtonCancel becomes the back action while waiting; it decides whether a back press
        // sends an exit request.
        Scenes.Instance.PushBackAction(new Scenes.DelgateBackAction(OnButtonCancel));
    }

    /// <summary>
    /// Undoes Activation's timer and subscriptions and hides the panel; it also runs from
    /// roomManager.delegateStartGame and from the exit-room reply.
    /// </summary>
    public void DeActivation()
    {
        CancelInvoke("OnTimer");

        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only -= on_message;

        LobbyManager.Instance.roomManager.delegateStartGame -= DeActivation;

        ExObject.SetActive(gameObject, false);
    }

    void OnTimer()
    {
        SetTime();
    }

    /// <summary>
    /// Example: expectedTime 30 renders 30&lt;size=30&gt;s&lt;/size&gt;, Unity rich text that
    /// shrinks the unit s.
    /// </summary>
    void SetTime()
    {
        textWaitingTime.text = string.Format("{0}<size=30>s</size>", waitingTime.PassedTime());
        textExpectedTime.text = string.Format("{0}<size=30>s</size>", expectedTime);
    }

    void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isSuccess = false;
        ProtoGameRoom.ProtoLobby_GameRoom protoResult;

        // A failed decode or another packet group leaves isSuccess false, and the packet is
        // ignored; only the two indices below are handled.
        protoResult = ProtocolUtility.ProtoBufHeaderProcess<ProtoGameRoom.ProtoLobby_GameRoom>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, out isSuccess);
        if (isSuccess == true)
        {
            int type = protoResult.packet_index;
            switch ((ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex)type)
            {
                // Server confirmed leaving the room: close this panel, reopen the main menu and
                // mark the user as back in the lobby.
                case ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eExit_Room:
                    {
                        DeActivation();
                        LobbyManager.Instance.lobbyMainMenu.Activation();
                        // Slot 1's hero model is removed so the next Activation starts with only
                        // the local hero.
                        LobbyHeroController.Instance.RemoveHero(1);

                        ChangeConnectionState.Change(ProtoCommon.EnumUserConnectionState.eLobby);
                    }
                    break;
                case ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eMember_List_v14:
                    {
                        // left stays 1, so every member whose UUID is not the local player's lands
                        // in slot 1; e.g. a list of opponent then self puts the opponent in slot 1
                        // and self in slot 0.
                        int left = 1;
                        for (int i = 0; i < protoResult.proto_member_list_res_v14.member_list.Count; i++)
                        {
                            int heroIndex;
                            if (ArenaCommon.Instance.CheckUUID(protoResult.proto_member_list_res_v14.member_list[i].game_uuid) == true)
                            {
                                heroIndex = 0;
                            }
                            else
                            {
                                heroIndex = left;
                            }

                            // The hero model is loaded and placed on the slot's pivot before its
                            // info panel is filled.
                            LobbyHeroController.Instance.LoadHero(heroIndex, StaticVariable.HeroIndex(protoResult.proto_member_list_res_v14.member_list[i].hero_job, protoResult.proto_member_list_res_v14.member_list[i].hero_skin));
                            LobbyHeroController.Instance.SetParent(pivots[heroIndex].transform, heroIndex);
                            LobbyHeroController.Instance.PlayDefaultAnimation(heroIndex);

                            userInfo[heroIndex].textUserName.text = protoResult.proto_member_list_res_v14.member_list[i].member_name;
                            userInfo[heroIndex].textClanName.text = protoResult.proto_member_list_res_v14.member_list[i].clan_name;
                            // Same trophy rule as Activation, applied to each listed member.
                            if (battleType == (int)ProtoCommon.EnumBattleType.eRankedMatch || battleType == (int)ProtoCommon.EnumBattleType.eRankedMatch_AI)
                            {
                                userInfo[heroIndex].textTrophy.text = protoResult.proto_member_list_res_v14.member_list[i].trophy.ToString();
                            }
                            else
                            {
                                userInfo[heroIndex].textTrophy.text = "???";
                            }

                            if (protoResult.proto_member_list_res_v14.member_list[i].flag == 0)
                            {
                                ExObject.SetActive(userInfo[heroIndex].imageFlag.gameObject, false);
                            }
                            else
                            {
                                ExObject.SetActive(userInfo[heroIndex].imageFlag.gameObject, true);
                                userInfo[heroIndex].imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", protoResult.proto_member_list_res_v14.member_list[i].flag), ResourceLoader.eResourceLocation.External);
                            }

                            userInfo[heroIndex].imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[protoResult.proto_member_list_res_v14.member_list[i].hero_job][protoResult.proto_member_list_res_v14.member_list[i].hero_skin].heroIndex);

                            ExObject.SetActive(userInfo[heroIndex].infoObject, true);
                            ExObject.SetActive(pivots[heroIndex], true);
                        }

                        // Two or more members means the room is full: the wait panel is hidden and
                        // cancel is disabled, so OnButtonCancel refuses. The seconds since
                        // Activation are logged; e.g. 12.8 s logs 12, because the cast truncates.
                        if (protoResult.proto_member_list_res_v14.member_list.Count >= 2)
                        {
                            ExObject.SetActive(waitObject, false);
                            buttonCancel.interactable = false;
                            ExObject.SetActive(messageObject, true);

                            TimeSpan waitingTime = DateTime.Now - startTime;
                            GoogleAnalyticsHelper.LogTiming("PlayTiming", (int)waitingTime.TotalSeconds, "Match", "Wait");
                        }
                        else
                        {
                            // With fewer than two members the wait panel stays up and cancel stays
                            // usable.
                            ExObject.SetActive(waitObject, true);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Entry point for both servers; serverIndex is not used, and HeaderProcess passes the decoded
    /// header on to on_protobuf_message.
    /// </summary>
    public void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// While cancel is still enabled, sends an exit-room request to the lobby server and returns
    /// true, but hides nothing; the panel closes only when the eExit_Room reply arrives. Once the
    /// room is full it sends nothing and returns false.
    /// </summary>
    private bool OnButtonCancel()
    {
        if (buttonCancel.interactable == true)
        {
            ProtoGameRoom.ProtoLobby_GameRoom protoMessage = new ProtoGameRoom.ProtoLobby_GameRoom();
            protoMessage.packet_index = (int)ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eExit_Room;
            protoMessage.proto_exit_room_req = new ProtoGameRoom.ProtoLobby_GameRoom.ProtoExitRoom_Req();
            protoMessage.proto_exit_room_req.req = 1;

            FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, protoMessage);
            CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            return true;
        }
        else
        {
            return false;
        }
    }
}
