/*
 * Shows one reward box from a list and lets the player unlock it or open it for jewels. Popup
 * instantiates the prefab. Init wires the buttons and fills the name, open count, fixed drop rates
 * and countdown. It then subscribes to lobby-server messages and to the lobby menu's per-box time
 * updates. Open and Unlock send requests, and on_protobuf_message handles the replies: it plays
 * the opening event chain or pushes the new box state back to the menu. OnButtonCancel, pushed as
 * the back action, unsubscribes both handlers before destroying the object.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

public class PopupRewardBox : PopupBase
{
    /// <summary>
    /// Prefab loaded on the first Popup call and reused by every later one.
    /// </summary>
    private static GameObject loadedObject;

    private TextBinder              textRemainTime;
    private TextBinder              textOpenCost;
    /// <summary>
    /// The caller's list, not a copy: RewardBoxInfo is a reference type here, so remainTime writes
    /// in UpdateProductInfo are visible to the caller.
    /// </summary>
    private List<LobbyMainMenu.RewardBoxInfo> rewardBoxes;
    /// <summary>
    /// Position of this popup's box in rewardBoxes. Every lookup goes through it, so it must stay a
    /// valid index.
    /// </summary>
    private int                     arrayIndex;
    private Button                  buttonOpen;
    private Button                  buttonUnlock;

    public static PopupRewardBox Popup(List<LobbyMainMenu.RewardBoxInfo> rewardBoxes, int arrayIndex)
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Popup_Reward_Box.prefab");

        // Always parents under the lobby canvas, unlike PopupReview, which asks CanvasManager.
        GameObject o = Instantiate<GameObject>(loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
        PopupRewardBox popup = o.AddComponent<PopupRewardBox>();
        popup.Init(rewardBoxes, arrayIndex);
        return popup;
    }

    /// <summary>
    /// productIndex must be 1 to 4, because it indexes the four-entry boxNames and openCounts
    /// arrays as productIndex - 1.
    /// </summary>
    public void Init(List<LobbyMainMenu.RewardBoxInfo> rewardBoxes, int arrayIndex)
    {
        Init();
        this.rewardBoxes = rewardBoxes;
        this.arrayIndex = arrayIndex;
        int sprite                       = (int)rewardBoxes[arrayIndex].productIndex;
        DateTimeControl remainTime       = rewardBoxes[arrayIndex].remainTime;
        bool isActive                    = rewardBoxes[arrayIndex].isActive;

        string[] boxNames = new string[4]
        {
            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_1"),
            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_2"),
            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_3"),
            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "rewardbox_4")
        };

        // Same format string with counts 1, 3, 5 and 10, so productIndex 3 maps to openCounts[2],
        // formatted with 5.
        string[] openCounts = new string[4]
        {
            string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "reward_box_10001"), 1),
            string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "reward_box_10001"), 3),
            string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "reward_box_10001"), 5),
            string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "reward_box_10001"), 10)
        };

        GameObject objectReward     = ExObject.FindChild(gameObject, "Object_Image_Box", false);
        buttonOpen                  = ExObject.GetComponentInChild<Button>(objectReward, "Button_Open", false);
        buttonUnlock                = ExObject.GetComponentInChild<Button>(objectReward, "Button_Unlock", false);
        Button buttonCancel         = ExObject.GetComponentInChild<Button>(objectReward, "Button_Cancel", false);
        textOpenCost                = TextBinder.FindObjectByName(buttonOpen.gameObject, "Text_Cost", false);
        
        buttonOpen.onClick.AddListener(() => { OnButtonOpen(buttonOpen); });
        buttonUnlock.onClick.AddListener(() => { OnButtonUnlock(buttonUnlock); });
        buttonCancel.onClick.AddListener(() => { SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();  });

        //상자개봉 설정
        if (isActive)
            ExObject.SetActive(buttonUnlock.gameObject, false);
        else if (CheckOtherReward())
        {
            // Another box is already counting down, so Unlock is hidden and only Open stays.
            ExObject.SetActive(buttonUnlock.gameObject, false);
        }
        else
            ExObject.SetActive(buttonOpen.gameObject, false);

        Image imageRewardBox        = ExObject.GetComponentInChild<Image>(objectReward, "Image_Reward_Box", false);
        // The box sprite name embeds productIndex, e.g. 2 gives sprite_9011_1102.png.
        imageRewardBox.sprite       = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_110{0}.png", sprite));        

        TextBinder textName = TextBinder.FindObjectByName(objectReward, "Text_Name", false);
        textName.text = boxNames[sprite - 1];

        GameObject objectProbability  = ExObject.FindChild(objectReward, "Image_Box", false);
        TextBinder textOpenCount      = TextBinder.FindObjectByName(objectProbability, "Text_Count", false);
        TextBinder textOpenGrade      = TextBinder.FindObjectByName(objectProbability, "Text_Grade", false);
        // The grade line is always hidden; only the open-count line is shown.
        ExObject.SetActive(textOpenGrade.gameObject, false);
        // Produces "label : count" from the reward_box_10002 string and the openCounts entry.
        textOpenCount.text            = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Top, "reward_box_10002"), openCounts[sprite - 1]);
        
        textRemainTime                = TextBinder.FindObjectByName(objectReward, "Text_Expire_Time", false);
        // Fills the countdown and cost once now. The subscription below keeps them current for as
        // long as the popup lives.
        UpdateProductInfo(rewardBoxes[arrayIndex]);
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.delegateUpdateRewardProductTime += UpdateProductInfo;

        GameObject objectProbabilityDetail = ExObject.FindChild(objectProbability, "Object_Probability", false);
        TextBinder NormalProbability       = TextBinder.FindObjectByName(objectProbabilityDetail, "Text_1_1", false);
        TextBinder RareProbability         = TextBinder.FindObjectByName(objectProbabilityDetail, "Text_2_1", false);
        TextBinder EpicProbability         = TextBinder.FindObjectByName(objectProbabilityDetail, "Text_3_1", false);
        TextBinder LegendaryProbability    = TextBinder.FindObjectByName(objectProbabilityDetail, "Text_4_1", false);
        // F1 keeps one decimal, so the rows read 80.0%, 18.0%, 1.9% and 0.1%, which total 100%.
        NormalProbability.text             = string.Format("{0:F1}%", 80.0f);
        RareProbability.text               = string.Format("{0:F1}%", 18.0f);
        EpicProbability.text               = string.Format("{0:F1}%", 1.9f);
        LegendaryProbability.text          = string.Format("{0:F1}%", 0.1f);

        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        // Registered last so the back key reaches OnButtonCancel, which undoes both subscriptions
        // above.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(OnButtonCancel));

        // An active box whose timer has run out is opened at once without showing the popup.
        // GetOpenCost returns 0 for it, and OnButtonOpen sends eExpired_Time.
        if (isActive && remainTime.RemainTime() <= 0)
        {
            ExObject.SetActive(gameObject, false);
            OnButtonOpen(buttonOpen);
        }
    }

    /// <summary>
    /// Must run before the object is destroyed; otherwise both multicast delegates keep a handler
    /// on this component.
    /// </summary>
    private void DeInit()
    {
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.delegateUpdateRewardProductTime -= UpdateProductInfo;
    }

    /// <summary>
    /// Called for every box the lobby menu updates. It only acts when productSeq matches this
    /// popup's box.
    /// </summary>
    private void UpdateProductInfo(LobbyMainMenu.RewardBoxInfo rewardBox)
    {
        if(rewardBoxes[arrayIndex].productSeq == rewardBox.productSeq)
        {
            if (rewardBox.isActive)
            {
                rewardBoxes[arrayIndex].remainTime = rewardBox.remainTime;
                // An active box counts down live through RemainTime(). An inactive one shows its
                // stored remainSecond, the full unlock duration.
                textRemainTime.text = DateTimeControl.GetRemainTime(rewardBox.remainTime.RemainTime());
                textOpenCost.text = GetOpenCost(rewardBox).ToString();
            }
            else
            {
                rewardBoxes[arrayIndex].remainTime = rewardBox.remainTime;
                textRemainTime.text = DateTimeControl.GetRemainTime(rewardBox.remainTime.remainSecond);
                textOpenCost.text = GetOpenCost(rewardBox).ToString();
            }

            // Same rule as in Init: Open is shown when this box is active or another box is
            // counting down; otherwise only Unlock is shown.
            if (rewardBox.isActive || CheckOtherReward())
            {
                ExObject.SetActive(buttonUnlock.gameObject, false);
                ExObject.SetActive(buttonOpen.gameObject, true);
            }
            else
            {
                ExObject.SetActive(buttonUnlock.gameObject, true);
                ExObject.SetActive(buttonOpen.gameObject, false);
            }
        }
    }

    /// <summary>
    /// True when any box other than arrayIndex is active with remainSecond above 0. With an empty
    /// list, or only this box active, it returns false.
    /// </summary>
    private bool CheckOtherReward()
    {
        bool isActiveBoxExist = false;
        for (int i = 0; i < rewardBoxes.Count; ++i)
        {
            if (rewardBoxes[i].isActive)
            {
                if (i == arrayIndex)
                    continue;
            }

            if (rewardBoxes[i].isActive)
            {
                if(rewardBoxes[i].remainTime.remainSecond > 0)
                    isActiveBoxExist = true;
            }
        }
        return isActiveBoxExist;
    }

    /// <summary>
    /// Charges one jewel per started 900-second block, using integer division. Examples: 1 second
    /// gives 0 + 1 = 1; 900 gives 1 + 1 = 2; 1800 gives 2 + 1 = 3; 0 or less gives 0.
    /// </summary>
    private int GetOpenCost(LobbyMainMenu.RewardBoxInfo rewardBox)
    {
        if (rewardBox.isActive)
        {
            if (rewardBox.remainTime.RemainTime() <= 0)
                return 0;

            return (rewardBox.remainTime.RemainTime() / 900) + 1;
        }
        else
        {
            if (rewardBox.remainTime.remainSecond <= 0)
                return 0;

            return (rewardBox.remainTime.remainSecond / 900) + 1;
        }
    }

    /// <summary>
    /// Disables the pressed button so repeated taps do not send duplicate open requests while the
    /// reply is pending.
    /// </summary>
    private void OnButtonOpen(Button button)
    {
        button.interactable = false;
        ProtoBufLobby_RewardBox.ProtoLobby_RewardBox req = new ProtoBufLobby_RewardBox.ProtoLobby_RewardBox();
        req.packet_index                = (int)ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.EnumPacketIndex.eOpen_Box;
        req.proto_open_box_req          = new ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req();
        req.proto_open_box_req.product_seq = (int)rewardBoxes[arrayIndex].productSeq;
        // Sends the cost the client computed, so the request carries the price shown in Text_Cost.
        req.proto_open_box_req.client_jewel_count = GetOpenCost(rewardBoxes[arrayIndex]);

        // Matches the auto-open case in Init. Any other open, including an inactive box, is sent
        // as eImmediately.
        if(rewardBoxes[arrayIndex].isActive && rewardBoxes[arrayIndex].remainTime.RemainTime() <= 0)
            req.proto_open_box_req.open_type = ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req.OpenType.eExpired_Time;
        else
            req.proto_open_box_req.open_type = ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req.OpenType.eImmediately;

        FreeNet.CPacket packet          = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_RewardBox, req);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
    }

    /// <summary>
    /// Asks the lobby server to start this box's countdown. The button stays disabled until the
    /// reply; on failure, the default branch re-enables it.
    /// </summary>
    private void OnButtonUnlock(Button button)
    {
        button.interactable = false;
        ProtoBufLobby_RewardBox.ProtoLobby_RewardBox req = new ProtoBufLobby_RewardBox.ProtoLobby_RewardBox();
        req.packet_index                = (int)ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.EnumPacketIndex.eUnlock_Start;
        req.proto_unlock_start_req      = new ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoUnlockStart_Req();
        req.proto_unlock_start_req.product_seq = (int)rewardBoxes[arrayIndex].productSeq;
        FreeNet.CPacket packet          = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_RewardBox, req);
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, packet);
    }

    /// <summary>
    /// Back action pushed in Init. Unsubscribes, then destroys the popup, and returns true.
    /// </summary>
    private bool OnButtonCancel()
    {
        DeInit();
        Destroy(gameObject);
        return true;
    }

    private void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }

    /// <summary>
    /// Ignores headers that are not in the reward-box group. Within the group, it handles only
    /// eOpen_Box and eUnlock_Start replies.
    /// </summary>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool isProtobuf = false;

        ProtoBufLobby_RewardBox.ProtoLobby_RewardBox netHeader = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_RewardBox.ProtoLobby_RewardBox>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_RewardBox, out isProtobuf);
        
        if (isProtobuf)
        {
            switch (netHeader.packet_index)
            {
                case (int)ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.EnumPacketIndex.eOpen_Box:
                    {
                        int result = netHeader.proto_open_box_res.result.result;
                        switch (result)
                        {
                            case (int)ProtoResult.EnumResult.eSuccess:
                                {
                                    // Reads productIndex before OnBackButton so the event sprites
                                    // use this box's index.
                                    int boxIndex = (int)rewardBoxes[arrayIndex].productIndex;
                                    SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
                                    //이벤트
                                    GameObject prefab   = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Open_Reward_Box.prefab");
                                    GameObject o        = Instantiate<GameObject>(prefab, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
                                    EventManager eventManager = o.GetComponent<EventManager>();

                                    //이벤트 1을 위한 셋팅
                                    StaticVariable.jewelCount = (enInt32)netHeader.proto_open_box_res.jewel_count;

                                    // The event shows two images of the same box: for index 2,
                                    // sprite_9011_1102.png and sprite_9011_1202.png.
                                    Image imageBox1     = ExObject.GetComponentInChild<Image>(o, "Image_Box_1", false);
                                    Image imageBox2     = ExObject.GetComponentInChild<Image>(o, "Image_Box_2", false);
                                    imageBox1.sprite    = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_110{0}.png", boxIndex));
                                    imageBox2.sprite    = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_120{0}.png", boxIndex));

                                    //이벤트 2를 위한 셋팅
                                    for (int i = 0; i < netHeader.proto_open_box_res.card_indices.Count; ++i)
                                        eventManager.paramList.Add(netHeader.proto_open_box_res.card_indices[i]);

                                    // The card-appear event is linked as nextEvent of the opening
                                    // event, which already holds the server's card indices in
                                    // paramList. PlayEvent starts only the first one.
                                    prefab = ResourceLoader.Load<GameObject>("UI", "UI/Event", "UI_Appear_Card.prefab");
                                    o = Instantiate<GameObject>(prefab, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
                                    EventManager eventManager2 = o.GetComponent<EventManager>();
                                    eventManager.nextEvent = eventManager2.gameObject;
                                    eventManager.PlayEvent(); 
                                }
                                break;
                            case (int)ProtoResult.EnumResult.eNot_Enough_Jewel:
                                {
                                    // Closes the box popup, then shows a one-button message with
                                    // the popup_content_10004 text.
                                    SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
                                    PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                        Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10004"),
                                        global::Popup.ButtonKind.eOne_Button, null);
                                }
                                break;
                        }
                    }
                    break;
                case (int)ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.EnumPacketIndex.eUnlock_Start:
                    {
                        int result = netHeader.proto_unlock_start_res.result.result;
                        switch(result)
                        {
                            case (int)ProtoResult.EnumResult.eSuccess:
                                {
                                    // Pushes the server's seq, index and expire time to the lobby
                                    // menu with active set to true, then closes the popup.
                                    SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.delegateUpdateRewardProduct(netHeader.proto_unlock_start_res.product_seq, netHeader.proto_unlock_start_res.product_index, netHeader.proto_unlock_start_res.expire_time, true);
                                    SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
                                }
                                break;
                            default:
                                buttonUnlock.interactable = true;
                                break;
                        }
                    }
                    break;
            }
        }    
    }
}
