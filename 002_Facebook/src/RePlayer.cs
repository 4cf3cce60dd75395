/*
 * Replays a recorded match by pushing stored packet events back through the room-server message
 * handlers and showing playback controls. Play must run first: it sets the game UUID, marks the
 * scene parameters as a replay and dispatches only the first event. GamePlay then builds the
 * result and control UI, blocks player input and dispatches every remaining event in one pass.
 * Playback speed and pause both work through Time.timeScale, with zero meaning stopped.
 * SequenceManager drives the progress slider through SetReplayRemainCount as it consumes the steps
 * those packets queued.
 */
using UnityEngine;
using UnityEngine.UI;

public class Replayer
{
    /// <summary>
    /// Copied into StaticVariable.gameUUID when Play starts.
    /// </summary>
    public enString userUUID;
    /// <summary>
    /// Index of the next event to dispatch; Play leaves it at 1 so GamePlay starts after the event
    /// Play already sent, and OnButtonReplay resets it to 1 for the same reason.
    /// </summary>
    public int curEventIndex = 0;

    /// <summary>
    /// One recorded packet: group is cast to EnumPacketGroup and data is the payload handed to
    /// MakePacket.
    /// </summary>
    public class EventData
    {
        public int group;
        public int time;
        public byte[] data;
    }

    public System.Collections.Generic.List<EventData> queueData = new System.Collections.Generic.List<EventData>();

    private Slider replayEventSlider;
    private TextBinder textReplayVelo;

    private float replayVelo;
    /// <summary>
    /// Besides storing the speed, the setter relabels the speed button (1.5 would show "x1") and
    /// applies the speed to Time.timeScale only when the game is not stopped, so changing speed
    /// while paused keeps it paused and resuming picks up the stored value. textReplayVelo must
    /// already be bound by GamePlay.
    /// </summary>
    private float ReplayVelo
    {
        get
        {
            return replayVelo;
        }
        set
        {
            replayVelo = value;
            textReplayVelo.text = "x" + ((int)replayVelo).ToString();

            if (Time.timeScale != 0)
            {
                Time.timeScale = replayVelo;
            }
        }
    }

    /// <summary>
    /// Kept apart from timeScale because the exit popup also sets timeScale to 0; the popup's
    /// cancel uses this flag to decide whether to resume.
    /// </summary>
    private bool isPause = false;

    public void Play()
    {
        StaticVariable.gameUUID = userUUID;

        curEventIndex = 0;
        // queueData must hold at least one event, since index 0 is read without a bounds check;
        // the post-increment leaves curEventIndex at 1.
        EventData eventData = queueData[curEventIndex++];
        if (eventData != null)
        {
            SingletonMonoBehaviour<Scenes>.Instance.AddParam("isReplay", true);
            FreeNet.CPacket packetRecord = ProtocolUtility.MakePacket((ProtoHeaderPackage.EnumPacketGroup)eventData.group, eventData.data);
            packetRecord.record_size();
            // The first event goes through the room manager's on_message like a live room-server
            // message, unlike later events, which use the scene-only callback.
            SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.on_message(CNetworkManager.eServer.RoomServer, packetRecord);
        }
    }

    /// <summary>
    /// Index 0 is the play icon and index 1 the pause icon; the one shown is the action the button
    /// will take next.
    /// </summary>
    private GameObject[] replayState = new GameObject[2];

    private GameObject replayMenuObject;
    private GameObject replayProgress;

    private GameObject uiResultObject;

    public void GamePlay()
    {
        // Replayer is not a MonoBehaviour, so the coroutine is hosted by ExCoroutine.
        ExCoroutine.Instance.StartCoroutine(CoroutineGamePlay());
    }

