/*
 * Drives a lobby ranking panel that shows the player's own grade, trophies and rank, plus a
 * scrollable list of player or clan rankings fetched from the lobby server. Initialize wires tab
 * buttons and caches UI references once, then hides the panel. Activation shows it, subscribes to
 * lobby messages and the lobby timer, and sends the first rank-info and player-ranking requests.
 * Replies arrive through on_message and on_protobuf_message, which rebuild the list from hidden
 * template rows. The top tab picks player or clan lists and the season tab picks the season flag;
 * the Request methods only send, and the UI changes only when a reply arrives.
 */
using UnityEngine;
using UnityEngine.UI;

using FreeNet;

using FreeNetUnity;

public class LobbyRanking : MonoBehaviour
{
    private ScrollRect scrollList;
    /// <summary>
    /// Hidden template rows: they are deactivated in Initialize and only ever cloned, so the
    /// originals stay out of the visible list.
    /// </summary>
    private GameObject elementClan;
    private GameObject elementPlayer;
    /// <summary>
    /// Index 0 lists players and index 1 lists clans; OnButtonSeasonTab reads curTabIndex here to
    /// decide which request to send.
    /// </summary>
    private TabControl topTabs = new TabControl();
    /// <summary>
    /// Index 0 sends the season flag 1 and index 1 sends 0, for whichever list the top tab selects.
    /// </summary>
    private TabControl seasonTabs = new TabControl();
    private Image imageUserGrade;
    private TextBinder textUserGrade;
    private TextBinder textUserTrophy;
    private TextBinder textUserRank;
    private TextBinder textSeasonEndTime;
    /// <summary>
    /// Countdown to season end, set from the rank-info reply and read each tick by OnTimer.
    /// </summary>
    private DateTimeControl seasonEndTime = new DateTimeControl();
    /// <summary>
    /// Placeholder text shown only when a successful ranking reply holds no entries.
    /// </summary>
    private TextBinder textMakingRank;

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    /// <summary>
    /// Must run once before Activation, since every cached UI field is filled here; it expects at
    /// least two children under each tab object because indices 0 and 1 are written directly.
    /// </summary>
    public void Initialize()
    {
        // Back
        Button backButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
        backButton.onClick.AddListener(Scenes.Instance.OnBackButton);


        // Tab
        GameObject objectTopTab = ExObject.FindChild(gameObject, "Object_Top_Tab");

        for (int i = 0; i < objectTopTab.transform.childCount; i++)
        {
            // The tab is declared inside the loop, so each button's lambda captures its own
            // TabInfo rather than the last one.
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.tabObject = objectTopTab.transform.GetChild(i).gameObject;
            tab.changer = new TabInfo.Changer(objectTopTab.transform.GetChild(i).gameObject);
            Button button = objectTopTab.transform.GetChild(i).gameObject.GetComponent<Button>();
            button.onClick.AddListener(() =>
            {
                OnButtonTopTab(tab);
            });

            topTabs.Add(tab);
        }

        // These tabs have no separate content panels; both list types share one scroll view.
        topTabs[0].contentsRoot = null;
        topTabs[1].contentsRoot = null;

        GameObject objectResultList = ExObject.FindChild(gameObject, "Object_List");

        GameObject objectSeasonTab = ExObject.FindChild(objectResultList, "Object_Season_Tab");

        for (int i = 0; i < objectSeasonTab.transform.childCount; i++)
        {
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.tabObject = objectSeasonTab.transform.GetChild(i).gameObject;
            tab.changer = new TabInfo.Changer(tab.tabObject);
            Button button = objectSeasonTab.transform.GetChild(i).gameObject.GetComponent<Button>();
            button.onClick.AddListener(() =>
            {
                OnButtonSeasonTab(tab);
            });

            seasonTabs.Add(tab);
        }

        seasonTabs[0].contentsRoot = null;
        seasonTabs[1].contentsRoot = null;

        GameObject objectUserGrade = ExObject.FindChild(gameObject, "Object_User_Grade");
        imageUserGrade = ExObject.GetComponentInChild<Image>(objectUserGrade, "Image_Grade");
        textUserGrade = TextBinder.FindObjectByName(objectUserGrade, "Text_Grade");
        textUserTrophy = TextBinder.FindObjectByName(objectUserGrade, "Text_Trophy");
        textUserRank = TextBinder.FindObjectByName(objectUserGrade, "Text_Rank");

        // 청동 1 등급으로 초기화
        imageUserGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", (int)eOccupationGrade.BRONZE_1));
        textUserGrade.text = string.Empty;
        textUserTrophy.text = string.Empty;
        textUserRank.text = string.Empty;

        textSeasonEndTime = TextBinder.FindObjectByName(gameObject, "Text_Season_End_Time");
        textSeasonEndTime.text = string.Empty;


        GameObject objectRanking = ExObject.FindChild(objectResultList, "Object_Ranking");
        elementClan = ExObject.FindChild(objectRanking, "Element_Clan");
        elementPlayer = ExObject.FindChild(objectRanking, "Element_Player");
        // Templates are turned off here and each clone is switched on after Instantiate.
        ExObject.SetActive(elementClan, false);
        ExObject.SetActive(elementPlayer, false);

        scrollList = ExObject.GetComponentInChild<ScrollRect>(objectRanking, "Scroll View");

        // Making Rank
        textMakingRank = TextBinder.FindObjectByName(scrollList.gameObject, "Text_Making_Rank");
        ExObject.SetActive(textMakingRank.gameObject, false);

        // Starts hidden; Activation is what makes the panel visible.
        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// Must be paired with DeActivation: each call adds the message and timer handlers again, and
    /// C# delegates would then invoke them twice per event.
    /// </summary>
    public void Activation(Scenes.DelgateBackAction action = null)
    {
        ExObject.SetActive(gameObject, true);
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        LobbyManager.Instance.delegateTimer += OnTimer;

        // 오른쪽 상단의 등급 표시
        imageUserGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", (int)StaticVariable.userGrade));
        // The grade is zero-padded to two digits for the language key, so grade 3 looks up
        // "grade_03".
        textUserGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", (int)StaticVariable.userGrade));
        textUserTrophy.text = StaticVariable.userTrophy.ToString();

        // Clears any countdown left from a previous visit until the new rank-info reply sets a
        // fresh end time.
        textSeasonEndTime.text = string.Empty;
        seasonEndTime.SetTime(0);

        // Both tabs are reset to their first entry so the UI matches the player-ranking, flag-1
        // requests sent just below.
        topTabs.Select(0);

        seasonTabs.Select(0);

        RequestPlayerOwnRankInfo(1);

        RequestPlayerRanking(1);

        // With no caller-supplied action, the back action deactivates this panel and reactivates
        // the lobby main menu.
        if (action == null)
        {
            Scenes.Instance.PushBackAction(OnButtonBack);
        }
        else
        {
            Scenes.Instance.PushBackAction(action);
        }
    }

    public void DeActivation()
    {
        // Unsubscribing here stops ranking replies and timer ticks from updating the panel while
        // it is hidden.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        LobbyManager.Instance.delegateTimer -= OnTimer;
        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// Runs on every lobby timer tick while active and rewrites the countdown text; a remaining
    /// time of exactly zero still shows, and only a negative value clears it.
    /// </summary>
    private void OnTimer()
    {
        if (seasonEndTime.RemainTime() >= 0)
        {
            textSeasonEndTime.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "ranking_10001"), DateTimeControl.GetRemainTime2(seasonEndTime.RemainTime()));
        }
        else
        {
            textSeasonEndTime.text = string.Empty;
        }
    }

