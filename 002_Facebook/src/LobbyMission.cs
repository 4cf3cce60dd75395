/*
 * Drives the lobby screen that lists timed missions and tiered achievements in two tabs, filling
 * each list from lobby-server responses. Initialize wires the tab buttons, alarm badges and row
 * templates once, and leaves the screen hidden. Activation subscribes to server messages and the
 * lobby timer, then selects the first tab, which sends the list request; DeActivation undoes those
 * subscriptions. Each list response handled in on_protobuf_message destroys the current rows and
 * builds new ones from a hidden template. Reward buttons send claim requests, and the replies
 * update the jewel count and open a popup. missionRemainTime is shared between the mission list
 * builder and OnTimer, which rewrites countdown labels on every timer tick.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FreeNet;
using ProtoBufLobby_Mission;
using ProtoBufLobby_MainMenu;

public class LobbyMission : MonoBehaviour
{
    private ScrollRect scrollMission;
    private ScrollRect scrollAchievement;

    private GameObject elementMission;
    private GameObject elementAchievement;

    /// <summary>
    /// Tabs are added in child order of Object_Tab, so index 0 is the mission tab and index 1 the
    /// achievement tab. curTabIndex holds the selected one; DeActivation sets it to -1, which
    /// matches no seq, so the next selection always goes through.
    /// </summary>
    private TabControl tabs = new TabControl();
    /// <summary>
    /// Maps each alarm pivot key to the badge anchor on its tab button. AlarmCheck hides every
    /// entry before showing any, so both entries have to be added in Initialize before the alarm
    /// delegate can fire.
    /// </summary>
    private Dictionary<AlarmManager.AlarmPivot, GameObject> alarmpPivots = new Dictionary<AlarmManager.AlarmPivot, GameObject>();

    /// <summary>
    /// Countdown rows of the mission list. It is cleared alongside each mission rebuild so the
    /// timer does not keep writing to labels of rows that were destroyed.
    /// </summary>
    private List<NextMissionInfo> missionRemainTime = new List<NextMissionInfo>();
    /// <summary>
    /// Pairs a row's name label with the time left until the next mission; the label text is
    /// replaced by the countdown on each tick.
    /// </summary>
    private class NextMissionInfo
    {
        public TextBinder textRemainTime;
        public DateTimeControl remainTime = new DateTimeControl();
    }

    public LobbyMission()
    {
    }

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    public void Initialize()
    {
        var btnCancel = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
        btnCancel.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        ExObject.SetActive(gameObject, false);

        // Load Tab
        {
            GameObject tabRoot = ExObject.FindChild(gameObject, "Object_Tab");
            // Creates one TabInfo per child of Object_Tab, with seq equal to the child index. The
            // tab variable is declared inside the loop body, so each click handler captures its
            // own tab.
            for (int i = 0; i < tabRoot.transform.childCount; ++i)
            {
                TabInfo tab = new TabInfo();
                tab.seq = i;
                tab.tabObject = tabRoot.transform.GetChild(i).gameObject;
                tab.changer = new TabInfo.Changer(tabRoot.transform.GetChild(i).gameObject);
                Button btn = tabRoot.transform.GetChild(i).gameObject.GetComponent<Button>();
                btn.onClick.AddListener(() => { OnButtonTab(tab); });
                tabs.Add(tab);
            }
        }

        // tabs[0] = 일일미션
        // tabs[1] = 업적
        tabs[0].contentsRoot = ExObject.FindChild(gameObject, "Tab_Mission");
        tabs[1].contentsRoot = ExObject.FindChild(gameObject, "Tab_Achievement");

        // Each tab button gets a badge anchor: e1031 belongs to tab 0 and e1032 to tab 1, matching
        // the alarm indices that AlarmCheck compares against.
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1031, ExObject.FindChild(tabs[0].tabObject, "Pivot_Alarm"));
        alarmpPivots.Add(AlarmManager.AlarmPivot.e1032, ExObject.FindChild(tabs[1].tabObject, "Pivot_Alarm"));

        // A pooled alarm object is parented to each anchor with worldPositionStays false, so it
        // takes the anchor's layout. The anchors start hidden, and only AlarmCheck turns them on.
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1031].transform, false);
        Singleton<LobbyObjectManager>.Instance.objectPool.Pop(LobbyObjectManager.eObjectType.Alarm.ToString()).transform.SetParent(alarmpPivots[AlarmManager.AlarmPivot.e1032].transform, false);

        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1031], false);
        ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1032], false);
        SingletonMonoBehaviour<LobbyManager>.Instance.alarmManager.delegateAlarm += AlarmCheck;

        // The row templates are found once and deactivated. Each list row is an Instantiate copy
        // that is activated separately.
        scrollMission = ExObject.GetComponentInChild<ScrollRect>(tabs[0].contentsRoot, "Scroll View");
        elementMission = ExObject.FindChild(scrollMission.gameObject, "Element_Mission");
        ExObject.SetActive(elementMission, false);

        scrollAchievement = ExObject.GetComponentInChild<ScrollRect>(tabs[1].contentsRoot, "Scroll View");
        elementAchievement = ExObject.FindChild(scrollAchievement.gameObject, "Element_Achievement");
        ExObject.SetActive(elementAchievement, false);
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// Shows the screen and subscribes to messages before selecting tab 0, so the mission list
    /// response requested by OnButtonTab reaches on_message. The back action pushed here calls
    /// DeActivation, which removes both subscriptions again.
    /// </summary>
    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Mission");

        ExObject.SetActive(gameObject, true);

        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        // Clears countdowns left from a previous visit before the mission request goes out.
        missionRemainTime.Clear();
        OnButtonTab(tabs[0]);

        SingletonMonoBehaviour<LobbyManager>.Instance.delegateTimer += OnTimer;
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
    }

    /// <summary>
    /// Reverses the message and timer subscriptions made in Activation. Resetting curTabIndex to -1
    /// lets the OnButtonTab(tabs[0]) call in the next Activation pass the same-tab check and
    /// request fresh data.
    /// </summary>
    public void DeActivation()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        ExObject.SetActive(gameObject, false);

        SingletonMonoBehaviour<LobbyManager>.Instance.delegateTimer -= OnTimer;
        tabs.curTabIndex = -1;
    }

    /// <summary>
    /// Rewrites each countdown label as a localized prefix, a colon and the formatted time left,
    /// read from the row's DateTimeControl. It only touches rows in missionRemainTime, so
    /// achievement rows and non-countdown mission rows are unaffected.
    /// </summary>
    private void OnTimer()
    {
        for (int i = 0; i < missionRemainTime.Count; ++i)
        {
            missionRemainTime[i].textRemainTime.text = string.Format(
                "{0} : {1}",
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10001"),
                DateTimeControl.GetRemainTime(missionRemainTime[i].remainTime.RemainTime())
            );
        }
    }

    /// <summary>
    /// Receives alarm state through the alarm manager's delegate. It hides every badge, then shows
    /// the badge for index 1031 or 1032 when that entry's value differs from its check field.
    /// Example: entries {1031, value 3, check 2} and {1032, value 5, check 5} show only the mission
    /// tab badge. Indices with no entry keep their badge hidden, and other indices are ignored.
    /// </summary>
    private void AlarmCheck(ProtoLobby_MainMenu.ProtoAlarm_Res alarm)
    {
        var enumerator = alarmpPivots.GetEnumerator();
        while (enumerator.MoveNext()) ExObject.SetActive(enumerator.Current.Value, false);

        for (int i = 0; i < alarm.alarm.Count; ++i)
        {
            if (alarm.alarm[i].index == 1031)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1031], true);
                }
            }
            else if (alarm.alarm[i].index == 1032)
            {
                if (alarm.alarm[i].value != alarm.alarm[i].check)
                {
                    ExObject.SetActive(alarmpPivots[AlarmManager.AlarmPivot.e1032], true);
                }
            }
        }
    }

    /// <summary>
    /// Handles lobby mission packets of four kinds. The two list responses rebuild their scroll
    /// content, and the two claim responses update the jewel count and open a popup; the claim
    /// replies do not rebuild either list here.
    /// </summary>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool hasValue;
        var msg = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Mission>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, out hasValue);

        // Nothing is done when the helper reports no mission-group message in the header.
        if (hasValue == false) return;

        switch (msg.packet_index)
        {
            case (int)ProtoLobby_Mission.EnumPacketIndex.eUser_Mission:
                {
                    int result = msg.proto_user_mission_res.result.result;
                    // On any non-success result the current rows stay as they are.
                    if (result == (int)ProtoResult.EnumResult.eSuccess)
                    {
                        // 초기화
                        foreach (Transform child in scrollMission.content)
                            Destroy(child.gameObject);
                        missionRemainTime.Clear();

                        // 생성
                        for (int i = 0; i < msg.proto_user_mission_res.mission.Count; i++)
                        {
                            GameObject obj = Instantiate(elementMission);
                            ExObject.SetActive(obj, true);

                            TextBinder tbName = TextBinder.FindObjectByName(obj, "Text_Name");
                            TextBinder tbContent = TextBinder.FindObjectByName(obj, "Text_Content");
                            TextBinder tbProgress = TextBinder.FindObjectByName(obj, "Text_Progress");

                            Image objReward = ExObject.GetComponentInChild<Image>(obj, "Image_Reward");
                            TextBinder tbReward = TextBinder.FindObjectByName(obj, "Text_Reward");

                            Button btnReward = ExObject.GetComponentInChild<Button>(obj, "Button_Reward");
                            Button btnComplete = ExObject.GetComponentInChild<Button>(obj, "Button_Complete");
                            Button btnWaiting = ExObject.GetComponentInChild<Button>(obj, "Button_Waiting");
                            // The complete button is never shown in mission rows; only the reward
                            // and waiting buttons are toggled.
                            ExObject.SetActive(btnComplete.gameObject, false);

                            int type = msg.proto_user_mission_res.mission[i].type;
                            // Parented with worldPositionStays false so the row takes the
                            // content's layout instead of keeping the template's world position.
                            obj.transform.SetParent(scrollMission.content, false);

                            // Type 0 is a countdown row: all progress and reward parts are hidden,
                            // and the name label shows the time until the next mission.
                            if (type == 0)
                            {
                                Image objRewardBox = ExObject.GetComponentInChild<Image>(obj, "Object_Reward_Box");
                                ExObject.SetActive(tbProgress.gameObject, false);
                                ExObject.SetActive(tbContent.gameObject, false);
                                ExObject.SetActive(objRewardBox.gameObject, false);
                                ExObject.SetActive(btnReward.gameObject, false);
                                ExObject.SetActive(btnWaiting.gameObject, false);

                                int remainTime = msg.proto_user_mission_res.mission[i].active_time + 1; // 바로 받아주면 다시 내려오는 오류, 값 1초 강제 증가
                                NextMissionInfo remain = new NextMissionInfo();
                                remain.remainTime.SetTime(remainTime);
                                // The row's name label, not a separate text, is handed to the
                                // countdown list, so OnTimer overwrites the title.
                                remain.textRemainTime = tbName;
                                missionRemainTime.Add(remain);
                            }
                            else
                            {
                                // Other types use the type number both as the localization key
                                // suffix and as the missionTable key. For example, type 7 reads
                                // mission_title_7, mission_content_7 and missionTable[7], whose
                                // param1 is the progress target.
                                tbName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("mission_title_{0}", type));
                                tbContent.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("mission_content_{0}", type));
                                tbProgress.text = string.Format(
                                    "{0} : {1} / {2}",
                                    Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                    msg.proto_user_mission_res.mission[i].value,
                                    Singleton<TableManager>.Instance.missionTable[type].param1
                                );

                                // reward_type 0 and 1 each choose a sprite and a colored amount;
                                // any other value leaves the template's sprite and text.
                                if (Singleton<TableManager>.Instance.missionTable[type].reward_type == 0)
                                {
                                    objReward.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9001_0006.png", ResourceLoader.eResourceLocation.External);
                                    tbReward.text = string.Format("<color=#18D5FFFF>{0}</color>", Singleton<TableManager>.Instance.missionTable[type].reward);
                                }
                                else if (Singleton<TableManager>.Instance.missionTable[type].reward_type == 1)
                                {
                                    objReward.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9001_0009.png", ResourceLoader.eResourceLocation.External);
                                    tbReward.text = string.Format("<color=#6EFF00FF>{0}</color>", Singleton<TableManager>.Instance.missionTable[type].reward);
                                }

                                // slot copies i because a C# for-loop variable is shared by all
                                // iterations; capturing i directly would make every button send
                                // the final loop count.
                                int slot = i;
                                btnReward.onClick.AddListener(() => { OnButtonMissionComplete(slot); });

                                // A completed mission shows the claim button and jumps to the top
                                // of the list; otherwise the waiting button shows.
                                if (msg.proto_user_mission_res.mission[i].complete == (int)eCompleted.COMPLETE)
                                {
                                    ExObject.SetActive(btnReward.gameObject, true);
                                    ExObject.SetActive(btnWaiting.gameObject, false);
                                    obj.transform.SetAsFirstSibling();
                                }
                                else
                                {
                                    ExObject.SetActive(btnReward.gameObject, false);
                                    ExObject.SetActive(btnWaiting.gameObject, true);
                                }
                            }
                            // Runs after every row so countdown labels show text right away
                            // instead of waiting for the next timer tick; each call refreshes all
                            // countdowns added so far.
                            OnTimer();
                        }
                    }
                }
                break;
            case (int)ProtoLobby_Mission.EnumPacketIndex.eUser_Achievement:
                {
                    int result = msg.proto_user_achievement_res.result.result;
                    if (result == (int)ProtoResult.EnumResult.eSuccess)
                    {
                        // 초기화
                        foreach (Transform child in scrollAchievement.content)
                            Destroy(child.gameObject);

                        // Rows come from the client table, one per achievement type, so a type
                        // with no server entry still gets a row. Each table value is keyed by step
                        // number, and the server's order_num and complete are compared to pick the
                        // button.
                        foreach (var achievementList in Singleton<TableManager>.Instance.achievementTable)
                        {
                            int achievementType = achievementList.Key;

                            int orderNum = 0;
                            int orderNumForRewardCheck = 0;
                            int progress = 0;
                            // When Find returns null for this type, the row keeps step 0, progress
                            // 0 and complete -1. The -1 sits below orderNum 0, so the row lands in
                            // the waiting state.
                            int complete = -1;

                            var info = msg.proto_user_achievement_res.achievement.Find((x) => { return x.type == achievementType; });
                            if (info != null)
                            {
                                orderNum = orderNumForRewardCheck = info.order_num;
                                progress = info.value;
                                complete = info.complete;
                            }

                            // 테이블에서 데이터가 없는 뎁스가 저장됐다면,
                            if(achievementList.Value.ContainsKey(orderNumForRewardCheck) == false)
                            {
                                // 가장 큰 것으로 수정하도록
                                orderNumForRewardCheck = achievementList.Value.Count - 1;
                            }

                            // A stored step with no table row falls back to Count - 1, which
                            // assumes steps are keyed 0 to Count - 1. Example: with 3 steps and
                            // order_num 3, the row reads step 2's reward and param1, and later
                            // shows the finished state because 2 < 3.
                            int reward = achievementList.Value[orderNumForRewardCheck].reward;
                            int param = achievementList.Value[orderNumForRewardCheck].param1;

                            // 생성
                            GameObject obj = Instantiate(elementAchievement);
                            ExObject.SetActive(obj, true);

                            TextBinder tbName = TextBinder.FindObjectByName(obj, "Text_Name");
                            TextBinder tbContent = TextBinder.FindObjectByName(obj, "Text_Content");
                            TextBinder tbProgress = TextBinder.FindObjectByName(obj, "Text_Progress");

                            Image objReward = ExObject.GetComponentInChild<Image>(obj, "Image_Reward");
                            TextBinder tbReward = TextBinder.FindObjectByName(obj, "Text_Reward");

                            string strName = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_title_{0}", achievementType));
                            // The title shows the raw order_num over the step count, e.g. (1/3) on
                            // step 1 of 3, and (3/3) once order_num has passed the last key.
                            tbName.text = string.Format("{0} ({1}/{2})", strName, orderNum, achievementList.Value.Count);

                            // Content and progress text depend on the type; types not listed keep
                            // the template's content and progress text.
                            switch (achievementType)
                            {
                                case 101:
                                case 102:
                                    {
                                        string tmpLangContentFormat = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", achievementType));
                                        tbContent.text = string.Format(tmpLangContentFormat, param);
                                        tbProgress.text = string.Format(
                                            "{0} : {1} / {2}",
                                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                            progress, param
                                        );
                                    } break;
                                // These types show progress as at least 1, so a progress of 0
                                // reads 1 / param.
                                case 11:
                                case 12:
                                case 13:
                                case 14:
                                case 15:
                                case 16:
                                case 17:
                                case 18:
                                    {
                                        string tmpLangContentFormat = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", achievementType));
                                        tbContent.text = string.Format(tmpLangContentFormat, param);
                                        tbProgress.text = string.Format(
                                            "{0} : {1} / {2}",
                                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                            progress == 0 ? 1 : progress, param
                                        );
                                    } break;
                                // The content key ends in _0 for step 0 and _1 for later steps.
                                // Progress reads 1 / 1 only when a server entry exists and its
                                // complete equals the step shown; otherwise it reads 0 / 1.
                                case 1:
                                    {
                                        tbContent.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}_{1}", achievementType, orderNumForRewardCheck == 0 ? 0 : 1));

                                        if (info == null || orderNumForRewardCheck != complete)
                                        {
                                            tbProgress.text = string.Format(
                                                "{0} : {1} / {2}",
                                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                                0, 1
                                            );
                                        }
                                        else
                                        {
                                            tbProgress.text = string.Format(
                                                "{0} : {1} / {2}",
                                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                                1, 1
                                            );
                                        }
                                    } break;
                                case 2:
                                case 3:
                                    {
                                        string tmpLangContentFormat = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", achievementType));
                                        tbContent.text = string.Format(tmpLangContentFormat, param);
                                        tbProgress.text = string.Format(
                                            "{0} : {1} / {2}",
                                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                            progress, param
                                        );
                                    } break;
                                case 4:
                                    {
                                        // The content format is filled with a grade name whose key
                                        // is built from param padded to two digits, e.g. param 3
                                        // gives grade_03. Progress follows the same 0 / 1 or 1 / 1
                                        // rule as type 1.
                                        string strGrade = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", param));
                                        string tmpLangContentFormat = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Mission_Achievement, string.Format("achieve_content_{0}", achievementType));
                                        tbContent.text = string.Format(tmpLangContentFormat, strGrade);

                                        if (info == null || orderNumForRewardCheck != complete)
                                        {
                                            tbProgress.text = string.Format(
                                                "{0} : {1} / {2}",
                                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                                0, 1
                                            );
                                        }
                                        else
                                        {
                                            tbProgress.text = string.Format(
                                                "{0} : {1} / {2}",
                                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10002"),
                                                1, 1
                                            );
                                        }
                                    } break;
                            }

                            // Achievement rewards always use the same sprite and color, whatever
                            // the step or type.
                            objReward.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9001_0006.png", ResourceLoader.eResourceLocation.External);
                            tbReward.text = string.Format("<color=#18D5FFFF>{0}</color>", reward);

                            Button btnReward = ExObject.GetComponentInChild<Button>(obj, "Button_Reward");
                            // achievementType is declared inside the foreach body, so each button
                            // sends its own type; the request carries only the type and no step.
                            btnReward.onClick.AddListener(() => { OnButtonAchievementComplete(achievementType); });
                            Button btnComplete = ExObject.GetComponentInChild<Button>(obj, "Button_Complete");
                            Button btnWaiting = ExObject.GetComponentInChild<Button>(obj, "Button_Waiting");
                            obj.transform.SetParent(scrollAchievement.content, false);

                            // A fallen-back step means every step is done, so the row shows the
                            // finished button. complete below orderNum shows the waiting button,
                            // and complete equal to orderNum shows the claim button and moves the
                            // row to the top. Example: with orderNum 2, complete 1 waits and
                            // complete 2 can claim. If complete is above orderNum none of these
                            // branches runs, and the buttons keep the template's state.
                            if (orderNumForRewardCheck < orderNum)
                            {
                                ExObject.SetActive(btnReward.gameObject, false);
                                ExObject.SetActive(btnComplete.gameObject, true);
                                ExObject.SetActive(btnWaiting.gameObject, false);
                            }
                            else if (complete < orderNum)
                            {
                                ExObject.SetActive(btnReward.gameObject, false);
                                ExObject.SetActive(btnComplete.gameObject, false);
                                ExObject.SetActive(btnWaiting.gameObject, true);
                            }
                            else if (complete == orderNum)
                            {
                                ExObject.SetActive(btnReward.gameObject, true);
                                ExObject.SetActive(btnComplete.gameObject, false);
                                ExObject.SetActive(btnWaiting.gameObject, false);
                                obj.transform.SetAsFirstSibling();
                            }
                        }
                    }
                }
                break;
            case (int)ProtoLobby_Mission.EnumPacketIndex.eAchievement_Complete:
                {
                    // Success is tested against 1 here. On success the server's jewel count
                    // replaces the stored one, and the popup reads the reward from the table at
                    // the returned type and order_num, so both must be table keys.
                    if (msg.proto_achievement_complete_res.result.result == 1)
                    {
                        StaticVariable.jewelCount = msg.proto_achievement_complete_res.jewel_count;

                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format(
                                "{0}\n\n{1} : <sprite=5> {2}",
                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10003"),
                                 Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10005"),
                                Singleton<TableManager>.Instance.achievementTable[msg.proto_achievement_complete_res.type][msg.proto_achievement_complete_res.order_num].reward
                            ));
                    }
                }
                break;
            case (int)ProtoLobby_Mission.EnumPacketIndex.eMission_Complete:
                {
                    if (msg.proto_mission_complete_res.result.result == 1)
                    {
                        StaticVariable.jewelCount = msg.proto_mission_complete_res.jewel_count;

                        string strCoin = string.Empty;
                        // The reward line uses sprite tag 5 for reward_type 0 and tag 6 for any
                        // other value, with the amount from missionTable at the returned type.
                        if (Singleton<TableManager>.Instance.missionTable[msg.proto_mission_complete_res.type].reward_type == 0)
                        {
                            strCoin = string.Format(
                                "{0} : <sprite=5> {1}",
                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10005"),
                                Singleton<TableManager>.Instance.missionTable[msg.proto_mission_complete_res.type].reward
                            );
                        }
                        else
                        {
                            strCoin = string.Format(
                                "{0} : <sprite=6> {1}",
                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10005"),
                                Singleton<TableManager>.Instance.missionTable[msg.proto_mission_complete_res.type].reward
                            );
                        }

                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            string.Format(
                                "{0}\n\n{1}",
                                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "mission_10004"),
                                strCoin
                            ));
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Subscribed in Activation; hands the raw packet to the header helper, which calls
    /// on_protobuf_message.
    /// </summary>
    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// Registered through PushBackAction in Activation. It hides this screen, activates the main
    /// menu and returns true.
    /// </summary>
    private bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation(true, false);
        return true;
    }

    /// <summary>
    /// Does nothing when the tab is already selected. Otherwise it sends the list request for that
    /// tab and selects the tab at once; the list content is replaced later, when the response
    /// arrives. Only the mission request clears the countdowns beforehand.
    /// </summary>
    private void OnButtonTab(TabInfo tab)
    {
        if (tab.seq == tabs.curTabIndex) return;

        switch (tab.seq)
        {
            case (int)eMissionTab.MISSION: // 일일 미션
                {
                    missionRemainTime.Clear();

                    ProtoLobby_Mission msg = new ProtoLobby_Mission();
                    msg.packet_index = (int)ProtoLobby_Mission.EnumPacketIndex.eUser_Mission;
                    msg.proto_user_mission_req = new ProtoLobby_Mission.ProtoUserMission_Req();
                    msg.proto_user_mission_req.req = 1;

                    CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, msg);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
                }
                break;
            case (int)eMissionTab.ACHIEVEMENT: // 업적
                {
                    ProtoLobby_Mission msg = new ProtoLobby_Mission();
                    msg.packet_index = (int)ProtoLobby_Mission.EnumPacketIndex.eUser_Achievement;
                    msg.proto_user_achievement_req = new ProtoLobby_Mission.ProtoUserAchievement_Req();
                    msg.proto_user_achievement_req.req = 1;

                    CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, msg);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
                }
                break;
        }
        tabs.Select(tab.seq);
    }

    /// <summary>
    /// Sends only the achievement type; the reply is handled under eAchievement_Complete.
    /// </summary>
    private void OnButtonAchievementComplete(int type)
    {
        ProtoLobby_Mission msg = new ProtoLobby_Mission();
        msg.packet_index = (int)ProtoLobby_Mission.EnumPacketIndex.eAchievement_Complete;
        msg.proto_achievement_complete_req = new ProtoLobby_Mission.ProtoAchievementComplete_Req();
        msg.proto_achievement_complete_req.type = type;

        CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, msg);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
    }

    /// <summary>
    /// slotIndex is the row's position in the last mission response.
    /// </summary>
    private void OnButtonMissionComplete(int slotIndex)
    {
        ProtoLobby_Mission msg = new ProtoLobby_Mission();
        msg.packet_index = (int)ProtoLobby_Mission.EnumPacketIndex.eMission_Complete;
        msg.proto_mission_complete_req = new ProtoLobby_Mission.ProtoMissionComplete_Req();
        msg.proto_mission_complete_req.slot_index = slotIndex;

        CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, msg);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
    }
}