    System.Collections.IEnumerator CoroutineGamePlay()
    {
        #region Replay Result //게임 종료시 리플레이 메뉴

        var loadedResultUIObject = ResourceLoader.Load<GameObject>("UI", @"UI/InGame", @"UI_Replay_Result.prefab", ResourceLoader.eResourceLocation.External);
        // The result panel is built now but stays hidden until TurnManager calls GameEnd.
        uiResultObject = UnityEngine.Object.Instantiate(loadedResultUIObject);
        uiResultObject.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);
        ExObject.SetActive(uiResultObject, false);

        GameObject replayButton = uiResultObject.FindChild(@"Button_Replay");//재시작
        Button replayButtonButton = replayButton.GetComponent<Button>();
        replayButtonButton.onClick.AddListener(delegate () { OnButtonReplay(); });

        GameObject confirmButton = uiResultObject.FindChild(@"Button_Confirm");//확인
        Button confirmButtonButton = confirmButton.GetComponent<Button>();
        confirmButtonButton.onClick.AddListener(delegate () { OnButtonComplete(); });

        #endregion

        var loadedObject = ResourceLoader.Load<GameObject>("UI", @"UI/InGame", @"UI_Replay.prefab", ResourceLoader.eResourceLocation.External);

        replayMenuObject = UnityEngine.Object.Instantiate(loadedObject);
        replayMenuObject.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);

        replayProgress = replayMenuObject.FindChild(@"Object_Replay_Progress");
        replayEventSlider = replayProgress.GetComponentInChild<Slider>(@"Slider");

        Button buttonExit = replayMenuObject.GetComponentInChild<Button>(@"Button_Exit");
        buttonExit.onClick.AddListener(delegate () { OnButtonReplayExit(); });

        Button buttonPlay = replayMenuObject.GetComponentInChild<Button>(@"Button_Play");
        buttonPlay.onClick.AddListener(delegate () { OnButtonReplayPauseAndPlay(); });

        replayState[0] = buttonPlay.gameObject.FindChild(@"Image_Play");
        replayState[1] = buttonPlay.gameObject.FindChild(@"Image_Pause");
        ExObject.SetActive(replayState[0], false);
        ExObject.SetActive(replayState[1], true);

        Button buttonVelo = replayMenuObject.GetComponentInChild<Button>(@"Button_Velo");
        buttonVelo.onClick.AddListener(delegate () { OnButtonReplayVelo(); });
        textReplayVelo = TextBinder.FindObjectByName(buttonVelo.gameObject, @"Text_Velo");

        // Lets TurnManager call back into this replayer when the replayed game finishes.
        Singleton<TurnManager>.Instance.GameEnd = GameEnd;

        // Turn-end, card-draw and hero-panel input are switched off so the viewer cannot act
        // during playback.
        UGUIEventListener turnButtonListener = UGUIEventListener.Get(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena.FindChild(@"UI_Arena_TurnEnd"));
        turnButtonListener.enabled = false;
        UGUIEventListener.Get(SingletonMonoBehaviour<InputManager>.Instance.cardDrawButton.buttonArea).onClick = null;
        SingletonMonoBehaviour<InputManager>.Instance.heroPanelEventListener.enabled = false;

        // Must come after textReplayVelo is bound above, because the setter writes to that label.
        ReplayVelo = 1f;
        isPause = false;

        SingletonMonoBehaviour<ArenaUIMain>.Instance.uiMulligan.Activation(null);

        // All remaining events are dispatched synchronously in this frame; entries with group 0 or
        // below are skipped. Their visible effects play out later as SequenceManager works through
        // the queued steps.
        while (curEventIndex < queueData.Count)
        {
            EventData eventData = queueData[curEventIndex++];

            if (eventData.group > 0)
            {
                FreeNet.CPacket packetRecord = ProtocolUtility.MakePacket((ProtoHeaderPackage.EnumPacketGroup)eventData.group, eventData.data);
                packetRecord.record_size();
                CNetworkManager.servers[CNetworkManager.eServer.RoomServer].server.appcallback_on_message_scene_only(CNetworkManager.eServer.RoomServer, packetRecord);
            }
        }

        // The slider's range is the number of sequence steps queued by the packets just
        // dispatched.
        SetReplaySliderMaxValue(SingletonMonoBehaviour<SequenceManager>.Instance.GetCount());

        // Everything above runs at the StartCoroutine call, because a coroutine executes up to its
        // first yield immediately.
        yield return null;
    }

    /// <summary>
    /// Restarts the replay by reloading the arena scene with the replay flag set, resuming from
    /// event 1.
    /// </summary>
    private void OnButtonReplay()
    {
        ExObject.SetActive(uiResultObject, false);
        Singleton<NetworkInGame>.Instance.DeInitialize();
        curEventIndex = 1;
        SingletonMonoBehaviour<Scenes>.Instance.AddParam("isReplay", true);
        SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Arena", "isNet", true);
    }

    /// <summary>
    /// Leaves the replay and returns to the lobby with the end-of-game flag set.
    /// </summary>
    private void OnButtonComplete()
    {
        StaticVariable.isEndGame = true;
        Singleton<NetworkInGame>.Instance.DeInitialize();
        SingletonMonoBehaviour<Scenes>.Instance.Load("Scene_Lobby", "GameEnd", true);
    }

    private void GameEnd()
    {
        // Resets speed to 1 so the result screen is not fast-forwarded; if the replay is paused,
        // timeScale stays 0.
        ReplayVelo = 1f;

        ExObject.SetActive(uiResultObject, true);
        Image resultImage = uiResultObject.GetComponentInChild<Image>(@"Image_Result");

        // Camp1 winning shows the first sprite; any other winner shows the second.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.winnerCamp == eCamp.Camp1)
        {
            resultImage.sprite = ResourceLoader.Load<Sprite>("Sprite", @"Sprite", @"sprite_0604_1001.png", ResourceLoader.eResourceLocation.External);
        }
        else
        {
            resultImage.sprite = ResourceLoader.Load<Sprite>("Sprite", @"Sprite", @"sprite_0604_1002.png", ResourceLoader.eResourceLocation.External);
        }
    }

    public void OnButtonReplayExit()
    {
        // Freezes the game while the confirmation popup is open.
        Time.timeScale = 0;
        Surrender.Popup((bool yesorno) =>
        {
            if (yesorno == true)
            {
                // On confirm, time returns to normal speed rather than the replay speed.
                Time.timeScale = 1;
            }
            else if (!isPause)
            {
                // On cancel, the replay resumes at its speed only if it was not paused; a paused
                // replay stays at timeScale 0.
                Time.timeScale = ReplayVelo;
            }
        });
    }

    public void OnButtonReplayPauseAndPlay()
    {
        // The branch is chosen by timeScale rather than isPause, so a zero timeScale from any
        // source reads as paused.
        if (Time.timeScale == 0)
        {
            ExObject.SetActive(replayState[0], false);
            ExObject.SetActive(replayState[1], true);
            Time.timeScale = ReplayVelo;
            isPause = false;
        }
        else
        {
            ExObject.SetActive(replayState[0], true);
            ExObject.SetActive(replayState[1], false);
            Time.timeScale = 0;
            isPause = true;
        }
    }

    public void OnButtonReplayVelo()
    {
        // Cycles 1 → 2 → 4 → 8 → 1; any other stored value falls back to 1.
        if(ReplayVelo == 1f)
        {
            ReplayVelo = 2f;
        }
        else if(ReplayVelo == 2f)
        {
            ReplayVelo = 4f;
        }
        else if(ReplayVelo == 4f)
        {
            ReplayVelo = 8f;
        }
        else
        {
            ReplayVelo = 1f;
        }
    }

    public void SetReplaySliderMaxValue(int maxValue)
    {
        replayEventSlider.minValue = 0;
        replayEventSlider.maxValue = maxValue;
    }

    public void SetReplayRemainCount(int count)
    {
        // SequenceManager passes the queue length before it removes the current step, so with
        // maxValue 40 and 10 steps left the slider shows 30.
        replayEventSlider.value = replayEventSlider.maxValue - count;
    }
}