    private void Hide()
    {
        ExObject.SetActive(gameObject, false);
    }

    private void Show()
    {
        ExObject.SetActive(gameObject, true);
    }

    /// <summary>
    /// Decodes a lobby message as a ranking packet and branches on packet_index; nothing happens
    /// unless the header matches the ranking group and found is set.
    /// </summary>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool found;
        ProtoBufLobby_Ranking.ProtoLobby_Ranking result = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_Ranking.ProtoLobby_Ranking>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Ranking, out found);

        if (found)
        {
            switch (result.packet_index)
            {
                case (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.ePlayer_Rank_Info:
                    // A rank of zero or below is treated as unranked and leaves the rank text
                    // empty.
                    if (result.proto_player_rank_info_res.user_rank > 0)
                    {
                        textUserRank.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "ranking_10002"), result.proto_player_rank_info_res.user_rank);
                    }
                    else
                    {
                        textUserRank.text = string.Empty;
                    }
                    // The server's end date is turned into a remaining time against the DB time
                    // server, and the text is written at once instead of waiting for the next
                    // tick.
                    seasonEndTime.SetTime(DateTimeControl.GetDiffTime(DateTimeControl.TimeServer.eDB, result.proto_player_rank_info_res.season_end_date));
                    textSeasonEndTime.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "ranking_10001"), DateTimeControl.GetRemainTime2(seasonEndTime.RemainTime()));
                    break;
                case (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.ePlayer_Ranking_v14:
                    {
                        int result1 = result.proto_player_ranking_res_v14.result.result;

                        // On any non-success result the existing list and placeholder are left as
                        // they were.
                        if (result1 == (int)ProtoResult.EnumResult.eSuccess)
                        {
                            // Destroy is deferred by Unity to the end of the frame, so old rows
                            // are still children while new ones are added, but they vanish before
                            // the next render.
                            foreach (Transform child in scrollList.content)
                            {
                                GameObject.Destroy(child.gameObject);
                            }

                            if (result.proto_player_ranking_res_v14.players.Count == 0)
                            {
                                ExObject.SetActive(textMakingRank.gameObject, true);
                            }
                            else
                            {
                                ExObject.SetActive(textMakingRank.gameObject, false);
                            }

                            // Each entry clones the player template; SetParent with
                            // worldPositionStays false keeps the template's local layout inside
                            // the content transform.
                            for (int i = 0; i < result.proto_player_ranking_res_v14.players.Count; i++)
                            {
                                string userName = result.proto_player_ranking_res_v14.players[i].user_name;
                                string clanName = result.proto_player_ranking_res_v14.players[i].clan_name;
                                int jobIndex = result.proto_player_ranking_res_v14.players[i].hero_job;
                                int skinIndex = result.proto_player_ranking_res_v14.players[i].hero_skin;
                                int trophy = result.proto_player_ranking_res_v14.players[i].trophy;
                                int rank = result.proto_player_ranking_res_v14.players[i].rank;
                                int flag = result.proto_player_ranking_res_v14.players[i].flag;

                                GameObject element = Instantiate(elementPlayer) as GameObject;
                                ExObject.SetActive(element, true);
                                element.transform.SetParent(scrollList.content, false);

                                Image imageMedal = ExObject.GetComponentInChild<Image>(element, "Image_Medal");

                                // 1위, 2위, 3위
                                if (rank < 4)
                                {
                                    // Ranks below 4 pick a medal by number, so rank 2 loads
                                    // "sprite_9011_1402.png"; every rank from 4 upward shares one
                                    // fixed sprite.
                                    imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_140{0}.png", rank));
                                }
                                // 4위, ...
                                else
                                {
                                    imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_1404.png"));
                                }

                                TextBinder textRank = TextBinder.FindObjectByName(element, "Text_Rank");
                                textRank.text = rank.ToString();

                                Image imagePortrait = ExObject.GetComponentInChild<Image>(element, "Image_Portrait");
                                // Job and skin indices from the server index the skin table
                                // directly to find the hero whose portrait is shown.
                                imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[jobIndex][skinIndex].heroIndex);

                                TextBinder textUserName = TextBinder.FindObjectByName(element, "Text_User_Name");
                                textUserName.text = userName;

                                TextBinder textClanName = TextBinder.FindObjectByName(element, "Text_Clan_Name");
                                textClanName.text = clanName;

                                TextBinder textTrophy = TextBinder.FindObjectByName(element, "Text_Trophy");
                                textTrophy.text = trophy.ToString();

                                Image imageFlag = ExObject.GetComponentInChild<Image>(element, "Image_Flag");

                                // A NONE flag hides the image; any other value is zero-padded to
                                // four digits, so flag 7 loads "0007.png" from the Flags bundle.
                                if (flag == (int)ePlayerCountry.NONE)
                                {
                                    ExObject.SetActive(imageFlag.gameObject, false);
                                }
                                else
                                {
                                    ExObject.SetActive(imageFlag.gameObject, true);
                                    imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", flag));
                                }
                            }

                            // Layout is rebuilt before scrolling so the content height includes
                            // the new rows, and again after so the top position (1 means top in a
                            // ScrollRect) is applied right away.
                            Canvas.ForceUpdateCanvases();
                            scrollList.verticalNormalizedPosition = 1;
                            Canvas.ForceUpdateCanvases();
                        }
                    }
                    break;
                case (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.eClan_Ranking:
                    {
                        int result1 = result.proto_clan_ranking_res.result.result;

                        if (result1 == (int)ProtoResult.EnumResult.eSuccess)
                        {
                            // Same rebuild as the player list: old rows are queued for destruction
                            // and the placeholder is toggled by whether the reply is empty.
                            foreach (Transform child in scrollList.content)
                            {
                                GameObject.Destroy(child.gameObject);
                            }


                            if (result.proto_clan_ranking_res.clans.Count == 0)
                            {
                                ExObject.SetActive(textMakingRank.gameObject, true);
                            }
                            else
                            {
                                ExObject.SetActive(textMakingRank.gameObject, false);
                            }

                            for (int i = 0; i < result.proto_clan_ranking_res.clans.Count; i++)
                            {
                                string clanName = result.proto_clan_ranking_res.clans[i].clan_name;
                                int clanMemberCount = result.proto_clan_ranking_res.clans[i].current_member_count;
                                int clanMemberCountLimit = result.proto_clan_ranking_res.clans[i].limit_member_count;
                                int clanTrophy = result.proto_clan_ranking_res.clans[i].clan_trophy;
                                int rank = result.proto_clan_ranking_res.clans[i].rank;

                                GameObject element = Instantiate(elementClan) as GameObject;
                                ExObject.SetActive(element, true);
                                element.transform.SetParent(scrollList.content, false);

                                Image imageMedal = ExObject.GetComponentInChild<Image>(element, "Image_Medal");

                                // 1위, 2위, 3위
                                if (rank < 4)
                                {
                                    imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_140{0}.png", rank));
                                }
                                // 4위, ...
                                else
                                {
                                    imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_1404.png"));
                                }

                                TextBinder textRank = TextBinder.FindObjectByName(element, "Text_Rank");
                                textRank.text = rank.ToString();

                                TextBinder textClanName = TextBinder.FindObjectByName(element, "Text_Clan_Name");
                                textClanName.text = clanName;

                                TextBinder textClanMemberCount = TextBinder.FindObjectByName(element, "Text_Clan_Member_Count");
                                // Shows current over limit, for example "12 / 30".
                                textClanMemberCount.text = string.Format("{0} / {1}", clanMemberCount, clanMemberCountLimit);

                                TextBinder textTrophy = TextBinder.FindObjectByName(element, "Text_Trophy");
                                textTrophy.text = clanTrophy.ToString();

                                Button info = ExObject.GetComponentInChild<Button>(element, "Object_Box");
                                // The clone's button is cleared so it holds only the popup
                                // listener; clanName is declared per iteration, so each row opens
                                // its own clan.
                                info.onClick.RemoveAllListeners();
                                info.onClick.AddListener(() =>
                                {
                                    LobbyClanInfoPopup.Popup(clanName, false);
                                });
                            }

                            Canvas.ForceUpdateCanvases();
                            scrollList.verticalNormalizedPosition = 1;
                            Canvas.ForceUpdateCanvases();
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Registered only between Activation and DeActivation; it unpacks the packet header and hands
    /// the result to on_protobuf_message.
    /// </summary>
    void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// Used as the default back action; it hides this panel before reactivating the main menu.
    /// </summary>
    private bool OnButtonBack()
    {
        DeActivation();
        LobbyManager.Instance.lobbyMainMenu.Activation(true, false);
        return true;
    }

    /// <summary>
    /// Clicking the already selected tab sends nothing; switching sends the flag-1 request for the
    /// new list and resets the season tab to 0 so both tabs match that request.
    /// </summary>
    private void OnButtonTopTab(TabInfo tab)
    {
        if (tab.seq == topTabs.curTabIndex)
        {
            return;
        }

        switch (tab.seq)
        {
            case 0:
                RequestPlayerRanking(1);
                break;
            case 1:
                RequestClanRanking(1);
                break;
        }

        topTabs.Select(tab.seq);

        seasonTabs.Select(0);
    }

    /// <summary>
    /// Sends the request for the list chosen by the current top tab: season tab 0 sends flag 1 and
    /// season tab 1 sends flag 0, for players or clans alike.
    /// </summary>
    private void OnButtonSeasonTab(TabInfo tab)
    {
        if (tab.seq == seasonTabs.curTabIndex)
        {
            return;
        }

        int topIndex = topTabs.curTabIndex;
        switch (topIndex)
        {
            case 0:
                {
                    switch (tab.seq)
                    {
                        case 0:
                            RequestPlayerRanking(1);
                            break;
                        case 1:
                            RequestPlayerRanking(0);
                            break;
                    }
                }
                break;
            case 1:
                {
                    switch (tab.seq)
                    {
                        case 0:
                            RequestClanRanking(1);
                            break;
                        case 1:
                            RequestClanRanking(0);
                            break;
                    }
                }
                break;
        }

        seasonTabs.Select(tab.seq);
    }

    /// <summary>
    /// Only called with 1 from Activation; the reply updates the rank text and the season
    /// countdown.
    /// </summary>
    private void RequestPlayerOwnRankInfo(int currentSeason)
    {
        ProtoBufLobby_Ranking.ProtoLobby_Ranking requestProto = new ProtoBufLobby_Ranking.ProtoLobby_Ranking();
        requestProto.packet_index = (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.ePlayer_Rank_Info;

        requestProto.proto_player_rank_info_req = new ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRankInfo_Req();
        requestProto.proto_player_rank_info_req.is_current_season = currentSeason;

        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Ranking, requestProto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Builds a ranking-group packet whose packet_index selects the player-ranking message; the
    /// reply handled under the same index rebuilds the list.
    /// </summary>
    private void RequestPlayerRanking(int currentSeason)
    {
        ProtoBufLobby_Ranking.ProtoLobby_Ranking requestProto = new ProtoBufLobby_Ranking.ProtoLobby_Ranking();
        requestProto.packet_index = (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.ePlayer_Ranking_v14;

        requestProto.proto_player_ranking_req_v14 = new ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoPlayerRanking_Req_v14();
        requestProto.proto_player_ranking_req_v14.is_current_season = currentSeason;

        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Ranking, requestProto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }

    /// <summary>
    /// Same pattern as the player request, but the clan index makes the reply build rows from the
    /// clan template.
    /// </summary>
    private void RequestClanRanking(int currentSeason)
    {
        ProtoBufLobby_Ranking.ProtoLobby_Ranking requestProto = new ProtoBufLobby_Ranking.ProtoLobby_Ranking();
        requestProto.packet_index = (int)ProtoBufLobby_Ranking.ProtoLobby_Ranking.EnumPacketIndex.eClan_Ranking;

        requestProto.proto_clan_ranking_req = new ProtoBufLobby_Ranking.ProtoLobby_Ranking.ProtoClanRanking_Req();
        requestProto.proto_clan_ranking_req.is_current_season = currentSeason;

        CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Ranking, requestProto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
    }
}
