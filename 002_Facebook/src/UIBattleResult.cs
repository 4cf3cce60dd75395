/*
 * Shows the end-of-battle result panel and, for network games, leads back to the lobby. Initialize
 * looks up the child widgets by name, wires the buttons and leaves the panel hidden. SetResult
 * fills the level and experience gauges, the three reward slots and any grade change while the
 * canvas is transparent, and stores lv, exp, curExp, battleCount and winCount. Activation then
 * reads those stored values, so it must come after SetResult: it logs analytics milestones, picks
 * the win or lose banner, replays the tweens and starts CoroutineExp. CoroutineExp animates the
 * gauge through level-ups and registers the back actions; in network mode, OnButtonOK then runs
 * delegateButtonResult, which by default sends the finish request and loads the lobby.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Events;

public class UIBattleResult : MonoBehaviour
{
    /// <summary>
    /// Holds one reward slot's contents object, icon and value text. Initialize builds one per
    /// child of Object_Reward, and SetResult fills slots 0 to 2.
    /// </summary>
    public class InnerRewardBox
    {
        public GameObject go;
        public Image imageIcon;
        public TextBinder textValue;
    }

    /// <summary>
    /// OnButtonOK invokes this in network mode. Initialize points it at RequestExitGame, but it is
    /// public, so other code can replace it.
    /// </summary>
    public UnityAction delegateButtonResult;

    private Image imageResult;

    private Button buttonConfirm;
    private Button button_1;
    private Button button_2;

    private TextBinder textLv;

    /// <summary>
    /// sliderExpFinal shows the target experience (curExp + exp), while sliderExp is the gauge that
    /// CoroutineExp moves toward it.
    /// </summary>
    private Slider sliderExpFinal;
    private Slider sliderExp;

    private TextBinder textLevelUp;

    private GameObject objectGradeBox;
    private Image imageBeforeGrade;
    private TextBinder textBeforeGrade;
    private Image imageAfterGrade;
    private TextBinder textAfterGrade;
    private TextBinder textGradeUp;

    private GameObject imageMax;

    private GameObject limitBattleCount;

    private GameObject limitBattleCount2;

    private CanvasGroup canvasGroup;

    private List<InnerRewardBox> rewardBoxes = new List<InnerRewardBox>();

    /// <summary>
    /// Holds the slot objects under Object_Reward, parallel by index to rewardBoxes. SetResult
    /// reparents each box's contents into mover[boxCount].
    /// </summary>
    private List<GameObject> mover = new List<GameObject>();

    /// <summary>
    /// Added as a component in Initialize. OnButtonSingle writes the stage and difficulty for the
    /// next single-play request into it.
    /// </summary>
    private RoomManager roomManager;

    /// <summary>
    /// These are copies of the SetResult arguments. CoroutineExp increments lv on each level-up, so
    /// after the animation it holds the reached level.
    /// </summary>
    private int lv;
    private int exp;
    private int curExp;
    private int battleCount;
    private int winCount;

    /// <summary>
    /// Turns the panel on while it finds children and wires handlers, then turns it off again at
    /// the end, so it stays hidden until Activation.
    /// </summary>
    public void Initialize()
    {
        ExObject.SetActive(gameObject, true);

        buttonConfirm = ExObject.GetComponentInChild<Button>(gameObject, "Button_Confirm");
        // Both the confirm button and button_1 run the scene's back action. button_2 instead
        // requests another single-play stage.
        buttonConfirm.onClick.AddListener(Scenes.Instance.OnBackButton);

        button_1 = ExObject.GetComponentInChild<Button>(gameObject, "Button_1");
        button_2 = ExObject.GetComponentInChild<Button>(gameObject, "Button_2");

        button_1.onClick.AddListener(Scenes.Instance.OnBackButton);   
        button_2.onClick.AddListener(this.OnButtonSingle);

        GameObject objectResult = ExObject.FindChild(gameObject, "Object_Result");
        imageResult = ExObject.GetComponentInChild<Image>(objectResult, "Image_Result");

        GameObject objectExp = ExObject.FindChild(gameObject, "Object_Exp");

        textLv = TextBinder.FindObjectByName(objectExp, "Text_Lv");

        sliderExp = ExObject.GetComponentInChild<Slider>(objectExp, "Exp_Gauge");
        sliderExpFinal = ExObject.GetComponentInChild<Slider>(objectExp, "Exp_Gauge_Final");
        
        imageMax = ExObject.FindChild(objectExp, "Image_Max");
        ExObject.SetActive(imageMax, false);

        GameObject objectReward = ExObject.FindChild(gameObject, "Object_Reward");

        canvasGroup = GetComponent<CanvasGroup>();

        // Each child of Object_Reward becomes one slot. SetResult indexes slots 0, 1 and 2
        // directly, so at least three children are required.
        for(int i = 0; i < objectReward.transform.childCount; ++i)
        {
            InnerRewardBox box = new InnerRewardBox();

            box.go = ExObject.FindChild(objectReward.transform.GetChild(i).gameObject, "Object_Contents");
            box.imageIcon = ExObject.GetComponentInChild<Image>(box.go, "Image_Icon");
            box.textValue = TextBinder.FindObjectByName(box.go, "Text_Value");
                        
            mover.Add(objectReward.transform.GetChild(i).gameObject);
            rewardBoxes.Add(box);

            // Slot contents start hidden; SetResult shows them.
            ExObject.SetActive(box.go, false);
        }        

        textLevelUp = TextBinder.FindObjectByName(gameObject, "Text_Level_Up");

        objectGradeBox = ExObject.FindChild(gameObject, "Image_Grade_Change");
        imageBeforeGrade = ExObject.GetComponentInChild<Image>(objectGradeBox, "Image_Grade_Before");
        textBeforeGrade = TextBinder.FindObjectByName(objectGradeBox, "Text_Grade_Before");

        imageAfterGrade = ExObject.GetComponentInChild<Image>(objectGradeBox, "Image_Grade_After");
        textAfterGrade = TextBinder.FindObjectByName(objectGradeBox, "Text_Grade_After");

        textGradeUp = TextBinder.FindObjectByName(objectGradeBox, "Text_Grade_Up");

        limitBattleCount = ExObject.FindChild(gameObject, "Text_Limit_Battle_Count");
        ExObject.SetActive(limitBattleCount, false);

        limitBattleCount2 = ExObject.FindChild(gameObject, "Text_Limit_Battle_Count_2");
        ExObject.SetActive(limitBattleCount2, false);

        ExObject.SetActive(textLevelUp.gameObject, false);
        ExObject.SetActive(objectGradeBox, false);

        // This is the default action OnButtonOK runs in network games.
        delegateButtonResult = RequestExitGame;

        roomManager = gameObject.AddComponent<RoomManager>();

        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {

    }

    /// <summary>
    /// Fills the panel but does not show it; Activation does that. rewardResult values of -1 and -2
    /// suppress rewards. grade 0 means no grade change.
    /// </summary>
    public void SetResult(int lv, int exp, int curExp, int trophy, int jewel, int rewardBox, int grade, int battleCount, int winCount, int rewardResult)
    {
        // Alpha 0 keeps the panel invisible while it is being filled in.
        canvasGroup.alpha = 0;

        // Single play beyond STAGE_7 keeps only the confirm button on a win, or only button_2 on a
        // loss. Earlier stages always hide confirm and label button_2 by outcome. Every other mode
        // shows only the confirm button. This mirrors OnButtonSingle, which advances the stage on
        // a win and repeats it on a loss.
        if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eSingle)
        {
            if (SingletonMonoBehaviour<ArenaCommon>.Instance.stageIndex > (int)eStageType.STAGE_7)
            {
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp == eCamp.Camp1)
                {
                    ExObject.SetActive(button_1.gameObject, false);
                    ExObject.SetActive(button_2.gameObject, false);
                }
                else
                {
                    ExObject.SetActive(buttonConfirm.gameObject, false);

                    TextBinder textBinder = TextBinder.FindObjectByName(button_2.gameObject, "Text_Button_2");
                    textBinder.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "result_5");
                }                   
            }
            else
            {
                ExObject.SetActive(buttonConfirm.gameObject, false);

                if (SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp == eCamp.Camp1)
                {
                    TextBinder textBinder = TextBinder.FindObjectByName(button_2.gameObject, "Text_Button_2");
                    textBinder.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "result_4");
                }
                else
                {
                    TextBinder textBinder = TextBinder.FindObjectByName(button_2.gameObject, "Text_Button_2");
                    textBinder.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "result_5");
                }
            }
        }
        else
        {
            ExObject.SetActive(button_1.gameObject, false);
            ExObject.SetActive(button_2.gameObject, false);
        }

        // A value of -1 shows the first limit notice and zeroes the jewel reward. A value of -2
        // also shows the second notice and zeroes the reward box. So a reward box of 2 with
        // rewardResult -2 ends up in the empty-slot branch below.
        if (rewardResult == -1)
        {
            ExObject.SetActive(limitBattleCount, true);

            jewel = 0;
        }

        if (rewardResult == -2)
        {
            ExObject.SetActive(limitBattleCount, true);
            jewel = 0;

            ExObject.SetActive(limitBattleCount2, true);
            rewardBox = 0;
        }        

        this.lv = lv;
        this.exp = exp;
        this.curExp = curExp;
        this.battleCount = battleCount;
        this.winCount = winCount;

        // Both gauges span the current level's requirement. Unity's Slider clamps its value to the
        // range, so with CalcExp 100, curExp 80 and exp 50, sliderExpFinal shows full while the
        // overflow is handled later by CoroutineExp.
        sliderExp.minValue = 0;
        sliderExp.maxValue = GameDefine.CalcExp(lv);
        sliderExp.value = curExp;

        sliderExpFinal.minValue = 0;
        sliderExpFinal.maxValue = GameDefine.CalcExp(lv);
        sliderExpFinal.value = curExp + exp;

        textLv.text = string.Format("Lv.{0}", lv);

        // The slot order is trophy, jewel, then reward box. boxCount picks the matching mover
        // slot, and all three slots are always placed.
        int boxCount = 0;

        ExObject.SetActive(rewardBoxes[0].go, true);

        // The three-section format handles positive, negative and zero values in turn. For
        // example, 15 gives "<color=#00ff00>+15", -3 gives "<color=#ff0000>-3" (the section prints
        // the absolute value after a literal '-'), and 0 gives "<color=#ffffff>0".
        rewardBoxes[0].textValue.text = string.Format("{0:'<color=#00ff00>+'0;'<color=#ff0000>-'0;'<color=#ffffff>'0}", trophy);
        rewardBoxes[0].go.transform.SetParent(mover[boxCount].transform, false);

        ++boxCount;

        ExObject.SetActive(rewardBoxes[1].go, true);

        rewardBoxes[1].textValue.text = string.Format("{0:'<color=#00BFFF>+'0;'<color=#ff0000>-'0;'<color=#ffffff>'0}", jewel);
        rewardBoxes[1].go.transform.SetParent(mover[boxCount].transform, false);

        ++boxCount;

        // rewardBox picks one of four labels through rewardBox - 1, so it must be between 1 and 4.
        // For example, 3 loads sprite_9011_1103.png and the rewardbox_3 text.
        if (rewardBox > 0)
        {
            string[] rewardText = {
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_1"),
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_2"),
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_3"),
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_4")
            };

            ExObject.SetActive(rewardBoxes[2].go, true);

            rewardBoxes[2].imageIcon.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_110{0}.png", rewardBox), ResourceLoader.eResourceLocation.External);
            rewardBoxes[2].textValue.text = rewardText[rewardBox - 1];

            rewardBoxes[2].go.transform.SetParent(mover[boxCount].transform, false);

            ++boxCount;
        }
        else
        {
            // With no reward box, the slot stays active and placed, but its icon and text are
            // hidden.
            ExObject.SetActive(rewardBoxes[2].go, true);

            ExObject.SetActive(rewardBoxes[2].imageIcon.gameObject, false);
            ExObject.SetActive(rewardBoxes[2].textValue.gameObject, false);

            rewardBoxes[2].go.transform.SetParent(mover[boxCount].transform, false);

            ++boxCount;
        }       

        // Shown only when a grade was sent and it differs from StaticVariable.userGrade, which is
        // not updated here. Label keys are zero-padded, so grade 3 becomes "grade_03". Whether the
        // new grade is higher or lower chooses between the result_1 and result_2 labels.
        if (grade != 0 && (int)StaticVariable.userGrade != grade)
        {
            ExObject.SetActive(objectGradeBox, true);

            imageBeforeGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", (int)StaticVariable.userGrade), ResourceLoader.eResourceLocation.External);
            textBeforeGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", (int)StaticVariable.userGrade));

            imageAfterGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_130{0}.png", grade), ResourceLoader.eResourceLocation.External);
            textAfterGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("grade_{0:00}", grade));

            if (grade > (int)StaticVariable.userGrade)
            {
                textGradeUp.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "result_1");
            }
            else
            {
                textGradeUp.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "result_2");
            }
        }
    }

    /// <summary>
    /// Must run after SetResult, since it reads the stored counts and lv.
    /// </summary>
    public void Activation()
    {
        // Milestones log only on an exact match, so a battleCount of 7 logs nothing while 10 does.
        switch (battleCount)
        {
            case 5:
            case 10:
            case 20:
            case 50:
            case 100:
            case 500:
            case 1000:
            case 5000:
                GoogleAnalyticsHelper.LogEvent("Achievement", "NetPlayRecord", "TotalPlay", battleCount);
                break;
        }

        switch (winCount)
        {
            case 5:
            case 10:
            case 20:
            case 50:
            case 100:
            case 500:
            case 1000:
            case 5000:
                GoogleAnalyticsHelper.LogEvent("Achievement", "NetPlayRecord", "TotalWin", winCount);
                break;
        }

        // Sets the review popup flag after the 1st, 3rd, 5th and 10th win.
        switch(winCount)
        {
            case 1:
            case 3:
            case 5:
            case 10:
                StaticVariable.showReviewPopup = true;
                break;
        }

        // A Camp1 winner counts as a win. On a win, only single and the two ranked modes are
        // logged; on a loss, every non-single mode is logged under RankedMatch.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp == eCamp.Camp1)
        {
            imageResult.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0604_1001.png", ResourceLoader.eResourceLocation.External);

            if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eSingle)
            {
                GoogleAnalyticsHelper.LogEvent("PlayEvent", "SinglePlayEnd", "Win", (int)StaticVariable.heroJob);
            }
            else if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eRankedMatch ||
                StaticVariable.playMode == ProtoCommon.EnumBattleType.eRankedMatch_AI)
            {
                GoogleAnalyticsHelper.LogEvent("PlayEvent", "RankedMatch", "Win", (int)StaticVariable.heroJob);
            }
        }
        else
        {
            imageResult.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0604_1002.png", ResourceLoader.eResourceLocation.External);

            if (StaticVariable.playMode == ProtoCommon.EnumBattleType.eSingle)
            {
                GoogleAnalyticsHelper.LogEvent("PlayEvent", "SinglePlayEnd", "Lose", (int)StaticVariable.heroJob);
            }
            else
            {
                GoogleAnalyticsHelper.LogEvent("PlayEvent", "RankedMatch", "Lose", (int)StaticVariable.heroJob);
            }
        }

        ExObject.SetActive(gameObject, true);

        // The panel is activated first because GetComponentsInChildren without includeInactive
        // skips inactive objects. Resetting all tweeners before playing any of them makes every
        // showing replay from the start.
        uTools.Tweener[] tweeners = gameObject.GetComponentsInChildren<uTools.Tweener>();

        foreach (uTools.Tweener tweener in tweeners)
            tweener.ResetToBeginning();

        foreach (uTools.Tweener tweener in tweeners)
            tweener.Play(true);

        {
            // This needs a uTools.TweenAlpha on the panel itself; its delay plus duration sets
            // when the gauge animation begins.
            uTools.TweenAlpha tweener = GetComponent<uTools.TweenAlpha>();
            StartCoroutine(CoroutineExp(tweener.delay + tweener.duration)); // 타이틀 후 시작
            
        }
    }
    
    /// <summary>
    /// At the maximum level, both gauges are pinned full on a 0 to 1 range before the wait, and no
    /// experience is animated.
    /// </summary>
    private System.Collections.IEnumerator CoroutineExp(float delayTime)
    {
        if (lv == GameDefine.MAX_LV)
        {
            sliderExpFinal.minValue = 0;
            sliderExpFinal.maxValue = 1;
            sliderExpFinal.value = 1;

            sliderExp.minValue = 0;
            sliderExp.maxValue = 1;
            sliderExp.value = 1;

            ExObject.SetActive(imageMax, true);
        }

        yield return new WaitForSeconds(delayTime);

        // The back actions are registered only once the delay has passed. OnButtonBlock returns
        // false and OnButtonOK returns true.
        Scenes.Instance.PushBackAction(OnButtonBlock);
        Scenes.Instance.PushBackAction(OnButtonOK);

        {
            // Sends a mission message-check request (req = 1) to the lobby server once the result
            // is on screen.
            var proto = new ProtoBufLobby_Mission.ProtoLobby_Mission();
            proto.packet_index = (int)ProtoBufLobby_Mission.ProtoLobby_Mission.EnumPacketIndex.eMessage_Check;
            proto.proto_message_check_req = new ProtoBufLobby_Mission.ProtoLobby_Mission.ProtoMessageCheck_Req();
            proto.proto_message_check_req.req = 1;
            FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Mission, proto);
            CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
        }

        if (lv != GameDefine.MAX_LV)
        {
            float start = 0;
            float tmpExp = curExp;
            // speed simplifies to exp per second, so the fill takes about one second, with a floor
            // of 10. For example, exp 25 takes about 1 s, while exp 4 moves at 10 per second and
            // takes about 0.4 s. start counts experience gained so far, and tmpExp is the gauge
            // position.
            float speed = 40 * (exp / 40.0f);

            if (speed < 10)
                speed = 10;

            float lastValue = sliderExpFinal.value;
            
            while (start < exp)
            {
                yield return null;
                start += speed * Time.deltaTime;

                tmpExp += speed * Time.deltaTime;

                // Overflow carries into the next level. With a max of 100, a tmpExp of 105 becomes
                // 5, lv rises and the level-up text appears.
                if (tmpExp > sliderExp.maxValue)
                {
                    tmpExp -= sliderExp.maxValue;

                    ExObject.SetActive(textLevelUp.gameObject, true);

                    lv += 1;

                    // Reaching the maximum level mid-animation pins both gauges full and ends the
                    // loop early.
                    if (lv == GameDefine.MAX_LV)
                    {
                        sliderExpFinal.minValue = 0;
                        sliderExpFinal.maxValue = 1;
                        sliderExpFinal.value = 1;

                        sliderExp.minValue = 0;
                        sliderExp.maxValue = 1;
                        sliderExp.value = 1;

                        ExObject.SetActive(imageMax, true);
                        textLv.text = string.Format("Lv.{0}", lv);

                        break;
                    }
                    
                    sliderExp.minValue = 0;
                    sliderExp.maxValue = GameDefine.CalcExp(lv);

                    sliderExpFinal.minValue = 0;
                    sliderExpFinal.maxValue = GameDefine.CalcExp(lv);
                    // The new target is the total minus the previous level's requirement, since lv
                    // has already been incremented. For example, curExp 80, exp 50 and CalcExp(old
                    // lv) 100 give 30 on the new gauge.
                    sliderExpFinal.value = curExp + exp - GameDefine.CalcExp(lv - 1);
                    lastValue = sliderExpFinal.value;
                    
                    textLv.text = string.Format("Lv.{0}", lv);
                }

                // Once all experience is counted, the gauge snaps to lastValue, the clamped
                // initial target or the one recomputed after a level-up, rather than the frame's
                // overshoot.
                if (start >= exp)
                {
                    sliderExp.value = lastValue;
                    break;
                }

                sliderExp.value = tmpExp;
            }
        }
    }

    public void DeActivation()
    {
        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// Registered as a back action that always returns false.
    /// </summary>
    bool OnButtonBlock()
    {
        return false;
    }

    /// <summary>
    /// The confirm button is disabled before the delegate runs, so a second press cannot repeat it.
    /// Outside network play, this only returns true.
    /// </summary>
    bool OnButtonOK()
    {
        if (StaticVariable.isNet == true)
        {
            buttonConfirm.interactable = false;

            if (delegateButtonResult != null)
                delegateButtonResult();
        }

        return true;
    }

    /// <summary>
    /// On a win, this requests the next stage unless the current stage is beyond STAGE_7; on a
    /// loss, it requests the same stage again. Both keep the current difficulty and send a
    /// single-play start request to the lobby server.
    /// </summary>
    private void OnButtonSingle()
    {
        if(SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp == eCamp.Camp1)
        {
            if(SingletonMonoBehaviour<ArenaCommon>.Instance.stageIndex > (int)eStageType.STAGE_7)
            {
                return;
            }

            roomManager.stageIndex = SingletonMonoBehaviour<ArenaCommon>.Instance.stageIndex + 1;
            roomManager.difficulty = SingletonMonoBehaviour<ArenaCommon>.Instance.stageDifficulty;

            // 서버에 요청
            {
                ProtoGameRoom.ProtoLobby_GameRoom proto = new ProtoGameRoom.ProtoLobby_GameRoom();
                proto.packet_index = (int)ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eStart_Game;
                proto.proto_start_game_req = new ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Req();
                proto.proto_start_game_req.play_type = ProtoCommon.EnumBattleType.eSingle;
                proto.proto_start_game_req.stage = roomManager.stageIndex;
                FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, proto);
                CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }
        }
        else
        {
            roomManager.stageIndex = SingletonMonoBehaviour<ArenaCommon>.Instance.stageIndex;
            roomManager.difficulty = SingletonMonoBehaviour<ArenaCommon>.Instance.stageDifficulty;

            {
                ProtoGameRoom.ProtoLobby_GameRoom proto = new ProtoGameRoom.ProtoLobby_GameRoom();
                proto.packet_index = (int)ProtoGameRoom.ProtoLobby_GameRoom.EnumPacketIndex.eStart_Game;
                proto.proto_start_game_req = new ProtoGameRoom.ProtoLobby_GameRoom.ProtoStartGame_Req();
                proto.proto_start_game_req.play_type = ProtoCommon.EnumBattleType.eSingle;
                proto.proto_start_game_req.stage = roomManager.stageIndex;
                FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Game_Room, proto);
                CNetworkManager.Instance.send(CNetworkManager.eServer.LobbyServer, msg);
            }

        }
    }

    /// <summary>
    /// Sends the finish-game request to the room server, then marks the game as ended before
    /// leaving.
    /// </summary>
    private void RequestExitGame()
    {
        ProtoBufInGame_Manager.ProtoInGame_Manager proto = new ProtoBufInGame_Manager.ProtoInGame_Manager();
        proto.packet_index = (int)ProtoBufInGame_Manager.ProtoInGame_Manager.EnumPacketIndex.eFinish_Game;
        proto.proto_finish_game_req = new ProtoBufInGame_Manager.ProtoInGame_Manager.ProtoFinishGame_Req();
        proto.proto_finish_game_req.req = 1;                
        FreeNet.CPacket msg = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Manager, proto);
        CNetworkManager.Instance.send(CNetworkManager.eServer.RoomServer, msg);

        StaticVariable.isEndGame = true;

        // 게임 종료
        StartCoroutine(CoroutineLobbyScene());
    }

    /// <summary>
    /// The 0.2 s wait separates the finish request from the disconnect. After it, in-game
    /// networking is shut down, the room server is dropped, the lobby scene is loaded and the panel
    /// is hidden.
    /// </summary>
    private System.Collections.IEnumerator CoroutineLobbyScene()
    {
        yield return new WaitForSeconds(0.2f);
        StaticVariable.isEndGame = true;
        Singleton<NetworkInGame>.Instance.DeInitialize();
        CNetworkManager.Instance.Disconnect(CNetworkManager.eServer.RoomServer);
        Scenes.Instance.Load("Scene_Lobby", "GameEnd", true);
        DeActivation();
    }
}
