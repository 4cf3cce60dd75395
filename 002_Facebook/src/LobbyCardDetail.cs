/*
 * Shows a single card from the lobby card book in a detail panel and lets the player move it
 * between inventory and deck. Initialize caches the child objects and the two tooltip prefabs
 * once. Activation then builds the card view, a looping unit model for unit cards and the spell
 * tooltips, and registers OnButtonBack as the scene's back action. The back, Yes and No buttons
 * all go through Scenes.OnBackButton, and OnButtonBack tears the view down with DeActivation and
 * reopens the card book. The card, unit, animation and tooltip fields hold what Activation created
 * so that DeActivation can destroy it.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 로비 카드 상세보기 컨트롤
/// </summary>
public class LobbyCardDetail : MonoBehaviour
{
    /// <summary>
    /// 스펠 카드 표시 루트
    /// </summary>
    GameObject rootSpellCard;
    /// <summary>
    /// 유닛 카드 표시 루트
    /// </summary>
    GameObject rootUnitCard;
    /// <summary>
    /// 스펠 카드 정보 표시할 피벗
    /// </summary>
    GameObject pivotSpellCard;
    /// <summary>
    /// 유닛 카드 정보 표시할 피벗
    /// </summary>
    GameObject pivotUnitCard;
    /// <summary>
    /// 카드 표시할 피벗
    /// </summary>
    GameObject pivotCard;
    /// <summary>
    /// 카드 피벗 오브젝트
    /// </summary>
    GameObject cardInfoObject;
    /// <summary>
    /// 유닛 표시할 피벗
    /// </summary>
    GameObject pivotUnit;
    /// <summary>
    /// 넣기 문구
    /// </summary>
    TextBinder textYes;
    /// <summary>
    /// 빼기 문구
    /// </summary>
    TextBinder textNo;
    /// <summary>
    /// 카드 갯수
    /// </summary>
    TextBinder textCount;
    /// <summary>
    /// 카드 등급
    /// </summary>
    TextBinder textGrade;

    /// <summary>
    /// 표시된 카드 오브젝트
    /// </summary>
    CardObject cardObject;
    /// <summary>
    /// 표시된 유닛 오브젝트
    /// </summary>
    GameObject unitObject;
    /// <summary>
    /// 유닛 애니메이션 컴포넌트
    /// </summary>
    Animation unitAnimationComponent;
    /// <summary>
    ///  로딩된 툴팁 오브젝트
    /// </summary>
    GameObject tooltipLoadedObject;
    /// <summary>
    /// 생성된 툴팁 오브젝트들
    /// </summary>
    List<GameObject> tooltipObjects = new List<GameObject>();
    /// <summary>
    /// 공격 타입 오브젝트
    /// </summary>
    GameObject cardAttackTypeObject;

    /// <summary>
    /// 표시하는 카드
    /// </summary>
    CardDraggable card;
    /// <summary>
    /// 새로받은 카드 인가
    /// </summary>
    bool isNew;

    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public void Initialize()
    {
        // The panel is switched on while its children are looked up and switched off again at the
        // end, so it stays hidden until Activation.
        ExObject.SetActive(gameObject, true);
        rootSpellCard = ExObject.FindChild(gameObject, "Object_Spell", false);
        rootUnitCard = ExObject.FindChild(gameObject, "Object_Unit", false);
        cardInfoObject = ExObject.FindChild(gameObject, "Object_Card", false);
        pivotCard = ExObject.FindChild(cardInfoObject, "Pivot_Card", false);
        pivotSpellCard = ExObject.FindChild(rootSpellCard, "Pivot_Info", false);
        pivotUnitCard = ExObject.FindChild(rootUnitCard, "Pivot_Info", false);
        pivotUnit = ExObject.FindChild(rootUnitCard, "Pivot_Unit", false);

        // Back forwards to the scene's back handling instead of closing the panel itself;
        // Activation pushes OnButtonBack there, and that handler does the teardown.
        Button button = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back", false);
        button.onClick.AddListener(() => SingletonMonoBehaviour<Scenes>.Instance.OnBackButton());

        // The touch panel under the unit root replays the unit's victory animation through
        // OnTouchUnit.
        button = ExObject.GetComponentInChild<Button>(rootUnitCard, "Panel_Unit_Touch", false);
        button.onClick.AddListener(() => OnTouchUnit());

        // The Yes and No labels are cached here because Activation rewrites them for each card,
        // and the Yes wording depends on where the card currently is.
        button = ExObject.GetComponentInChild<Button>(cardInfoObject, "Button_Yes", false);
        button.onClick.AddListener(() => OnButtonYes());
        textYes = TextBinder.FindObjectByName(button.gameObject, "Text_Yes", false);

        button = ExObject.GetComponentInChild<Button>(cardInfoObject, "Button_No", false);
        button.onClick.AddListener(() => OnButtonNo());
        textNo = TextBinder.FindObjectByName(button.gameObject, "Text_No", false);

        textCount = TextBinder.FindObjectByName(cardInfoObject, "Text_Count", false);
        textGrade = TextBinder.FindObjectByName(cardInfoObject, "Text_Grade", false);

        // Both prefabs are loaded once and kept as templates; SetTooltip clones them for each card
        // through ShowAttackType and AddToolTip.
        tooltipLoadedObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_ToolTip.prefab", ResourceLoader.eResourceLocation.External);
        cardAttackTypeObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Attack_Type.prefab", ResourceLoader.eResourceLocation.External);

        ExObject.SetActive(gameObject, false);
    }

    public void DeInitialize()
    {
    }

    /// <summary>
    /// 카드 상세보기 활성화
    /// </summary>
    /// <param name="card"></param>
    public void Activation(CardDraggable card)
    {
        GoogleAnalyticsHelper.LogScreen("CardDetail");

        // The card is kept for the button handlers and OnTouchUnit, which act on whichever card
        // was last activated.
        this.card = card;
        ExObject.SetActive(gameObject, true);

        isNew = false;
        // A state of 1 marks a newly received card. Viewing it sends a change-state request to the
        // lobby server and clears the local state to 0, so a second visit does not resend. It also
        // sets isNew so OnButtonBack refreshes the card book page.
        if (card.cardInfo.state == 1)
        {
            // 새로운 카드 상태 변경 요청
            ProtoBufLobby_CardBook.ProtoLobby_CardBook packet = new ProtoBufLobby_CardBook.ProtoLobby_CardBook();
            packet.packet_index = (int)ProtoBufLobby_CardBook.ProtoLobby_CardBook.EnumPacketIndex.eChange_Card_State;
            packet.proto_change_card_state_req = new ProtoBufLobby_CardBook.ProtoLobby_CardBook.ProtoChangeCardState_Req();
            packet.proto_change_card_state_req.card_index = card.cardInfo.cardIndex;
            FreeNet.CPacket req_packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_Lobby_Card_Book, packet);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, req_packet);

            card.cardInfo.state = 0;

            isNew = true;
        }

        // Spell and unit cards use different layouts. The shared card info block is reparented
        // under the matching Pivot_Info and keeps its local transform because SetParent is passed
        // false.
        if (card.cardEntity.type == (int)eCardType.SpellCard)
        {
            ExObject.SetActive(rootSpellCard, true);
            ExObject.SetActive(rootUnitCard, false);
            // Cleared so that DeActivation and OnTouchUnit treat a spell card as having no model.
            unitObject = null;

            cardInfoObject.transform.SetParent(pivotSpellCard.transform, false);
        }
        else if (card.cardEntity.type == (int)eCardType.UnitCard)
        {
            ExObject.SetActive(rootSpellCard, false);
            ExObject.SetActive(rootUnitCard, true);

            cardInfoObject.transform.SetParent(pivotUnitCard.transform, false);

            // The model comes from the unit table entry keyed by the card index and is placed
            // under Pivot_Unit.
            unitObject = ModelHelper.CreateModel(ModelHelper.eAniType.Ani_Unit, Singleton<TableManager>.Instance.unitTable[card.cardEntity.cardIndex]);
            unitObject.transform.SetParent(pivotUnit.transform, false);

            unitAnimationComponent = unitObject.GetComponent<Animation>();
            string enterAni = ExEnum.GetStringValue(eUnitAnimation.Idle);
            // The idle clip is set to loop so the model keeps moving while the panel is open;
            // NextAnimation cross-fades back to this same clip after a touch.
            unitAnimationComponent[enterAni].wrapMode = WrapMode.Loop;

            unitAnimationComponent.Play(enterAni);
        }

        // Each Activation clones a new card visual from the card's shape prefab, and DeActivation
        // destroys the one referenced by cardObject.
        GameObject cardShape = StaticVariable.GetCardShape(card.cardEntity);
        GameObject cardObj = Instantiate(cardShape);
        cardObj.transform.SetParent(pivotCard.transform, false);
        cardObject = cardObj.AddComponent<CardObject>();
        // BindComponent runs before DisableBorder and Initialize, and the object is activated
        // before Initialize fills in the table's attack, health and cost.
        cardObject.BindComponent();
        cardObject.DisableBorder();
        ExObject.SetActive(cardObject.gameObject, true);
        cardObject.Initialize(card.cardEntity, card.cardEntity.at, card.cardEntity.hp, card.cardEntity.cost);
        ExObject.SetActive(cardObject.cardBorder2, true);

        // Tooltips are parented to the card visual, so destroying that visual also removes them;
        // DeActivation still clears them explicitly first.
        SetTooltip(card.cardInfo.cardIndex, cardObject.gameObject);

        // card_10007 labels Yes for inventory cards and card_10008 labels it for deck cards,
        // matching the move OnButtonYes performs. Any other owner leaves the text as it was.
        if (card.cardInfo.belongTo == CardInfo.BelongTo.CardInventory)
        {
            textYes.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10007");
        }
        else if (card.cardInfo.belongTo == CardInfo.BelongTo.Deck)
        {
            textYes.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "card_10008");
        }

        textNo.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3");
        // Count reads as a localized label, a colon and the owned count, for example "label : 3".
        textCount.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "deck_10005"), card.cardInfo.count);
        // The grade name is wrapped in a rich-text color tag using the grade's color string. Its
        // key is zero-padded to two digits, so grade 3 looks up card_grade_03.
        textGrade.text = string.Format("<color=#{0}>{1}</color>", StaticVariable.GetCardGradeColorString(card.cardEntity.grade), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, string.Format("card_grade_{0:00}", card.cardEntity.grade)));

        // Resets the touch guard for the newly shown card.
        isPlay = false;
        // Registers OnButtonBack as the back action after the view is built; all three buttons
        // reach it through Scenes.OnBackButton.
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(new Scenes.DelgateBackAction(OnButtonBack));
    }

    /// <summary>
    /// 카드 상세보기 비활성화
    /// </summary>
    public void DeActivation()
    {
        // Tooltips are cleared first, then the unit model and the card clone. The unit reference
        // is not nulled here, but Activation overwrites it with a new model or with null.
        ClearToolTip();

        if (unitObject != null)
        {
            Destroy(unitObject);
        }

        if (cardObject != null)
        {
            Destroy(cardObject.gameObject);
        }

        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// This is the back action registered by Activation. It closes the detail and reopens the card
    /// book. For a card that was new when opened, it also passes -1 to the card book's SetPage. It
    /// returns true to Scenes.
    /// </summary>
    bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.Activation();

        if (isNew)
        {
            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.SetPage(-1);
        }

        return true;
    }

    /// <summary>
    /// Set while a touch animation is running, so further touches are ignored until NextAnimation
    /// calls back.
    /// </summary>
    bool isPlay;
    void OnTouchUnit()
    {
        // Only unit cards have a model and animation component; spell cards leave unitObject null,
        // so touches on them do nothing.
        if (unitObject != null && unitAnimationComponent != null && isPlay == false)
        {
            string enterAni = ExEnum.GetStringValue(eUnitAnimation.Victory);
            isPlay = true;
            StartCoroutine(NextAnimation(enterAni, () =>
            {
                isPlay = false;
            }));

            // The summon sound for the card's unit plays alongside the victory animation.
            SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound(card.cardEntity.cardIndex, SoundManager.UnitSoundType.eSummon);
        }


    }

    /// <summary>
    /// Cross-fades to the requested clip and waits until 0.3 seconds before it ends. It then
    /// cross-fades back to idle over those 0.3 seconds and calls the callback. For a 2.0-second
    /// clip, idle starts fading in at 1.7 seconds and the callback runs at 2.0 seconds.
    /// </summary>
    IEnumerator NextAnimation(string aniName, System.Action animationComplete = null)
    {
        unitAnimationComponent.CrossFade(aniName, 0.3f);

        yield return new WaitForSeconds(unitAnimationComponent[aniName].length - 0.3f);
        unitAnimationComponent.CrossFade(ExEnum.GetStringValue(eUnitAnimation.Idle), 0.3f);
        yield return new WaitForSeconds(0.3f);

        if(animationComplete != null)
        {
            animationComplete();
        }
    }

    /// <summary>
    /// Inventory cards are dropped into the deck zone and deck cards into the inventory zone
    /// through the card book's DropCard; the panel then closes through the back action.
    /// </summary>
    void OnButtonYes()
    {
        if (card.cardInfo.belongTo == CardInfo.BelongTo.CardInventory)
        {
            //추가
            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.DropCard(DropZone.eDropZone.ZoneDeck, card);
        }
        else if (card.cardInfo.belongTo == CardInfo.BelongTo.Deck)
        {
            // 빼기
            SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.DropCard(DropZone.eDropZone.ZoneCardInventory, card);
        }

        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
    }

    void OnButtonNo()
    {
        SingletonMonoBehaviour<Scenes>.Instance.OnBackButton();
    }

    /// <summary>
    /// 카드 공격 타입 보여주기
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="offset"></param>
    /// <param name="scale"></param>
    /// <param name="identity"></param>
    public void ShowAttackType(Transform parent, Vector3 offset, float scale, string identity)
    {
        // Clones the attack-type template and labels it from the card table's attack type. Short
        // and long distance each get their own localized text and sprite, and any other value
        // keeps the prefab's defaults.
        GameObject attObj = Instantiate(cardAttackTypeObject);
        TextBinder atktxt = TextBinder.FindObjectByName(attObj, "Text_Attack_Type", false);
        Image atkImg = ExObject.GetComponentInChild<Image>(attObj, "Image_Attack_Type", false);

        if (Singleton<TableManager>.Instance.cardTable[identity].attackType == (int)eAttackType.ShortDistance)
        {
            atktxt.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_0");
            atkImg.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1001.png", ResourceLoader.eResourceLocation.External);

        }
        else if (Singleton<TableManager>.Instance.cardTable[identity].attackType == (int)eAttackType.LongDistance)
        {
            atktxt.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_1");
            atkImg.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1002.png", ResourceLoader.eResourceLocation.External);
        }

        attObj.transform.SetParent(parent, false);
        attObj.transform.localPosition = offset;
        attObj.transform.localScale = new Vector3(scale, scale, scale);

        // Added to the tooltip list so ClearToolTip removes it too; it also counts as the first
        // slot when AddToolTip stacks later tooltips.
        tooltipObjects.Add(attObj);
    }

    /// <summary>
    /// 툴팁 추가하기
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="offset"></param>
    /// <param name="scale"></param>
    /// <param name="msg"></param>
    public void AddToolTip(Transform parent, Vector3 offset, float scale, string msg)
    {
        // Each tooltip gets a SpellCommandToolTip component, which is initialized before its text
        // is set.
        GameObject toolTip = Instantiate(tooltipLoadedObject);
        SpellCommandToolTip stt = toolTip.AddComponent<SpellCommandToolTip>();
        stt.Init();
        stt.SetText(msg);
        toolTip.transform.SetParent(parent, false);
        // Tooltips stack downward by 110 units, divided by scale, for each entry already in
        // tooltipObjects, added to the offset and the prefab's own local position. With scale 1
        // and two entries already present, y becomes offset.y plus the prefab y minus 220.
        toolTip.transform.localPosition = offset + new Vector3(toolTip.transform.localPosition.x, toolTip.transform.localPosition.y - tooltipObjects.Count * (110.0f / scale), toolTip.transform.localPosition.z);
        toolTip.transform.localScale = new Vector3(scale, scale, scale);

        tooltipObjects.Add(toolTip);
    }

    /// <summary>
    /// 제시된 툴팁 지우기
    /// </summary>
    public void ClearToolTip()
    {
        // Destroys every clone made by ShowAttackType and AddToolTip and empties the list, so the
        // next AddToolTip starts stacking from slot zero.
        for (int i = 0; i < tooltipObjects.Count; ++i)
        {
            Destroy(tooltipObjects[i]);
        }

        tooltipObjects.Clear();
    }

    /// <summary>
    /// 카드 툴팁 설정
    /// </summary>
    /// <param name="cardIndex">카드 고유값</param>
    /// <param name="parent">툴팁을 표시할 부모 오브젝트</param>
    public void SetTooltip(string cardIndex, GameObject parent)
    {
        // Collects each distinct command, trigger and condition across the card's spells in
        // first-seen order. A card with no spell list gets no spell tooltips.
        List<eSpellCommand> addedTooltip = new List<eSpellCommand>();
        List<eSpellTrigger> addedTriggerTooltip = new List<eSpellTrigger>();
        List<eSpellCondition> addedConditionTooltip = new List<eSpellCondition>();

        List<SpellTable.SpellTuple> cardSpells = Singleton<SpellManager>.Instance.GetCardSpell(cardIndex);
        if (cardSpells != null)
        {
            for (int i = 0; i < cardSpells.Count; ++i)
            {
                if (!addedTooltip.Contains(cardSpells[i].command))
                {
                    addedTooltip.Add(cardSpells[i].command);
                }

                if (!addedTriggerTooltip.Contains(cardSpells[i].trigger))
                {
                    addedTriggerTooltip.Add(cardSpells[i].trigger);
                }

                if (!addedConditionTooltip.Contains(cardSpells[i].condition))
                {
                    addedConditionTooltip.Add(cardSpells[i].condition);
                }
            }
        }

        // Cleared after gathering and before building, so calling this again for another card
        // replaces the tooltips instead of adding to them.
        ClearToolTip();


        // Spell tooltips start at (-300, 190). Unit cards first place the attack type at y 210 and
        // start tooltips at y 230. Because the attack type already fills slot 0 of the list,
        // AddToolTip pushes the first tooltip 110 further down.
        float posX = -300.0f;
        float posY = 190.0f;
        if (Singleton<TableManager>.Instance.cardTable[cardIndex].type == (int)eCardType.UnitCard)
        {
            ShowAttackType(parent.transform, new Vector3(posX, 210, 0), 1.0f, cardIndex);
            posY = 230.0f;
        }

        // Tooltips are laid out triggers first, then conditions, then commands. Each key is
        // tooltip_ followed by the enum value's name, and an empty localized string skips that
        // entry without using a slot.
        for (int i = 0; i < addedTriggerTooltip.Count; ++i)
        {
            string toolTipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", addedTriggerTooltip[i]));
            if (!string.IsNullOrEmpty(toolTipString))
            {
                AddToolTip(parent.transform, new Vector3(posX, posY, 0), 1.0f, toolTipString);
            }
        }

        for (int i = 0; i < addedConditionTooltip.Count; ++i)
        {
            string toolTipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", addedConditionTooltip[i]));
            if (!string.IsNullOrEmpty(toolTipString))
            {
                AddToolTip(parent.transform, new Vector3(posX, posY, 0), 1.0f, toolTipString);
            }
        }

        for (int i = 0; i < addedTooltip.Count; ++i)
        {
            string toolTipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", addedTooltip[i]));
            if (!string.IsNullOrEmpty(toolTipString))
            {
                AddToolTip(parent.transform, new Vector3(posX, posY, 0), 1.0f, toolTipString);
            }
        }
    }
}
