/*
 * Drives a single-card make/decompose screen and a separate popup that decomposes every surplus
 * copy at once. Initialize runs first and wires buttons and labels. Activation then fills the
 * screen for one card, shows a unit model or spell layout, builds tooltips and subscribes to
 * lobby-server messages. A button press opens a confirm popup, CardProduct sends the request, and
 * on_protobuf_message applies the reply and closes the screen through OnButtonBack and
 * DeActivation. The popup class keeps 2 copies of Legend_1 cards and 3 of every other grade, sums
 * the powder for the rest, and sends that total in one request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using FreeNet;

/// <summary>
/// 카드 분해
/// </summary>
public class LobbyCardDecompose : MonoBehaviour
{
    // 스펠
    private GameObject rootSpell;

    // 유닛
    private GameObject rootUnit;

    // 카드 정보(스펠, 유닛 상위)
    private GameObject objectCard;

    // 카드 정보 피벗(싸펠)
    private GameObject pivotObjectCard;

    // 카드 정보(유닛)
    private GameObject objectUnit;

    // 카드 정보 피벗(유닛)
    private GameObject pivotObjectUnit;

    // 카드 정보 오브젝트
    private GameObject cardInfoObject;

    // 카드 피벗
    private GameObject pivotCard;

    // 유닛 피벗
    private GameObject pivotUnit;

    // 유닛 오브젝트
    private GameObject unitObject;

    // 유닛 애니메이션 콜포넌트
    private Animation unitAnimationComponent;

    // 카드 오브젝트 (유닛 or 스펠)
    private CardObject cardObject;

    // 제작 비용 텍스트
    private TextBinder textMakeCost;

    // 분해 비용 택스트
    private TextBinder textDecomposeCost;

    // 카드 보유량 텍스트
    private TextBinder textCount;

    // 카드 등급 텍스트
    private TextBinder textGrade;

    // 제작/분해 불가 텍스트
    private TextBinder textNotAvailable;

    // 파우더 수량 텍스트
    private TextBinder textPowder;

    // 소지 파우더
    private int powder;

    // 현재 제작중인 아이템
    string cardIndex;

    // 제작
    private Button buttonMake;

    // 분해
    private Button buttonDecompose;

    // 툴팁
    private List<GameObject> tooltipObjects = new List<GameObject>();

    // 툴팁 오브젝트
    private GameObject tooltipLoadedObject;

    // 공격 속성 오브젝트
    private GameObject cardAttackTypeObject;

    // 유닛 터치 애니메이션 재생 중
    private bool isPlay;

    // 파우더 처리 (Get/Set)
    private int Powder
    {
        get { return powder; }
        set
        {
            // Writing through this property keeps the powder label in step with the stored value,
            // so textPowder must already be bound by Initialize before Activation or SetPowder
            // sets it.
            powder = value;
            textPowder.text = value.ToString();
        }
    }

    public void BindComponent()
    {
    }
    public void ReleaseComponent()
    {
    }

    // 초기화
    public void Initialize()
    {
        // Initialize must run once before any Activation, because it resolves every child object,
        // label and button that the other methods use.
        Button button = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
        button.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        rootSpell = ExObject.FindChild(gameObject, "Object_Spell");
        pivotObjectCard = ExObject.FindChild(rootSpell, "Pivot_Info");

        rootUnit = ExObject.FindChild(gameObject, "Object_Unit");
        pivotObjectUnit = ExObject.FindChild(rootUnit, "Pivot_Info");
        pivotUnit = ExObject.FindChild(rootUnit, "Pivot_Unit");

        cardInfoObject = ExObject.FindChild(gameObject, "Object_Card");
        pivotCard = ExObject.FindChild(cardInfoObject, "Pivot_Card");
        textNotAvailable = TextBinder.FindObjectByName(cardInfoObject, "Text_Not_Available");

        buttonMake = ExObject.GetComponentInChild<Button>(gameObject, "Button_Make");
        // Both buttons route to OnButtonProcess and differ only in the production type, which
        // CardProduct later copies into the request.
        buttonMake.onClick.AddListener(() => { OnButtonProcess(ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType.eCard_Make); });
        textMakeCost = TextBinder.FindObjectByName(buttonMake.gameObject, "Text_Cost");

        buttonDecompose = ExObject.GetComponentInChild<Button>(gameObject, "Button_Decompose");
        buttonDecompose.onClick.AddListener(() => { OnButtonProcess(ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType.eCard_Decompose); });
        textDecomposeCost = TextBinder.FindObjectByName(buttonDecompose.gameObject, "Text_Cost");

        textPowder = TextBinder.Find(ExObject.FindChild(gameObject, "Text_Powder"));
        textCount = TextBinder.FindObjectByName(cardInfoObject, "Text_Count");
        textGrade = TextBinder.FindObjectByName(cardInfoObject, "Text_Grade");

        // These two prefabs are loaded once and instantiated for each tooltip by AddToolTip and
        // ShowAttackType.
        tooltipLoadedObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_ToolTip.prefab");
        cardAttackTypeObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Attack_Type.prefab");

        Button unitTouchButton = ExObject.GetComponentInChild<Button>(rootUnit, "Panel_Unit_Touch");
        unitTouchButton.onClick.AddListener(OnTouchUnit);

        // The screen starts hidden, and Activation is what shows it.
        ExObject.SetActive(gameObject, false);

        // The production reply invokes this delegate, so subscribing SetPowder lets a new powder
        // total reach this screen's label as well as the card-making screen.
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.delegateSetPowder += SetPowder;
    }

    // 해제
    public void DeInitialize()
    {
    }

    // 활성화
    /// <summary>
    /// 보여주기
    /// </summary>
    /// <param name="cardIndex"></param>
    /// <param name="cardCount"></param>
    /// <param name="powder"></param>
    public void Activation(string cardIndex, int cardCount, int powder)
    {
        GoogleAnalyticsHelper.LogScreen("Decompose");

        this.cardIndex = cardIndex;
        // Assigned through the property so the powder label refreshes immediately.
        Powder = powder;

        CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[cardIndex];

        string decomposeCardIndex;

        // Picks the cost-table key: a card with its own cost entry uses its own index, otherwise
        // the grade as text, e.g. grade 3 looks up the entry "3".
        if (Singleton<TableManager>.Instance.cardMakingCost.ContainsKey(cardIndex))
            decomposeCardIndex = cardIndex;
        else
            decomposeCardIndex = cardTuple.grade.ToString();
        // 분해 카드는 개별아이디를 쓰지만 다른 카드는 등급별 아이디로 되어잇음.(하위호환을위해서)

        ExObject.SetActive(gameObject, true);

        // Server messages reach this screen only while it is open, and DeActivation removes this
        // same handler.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        GameObject objectCardShape = StaticVariable.GetCardShape(cardTuple);
        // With worldPositionStays false the card takes pivotCard's local layout, and DeActivation
        // later destroys it through cardObject.
        GameObject objectInCardImage = Instantiate(objectCardShape, pivotCard.transform, false);

        cardObject = objectInCardImage.AddComponent<CardObject>();
        cardObject.BindComponent();
        cardObject.Initialize(cardTuple);
        cardObject.DisableBorder();
        cardObject.DescriptionActivation(true);       

        // The shared count/grade panel is moved under the info pivot of whichever root is shown; a
        // type that is neither unit nor spell leaves both roots and the panel as they were.
        if (cardTuple.type == (int)eCardType.UnitCard)
        {
            cardInfoObject.transform.SetParent(pivotObjectUnit.transform, false);

            ExObject.SetActive(rootSpell, false);
            ExObject.SetActive(rootUnit, true);

            // Only unit cards get a model, which is why OnTouchUnit checks unitObject before
            // playing anything.
            unitObject = ModelHelper.CreateModel(ModelHelper.eAniType.Ani_Unit, Singleton<TableManager>.Instance.unitTable[cardTuple.cardIndex]);
            unitObject.transform.SetParent(pivotUnit.transform, false);

            unitAnimationComponent = unitObject.GetComponent<Animation>();

            string idleAnimation = ExEnum.GetStringValue(eUnitAnimation.Idle);
            // Looping idle is the state that NextAnimation cross-fades back to after a touch
            // animation.
            unitAnimationComponent[idleAnimation].wrapMode = WrapMode.Loop;
            unitAnimationComponent.Play(idleAnimation);
        }
        else if (cardTuple.type == (int)eCardType.SpellCard)
        {
            cardInfoObject.transform.SetParent(pivotObjectCard.transform, false);

            ExObject.SetActive(rootSpell, true);
            ExObject.SetActive(rootUnit, false);
        }

        // The tooltips are parented to the card instance, so the offsets in SetTooltip are in that
        // card's local space.
        SetTooltip(cardTuple.cardIndex, objectInCardImage);

        textCount.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10005"), cardCount);
        // The grade number selects both the color and the text key, padded to two digits, e.g.
        // grade 3 reads key card_grade_03.
        textGrade.text = string.Format("<color=#{0}>{1}</color>", StaticVariable.GetCardGradeColorString(cardTuple.grade), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("card_grade_{0:00}", cardTuple.grade)));

        // A zero in either cost marks the card as not producible, so both buttons are hidden and
        // only the notice is shown.
        if (Singleton<TableManager>.Instance.cardMakingCost[decomposeCardIndex].makeCost == 0 || Singleton<TableManager>.Instance.cardMakingCost[decomposeCardIndex].decomposeCost == 0)
        {
            ExObject.SetActive(buttonMake.gameObject, false);
            ExObject.SetActive(buttonDecompose.gameObject, false);
            ExObject.SetActive(textNotAvailable.gameObject, true);
        }
        else
        {
            ExObject.SetActive(textNotAvailable.gameObject, false);
            ExObject.SetActive(buttonMake.gameObject, true);
            ExObject.SetActive(buttonDecompose.gameObject, true);

            // Interactable is reset here because OnButtonProcess leaves a pressed button disabled
            // after a confirmed request.
            buttonMake.interactable = true;
            buttonDecompose.interactable = true;

            // Three-section custom format: a positive cost prints the first color tag and a minus,
            // e.g. 50 becomes "<color=#ff0000>-50"; zero prints plain "0".
            textMakeCost.text = string.Format("{0:'<color=#ff0000>-'0;'<color=#00ff00>+'0;0}", Singleton<TableManager>.Instance.cardMakingCost[decomposeCardIndex].makeCost);
            // The cost is negated so it hits the negative section, which drops the sign and adds a
            // plus, e.g. decomposeCost 10 becomes "<color=#00ff00>+10".
            textDecomposeCost.text = string.Format("{0:'<color=#ff0000>-'0;'<color=#00ff00>+'0;0}", -1 * Singleton<TableManager>.Instance.cardMakingCost[decomposeCardIndex].decomposeCost);

            CanvasGroup makeButtonCanvasGroup = buttonMake.GetComponent<CanvasGroup>();
            CanvasGroup decomposeButtonCanvasGroup = buttonDecompose.GetComponent<CanvasGroup>();

            // Making is blocked only when powder is short, e.g. powder 30 against makeCost 50
            // gives alpha 0.5 and no raycasts, while equal amounts stay enabled.
            if (powder < Singleton<TableManager>.Instance.cardMakingCost[decomposeCardIndex].makeCost)
            {
                makeButtonCanvasGroup.alpha = 0.5f;
                makeButtonCanvasGroup.blocksRaycasts = false;
            }
            else
            {
                makeButtonCanvasGroup.alpha = 1.0f;
                makeButtonCanvasGroup.blocksRaycasts = true;
            }

            // Decomposing needs at least one owned copy; with zero or fewer copies the button is
            // dimmed and ignores touches.
            if (cardCount <= 0)
            {
                decomposeButtonCanvasGroup.alpha = 0.5f;
                decomposeButtonCanvasGroup.blocksRaycasts = false;
            }
            else
            {
                decomposeButtonCanvasGroup.alpha = 1.0f;
                decomposeButtonCanvasGroup.blocksRaycasts = true;
            }
        }

        // Deactivating the GameObject stops a running NextAnimation before its callback clears the
        // flag, so it is reset here or touches would stay blocked.
        isPlay = false;

        // Registers OnButtonBack so the back key closes both this screen and its parent screen.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
    }

    // 비활성화
    /// <summary>
    /// 감추기
    /// </summary>
    public void DeActivation()
    {
        // Removes the handler added in Activation so replies stop reaching a hidden screen.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;

        ExObject.SetActive(gameObject, false);

        if (cardObject != null)
            Destroy(cardObject.gameObject);

        // Empties the tooltip list so the next card starts stacking tooltips from a count of zero.
        ClearToolTip();

        if (unitObject != null)
            Destroy(unitObject);
        // Clearing both references makes OnTouchUnit do nothing if a spell card is shown next.
        unitObject = null;
        unitAnimationComponent = null;
    }

    #region network
    // 서버 응답 처리
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        // Everything below runs only when the header decodes as a card-making packet and success
        // comes back true.
        var receiveProto = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, out success);

        if (success)
        {
            // 카드 카드프로덕션
            switch ((ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex)receiveProto.packet_index)
            {
                case ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eCard_Production:
                    switch (receiveProto.proto_card_production_res.result.result)
                    {
                        case (int)ProtoResult.EnumResult.eCardMaking_Not_Enough_Powder:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10005"), Popup.ButtonKind.eOne_Button, null);

                            break;

                        case (int)ProtoResult.EnumResult.eCardMaking_Not_Available:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                            Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10006"), Popup.ButtonKind.eOne_Button, null);

                            break;

                        // For result value 1 the returned powder and card count are pushed to the
                        // card-making screen, and through delegateSetPowder to SetPowder here.
                        case 1:
                            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.delegateSetPowder(receiveProto.proto_card_production_res.powder);
                            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.ModifyCardList(receiveProto.proto_card_production_res.card_index, receiveProto.proto_card_production_res.card_count);
                            // Drops the top back action, since closing now happens through the
                            // popup callback that calls OnButtonBack directly.
                            SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();

                            // The sign of the returned card_count picks which completion message
                            // is shown, and both popups close this screen and its parent when
                            // dismissed.
                            if (receiveProto.proto_card_production_res.card_count < 0)
                            {
                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                    Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10002"), Popup.ButtonKind.eOne_Button, (popup, b) =>
                                    {
                                        OnButtonBack();
                                    });
                            }
                            else
                            {
                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                    Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10004"), Popup.ButtonKind.eOne_Button, (popup, b) =>
                                    {
                                        OnButtonBack();
                                    });
                            }

                            break;
                        // Any other result shows a generic error with the raw result code in
                        // parentheses, and the screen stays open.
                        default:
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"),
                                receiveProto.proto_card_production_res.result.result), Popup.ButtonKind.eOne_Button, null);
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// 메세지(수신)
    /// </summary>
    /// <param name="serverIndex"></param>
    /// <param name="msg"></param>
    private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        // Unwraps the packet header and hands the protobuf header to on_protobuf_message.
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }
    #endregion network

    #region button
    // 뒤로
    bool OnButtonBack()
    {
        // Closes this screen first and then the parent card-making screen; returning true is what
        // the back-action stack receives.
        DeActivation();    // 본인 닫고
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.Activation(false);   // 상위 닫고
        return true;
    }

    // 유닛 터치 처리
    private void OnTouchUnit()
    {
        if (unitObject != null && unitAnimationComponent != null)
        {
            // isPlay prevents a second touch from starting an overlapping coroutine until the
            // previous one calls back.
            if (!isPlay)
            {
                string touch_ani = ExEnum.GetStringValue(eUnitAnimation.Victory);

                isPlay = true;

                StartCoroutine(NextAnimation(touch_ani, () => { isPlay = false; }));

                // The sound is keyed by the cardIndex stored in Activation.
                SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound(cardIndex, SoundManager.UnitSoundType.eSummon);
            }
        }
    }

    // 애니메이션 재생 후 대기 애니메이션으로 복귀
    private IEnumerator NextAnimation(string aniName, System.Action animationComplete = null)
    {
        // Waits out the clip minus the 0.3 s fade and then fades back, e.g. a 2.0 s clip waits 1.7
        // s, then another 0.3 s before the callback.
        unitAnimationComponent.CrossFade(aniName, 0.3f);
        yield return new WaitForSeconds(unitAnimationComponent[aniName].length - 0.3f);

        unitAnimationComponent.CrossFade(ExEnum.GetStringValue(eUnitAnimation.Idle), 0.3f);
        yield return new WaitForSeconds(0.3f);

        // The callback runs only after idle has faded in, which is when OnTouchUnit's flag is
        // cleared.
        if (animationComplete != null)
            animationComplete();
    }

    // 제작/분해 확인 팝업
    void OnButtonProcess(ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType type)
    {
        // The pressed button is disabled while the confirm popup is open, so it cannot send twice;
        // cancelling re-enables it, and confirming leaves it off until the next Activation.
        if (type == ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType.eCard_Make)
        {
            buttonMake.interactable = false;

            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_decompose_9"),
                Popup.ButtonKind.eTwo_Button, (popup, b) =>
                {
                    // b is true for the confirm choice of the two-button popup.
                    if (b)
                    {
                        CardProduct(type);
                    }
                    else
                    {
                        buttonMake.interactable = true;
                    }
                });
        }
        else
        {
            buttonDecompose.interactable = false;

            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_decompose_10"),
                Popup.ButtonKind.eTwo_Button, (popup, b) =>
                {
                    if (b)
                    {
                        CardProduct(type);
                    }
                    else
                    {
                        buttonDecompose.interactable = true;
                    }
                });
        }
    }
    #endregion button

    #region function
    /// <summary>
    /// 제작/분해
    /// </summary>
    /// <param name="type"></param>
    void CardProduct(ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType type)
    {
        // Builds a production request for the card shown, carrying its index and the make or
        // decompose type.
        ProtoBufLobby_CardMaking.ProtoLobby_CardMaking protomsg = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking();
        protomsg.packet_index = (int)ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eCard_Production;
        protomsg.proto_card_production_req = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req();
        protomsg.proto_card_production_req.card_index = cardIndex;
        protomsg.proto_card_production_req.type = type;

        // The analytics event is logged only when the card is in the table, with its grade as the
        // value.
        if (Singleton<TableManager>.Instance.cardTable.ContainsKey(cardIndex))
            GoogleAnalyticsHelper.LogEvent("PlayEvent", "MakeCard", "CardLevel", Singleton<TableManager>.Instance.cardTable[cardIndex].grade);

        CPacket sendMessage = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, protomsg);
        // No local state changes here; powder and card counts update only when on_protobuf_message
        // receives the reply.
        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, sendMessage);

    }

    /// <summary>
    /// 파우더 셋팅
    /// </summary>
    /// <param name="powder"></param>
    void SetPowder(int powder)
    {
        // Reached through delegateSetPowder, which Initialize subscribed to.
        Powder = powder;
    }
    #endregion function

    // 툴팁
    #region tooltip
    // 공격 범위 표시
    public void ShowAttackType(Transform parent, Vector3 offset, float scale, string identity)
    {
        GameObject tooltipObject = Instantiate(cardAttackTypeObject);

        TextBinder text = TextBinder.FindObjectByName(tooltipObject, "Text_Attack_Type");
        Image attackTypeImage = ExObject.GetComponentInChild<Image>(tooltipObject, "Image_Attack_Type");

        // Only the short and long attack types set the text and sprite; any other value leaves the
        // prefab's defaults.
        if (Singleton<TableManager>.Instance.cardTable[identity].attackType == (int)eAttackType.ShortDistance)
        {
            text.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_0");
            attackTypeImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1001.png");
        }
        else if (Singleton<TableManager>.Instance.cardTable[identity].attackType == (int)eAttackType.LongDistance)
        {
            text.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_1");
            attackTypeImage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1002.png");
        }

        tooltipObject.transform.SetParent(parent, false);
        tooltipObject.transform.localPosition = offset;
        tooltipObject.transform.localScale = new Vector3(scale, scale, scale);

        // Added to the shared tooltip list, so it counts toward AddToolTip's vertical stacking and
        // is destroyed by ClearToolTip.
        tooltipObjects.Add(tooltipObject);
    }

    // 툴팁 붙이기
    public void AddToolTip(Transform parent, Vector3 offset, float scale, string msg)
    {
        GameObject objectTooltip = Instantiate(tooltipLoadedObject);
        // The tooltip behaviour is added at runtime and must be initialised before its text is
        // set.
        SpellCommandToolTip cardToolTip = objectTooltip.AddComponent<SpellCommandToolTip>();
        cardToolTip.Init();
        cardToolTip.SetText(msg);
        objectTooltip.transform.SetParent(parent, false);

        // The prefab's own local position is kept and shifted down 110/scale per tooltip already
        // listed, e.g. a unit card with the attack-type entry listed puts the first text tooltip
        // at 230-110 = 120 above the prefab's y.
        objectTooltip.transform.localPosition = offset
            + new Vector3(objectTooltip.transform.localPosition.x,
                objectTooltip.transform.localPosition.y - (tooltipObjects.Count) * (110 / scale),
                objectTooltip.transform.localPosition.z);

        objectTooltip.transform.localScale = new Vector3(scale, scale, scale);

        tooltipObjects.Add(objectTooltip);
    }

    // 툴팁 클리어
    public void ClearToolTip()
    {
        // Destroys every listed object and then empties the list, so the stacking count restarts
        // from zero.
        for (int i = 0; i < tooltipObjects.Count; ++i)
            Destroy(tooltipObjects[i]);
        tooltipObjects.Clear();
    }

    // 카드 툴팁 설정
    public void SetTooltip(string cardIndex, GameObject parent)
    {
        // Spells can repeat a command, trigger or condition, so each list keeps only the first
        // occurrence and a tooltip appears once.
        List<eSpellCommand> commands = new List<eSpellCommand>();
        List<eSpellTrigger> triggers = new List<eSpellTrigger>();
        List<eSpellCondition> conditions = new List<eSpellCondition>();

        List<SpellTable.SpellTuple> cardSpell = Singleton<SpellManager>.Instance.GetCardSpell(cardIndex);

        // A null spell list skips collection, which leaves only the attack-type entry for unit
        // cards.
        if (cardSpell != null)
            for (int i = 0; i < cardSpell.Count; ++i)
            {
                if (!commands.Contains(cardSpell[i].command))
                    commands.Add(cardSpell[i].command);

                if (!triggers.Contains(cardSpell[i].trigger))
                    triggers.Add(cardSpell[i].trigger);

                if (!conditions.Contains(cardSpell[i].condition))
                    conditions.Add(cardSpell[i].condition);
            }

        // Earlier tooltips are cleared before rebuilding, so calling this twice does not stack two
        // sets.
        ClearToolTip();

        float x = -300f;
        float y = 190f;

        // Unit cards get the attack-type badge at y 210, and their text tooltips start higher, at
        // 230, with the badge already counting as one stacked entry.
        if (Singleton<TableManager>.Instance.cardTable[cardIndex].type == (int)eCardType.UnitCard)
        {
            ShowAttackType(parent.transform, new Vector3(x, 210f, 0f), 1f, cardIndex);
            y = 230f;
        }

        // Triggers, then conditions, then commands all share the same base offset; only the list
        // count in AddToolTip separates them vertically.
        for (int i = 0; i < triggers.Count; ++i)
        {
            string msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", triggers[i].ToString()));

            // A key with no text is skipped without adding an object, so it leaves no gap in the
            // stack.
            if (!string.IsNullOrEmpty(msg))
                AddToolTip(parent.transform, new Vector3(x, y, 0), 1f, msg);
        }

        for (int i = 0; i < conditions.Count; ++i)
        {
            string msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", conditions[i].ToString()));

            if (!string.IsNullOrEmpty(msg))
                AddToolTip(parent.transform, new Vector3(x, y, 0), 1f, msg);
        }

        for (int i = 0; i < commands.Count; ++i)
        {
            string msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", commands[i].ToString()));

            if (!string.IsNullOrEmpty(msg))
                AddToolTip(parent.transform, new Vector3(x, y, 0), 1f, msg);
        }
    }

    #endregion tooltip
}

/// <summary>
/// Popup that decomposes all surplus copies at once, with per-grade counts and powder shown before
/// confirming.
/// </summary>
public class LobbyCardDecomposeAllPopup : Popup
{
    /// <summary>
    /// Static cache, so the prefab is loaded only for the first popup and reused afterwards.
    /// </summary>
    private static GameObject loadedObject;

    // 파우더 합계
    private int totalPowder;

    /// <summary>
    /// Instantiates the prefab under the lobby canvas, attaches this script, fills it from cardList
    /// and returns it.
    /// </summary>
    public static LobbyCardDecomposeAllPopup Popup(Dictionary<string, LobbyCardMaking.InnerCardInfo> cardList)
    {
        if (loadedObject == null)
            loadedObject = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "UI_Card_Decompose_All_Popup.prefab");

        GameObject objectInstance = Instantiate(loadedObject, SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCanvas.transform, false);
        LobbyCardDecomposeAllPopup script = objectInstance.AddComponent<LobbyCardDecomposeAllPopup>();
        script.Init(cardList);

        return script;
    }

    /// <summary>
    /// 초기화
    /// </summary>
    void Init(Dictionary<string, LobbyCardMaking.InnerCardInfo> cardList)
    {
        // 전설 등급 카드는 2장, 그 외 카드는 3장만 남기고 분해
        int maxCount = 0;
        // Sets up the base popup as two buttons with OnButton as the result handler.
        Init(ButtonKind.eTwo_Button, OnButton);

        Dictionary<eGrade, int> cardCountByGrade = new Dictionary<eGrade, int>();
        Dictionary<eGrade, int> cardPowderByGrade = new Dictionary<eGrade, int>();

        totalPowder = 0;

        // Each shown grade is seeded with zero so the label lookups below never miss a key, even
        // when nothing of that grade is surplus.
        cardCountByGrade.Add(eGrade.Normal, 0);
        cardCountByGrade.Add(eGrade.Rare, 0);
        cardCountByGrade.Add(eGrade.Epic, 0);
        cardCountByGrade.Add(eGrade.Legend_1, 0);
        
        cardPowderByGrade.Add(eGrade.Normal, 0);
        cardPowderByGrade.Add(eGrade.Rare, 0);
        cardPowderByGrade.Add(eGrade.Epic, 0);
        cardPowderByGrade.Add(eGrade.Legend_1, 0);

        foreach (KeyValuePair<string, LobbyCardMaking.InnerCardInfo> pair in cardList)
        {
            if (Singleton<TableManager>.Instance.cardTable.ContainsKey(pair.Key))
            {
                CardTable.CardTuple cardTuple = Singleton<TableManager>.Instance.cardTable[pair.Key];

                // Legend_1 cards keep 2 copies and every other grade keeps 3.
                if (cardTuple.grade == (int)eGrade.Legend_1)
                    maxCount = 2;
                else
                    maxCount = 3;

                if (pair.Value.cardCount > maxCount)
                {
                    // Only the excess is decomposed, e.g. 5 Epic copies against a limit of 3 gives
                    // 2.
                    int decomposeCardCount = pair.Value.cardCount - maxCount;

                    eGrade grade = (eGrade)cardTuple.grade;

                    // A grade outside the four seeded ones is left out of the per-grade rows but
                    // still adds to totalPowder below.
                    if (cardCountByGrade.ContainsKey(grade))
                        cardCountByGrade[grade] += decomposeCardCount;

                    string decomposeCardID;

                    // Same key choice as the single-card screen: the card's own cost entry if
                    // present, otherwise its grade as text.
                    if (Singleton<TableManager>.Instance.cardMakingCost.ContainsKey(pair.Key))
                        decomposeCardID = pair.Key;
                    else
                        decomposeCardID = cardTuple.grade.ToString();
                    // 분해 카드는 개별아이디를 쓰지만 다른 카드는 등급별 아이디로 되어잇음.(하위호환을위해서).
                    
                    int decomposePowder = Singleton<TableManager>.Instance.cardMakingCost[decomposeCardID].decomposeCost * decomposeCardCount;

                    if (cardPowderByGrade.ContainsKey(grade))
                        cardPowderByGrade[grade] += decomposePowder;

                    totalPowder += decomposePowder;
                }
            }
        }

        GameObject insideBox = ExObject.FindChild(gameObject, "Image_Inside_Box");
        GameObject gradeBox = ExObject.FindChild(insideBox, "Image_Grade");

        TextBinder textTotalPowder = TextBinder.FindObjectByName(insideBox, "Text_Total_Powder");

        TextBinder gradeTextLegend = TextBinder.FindObjectByName(gradeBox, "Text_Legend");
        TextBinder gradeTextEpic = TextBinder.FindObjectByName(gradeBox, "Text_Epic");
        TextBinder gradeTextRare = TextBinder.FindObjectByName(gradeBox, "Text_Rare");
        TextBinder gradeTextNormal = TextBinder.FindObjectByName(gradeBox, "Text_Normal");
        
        TextBinder gradeTextLegendPowder = TextBinder.FindObjectByName(gradeBox, "Text_Legend_Powder");
        TextBinder gradeTextEpicPowder = TextBinder.FindObjectByName(gradeBox, "Text_Epic_Powder");
        TextBinder gradeTextRarePowder = TextBinder.FindObjectByName(gradeBox, "Text_Rare_Powder");
        TextBinder gradeTextNormalPowder = TextBinder.FindObjectByName(gradeBox, "Text_Normal_Powder");

        textTotalPowder.text = totalPowder.ToString();

        gradeTextNormal.text = string.Format("{0}  ( X  {1} )", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_grade_02"), cardCountByGrade[eGrade.Normal]);
        gradeTextNormalPowder.text = cardPowderByGrade[eGrade.Normal].ToString();

        gradeTextRare.text = string.Format("{0}  ( X  {1} )", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_grade_03"),  cardCountByGrade[eGrade.Rare]);
        gradeTextRarePowder.text = cardPowderByGrade[eGrade.Rare].ToString();

        gradeTextEpic.text = string.Format("{0}  ( X  {1} )", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_grade_04"), cardCountByGrade[eGrade.Epic]);
        gradeTextEpicPowder.text = cardPowderByGrade[eGrade.Epic].ToString();

        gradeTextLegend.text = string.Format("{0}  ( X  {1} )", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "card_grade_05"), cardCountByGrade[eGrade.Legend_1]);
        gradeTextLegendPowder.text = cardPowderByGrade[eGrade.Legend_1].ToString();

        // With nothing to decompose, the confirm button is disabled.
        if (totalPowder == 0)
            buttons[ButtonType.eOk].button.interactable = false;

        // ClosePopup removes this handler, so replies reach the popup only while it exists.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;

        // ClosePopup is registered as the back action; it unsubscribes and destroys the popup.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(ClosePopup);
    }

    /// <summary>
    /// 팝업 결과 처리
    /// </summary>
    /// <param name="popup"></param>
    /// <param name="b"></param>
    void OnButton(Popup popup, bool b)
    {
        if (b)  // 예
        {
            // Nothing is sent when the total is zero.
            if (totalPowder > 0)
            {
                // 전체 분해
                ProtoBufLobby_CardMaking.ProtoLobby_CardMaking protomsg = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking();
                protomsg.packet_index = (int)ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eCard_Decompose_All;
                protomsg.proto_card_decompose_all_req = new ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardDecomposeAll_Req();
                // The request carries only the computed powder total and no card list.
                protomsg.proto_card_decompose_all_req.powder = totalPowder;

                CPacket sendMessage = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, protomsg);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, sendMessage);
            }
        }
        else    // 아니오
        {
            // Cancelling goes through the scene back handler, where ClosePopup was registered in
            // Init.
            SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
        }
    }

    /// <summary>
    /// 팝업 닫을때
    /// </summary>
    bool ClosePopup()
    {
        // Unsubscribes before destroying so the network callback does not hold a destroyed popup.
        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        Destroy(gameObject);
        return true;
    }

    /// <summary>
    /// 서버 응답처리
    /// </summary>
    /// <param name="protoHeader"></param>
    private void on_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        var receiveProto = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(protoHeader, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Making, out success);

        if (success)
        {
            switch ((ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex)receiveProto.packet_index)
            {
                case ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.EnumPacketIndex.eCard_Decompose_All:
                    switch (receiveProto.proto_card_decompose_all_res.result.result)
                    {
                        case (int)ProtoResult.EnumResult.eSuccess:
                            // Success closes the popup through the back handler and then reloads
                            // the card list with true.
                            SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
                            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardMaking.RequestCardList(true);
                            break;
                        default:
                            // On failure the popup closes first, and then a generic error shows
                            // the raw result code.
                            SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
                            // Written as global::Popup because inside this class the name Popup
                            // also refers to its static Popup method.
                            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"),
                                string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), receiveProto.proto_card_decompose_all_res.result.result),
                                global::Popup.ButtonKind.eOne_Button, null);
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// 메세지(수신)
    /// </summary>
    /// <param name="serverIndex"></param>
    /// <param name="msg"></param>
    private void on_message(CNetworkManager.eServer serverIndex, CPacket msg)
    {
        // Unwraps the packet header and hands the protobuf header to on_protobuf_message.
        ProtocolUtility.HeaderProcess(msg, on_protobuf_message);
    }
}
