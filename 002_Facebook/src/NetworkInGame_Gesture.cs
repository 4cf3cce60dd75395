/*
 * Mirrors the other side's in-game gestures and the AI's play, as sent by the server. Picked cards
 * are enlarged and marked with one shared effect object, picked units get their gesture flag set,
 * touches draw an arrow, and a cancel clears all of these. MessageProcess validates the packet
 * group and handles pick, touch and cancel notices at once, but it queues the three AI notices in
 * SequenceManager. Each queued AI entry starts a coroutine that locks the queue while it animates
 * and unlocks it afterward, so later sequences wait. Initialize must run before any message,
 * because every card highlight moves and toggles pickCardEffectObject.
 */
using ProtoBufInGame_Gesture;
using System.Collections;
using UnityEngine;
using ProtoCommon;



//=======================================================================================================
// 설명 : 인게임 제스처에 대한 Network
//------------------------------------------------------------------------------------------------------- 
public class NetworkInGame_Gesture : Singleton<NetworkInGame_Gesture>
{
    /// <summary>
    /// One UI effect is reused for every card highlight. It is created once in Initialize, moved
    /// onto whichever card was picked, and hidden by AllCancel or at the end of an AI coroutine, so
    /// only one card can carry it at a time.
    /// </summary>
    GameObject pickCardEffectObject;

    //-------------------------------------------------------------------------------------------------------
    public void Initialize()
    {
        pickCardEffectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.UI, "eff_05_0042");
        // Passing false to SetParent keeps the effect's local transform under the arena UI canvas
        // instead of preserving its world position.
        pickCardEffectObject.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.transform, false);
        // The effect starts hidden and is only shown when a pick or AI card notice finds its card.
        ExObject.SetActive(pickCardEffectObject, false);
    }

    //-------------------------------------------------------------------------------------------------------
    public void DeInitialize()
    {

    }
    
    //-------------------------------------------------------------------------------------------------------
    // 설명 : 서버로부터 수신한 메시지 처리
    //-------------------------------------------------------------------------------------------------------
    public void MessageProcess(ProtoHeaderPackage.ProtoHeader proto)
    {
        bool bIsCorrectPacket;
        // ProtoBufHeaderProcess decodes the header as a gesture packet and reports through
        // bIsCorrectPacket whether it belongs to the gesture group. Any other packet is dropped
        // before the switch.
        ProtoBufInGame_Gesture.ProtoInGame_Gesture protoPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Gesture.ProtoInGame_Gesture>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, out bIsCorrectPacket);
        if (bIsCorrectPacket == false)
            return;

        switch (protoPacket.packet_index)
        {
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.ePick_Something:
                // In this document, a uuid that CheckUUID accepts is treated as Camp1 and one it
                // rejects as Camp2. So pick notices for the local user are ignored, and only the
                // other side's picks are shown.
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoPacket.proto_pick_something_noti.user_game_uuid) == false)
                {
                    switch (protoPacket.proto_pick_something_noti.something_type)
                    {
                        case ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumSomethingType.eCard:
                            // The uuid is trimmed before lookup so that surrounding whitespace
                            // does not stop a match. When no card matches, nothing is highlighted.
                            CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(protoPacket.proto_pick_something_noti.something_uuid.Trim());
                            if (cardObject != null)
                            {
                                // A 1.2 scale marks the picked card. It stays enlarged until
                                // AllCancel resets every active Camp2 card to Vector3.one.
                                cardObject.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                                ExObject.SetActive(pickCardEffectObject, true);
                                pickCardEffectObject.transform.position = cardObject.transform.position;
                            }
                            break;
                        case ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumSomethingType.eUnit:
                            CharacterObject characterObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoPacket.proto_pick_something_noti.something_uuid.Trim());
                            if (characterObject != null)
                            {
                                // Units are not scaled. Their gesture flag is set instead, and
                                // AllCancel clears it.
                                characterObject.gesture = true;
                            }
                            break;
                    }
                }
                break;
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eTouch_Start:
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoPacket.proto_touch_start_noti.user_game_uuid) == false)
                {
                    CharacterObject startObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoPacket.proto_touch_start_noti.start_uuid);
                    CharacterObject endObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoPacket.proto_touch_start_noti.end_uuid);
                    // The arrow is drawn only when both uuids resolve to characters. An unknown
                    // uuid on either end skips it silently.
                    if (startObject != null && endObject != null)
                    {
                        SingletonMonoBehaviour<InputManager>.Instance.ShowArrowIndicate(startObject, endObject);
                    }
                }
                break;
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAll_Cancel:
                if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoPacket.proto_all_cancel_noti.user_game_uuid) == false)
                {
                    AllCancel();
                }
                break;
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAI_Card_Select:
                // AI notices are not played at once. The payload is wrapped in a sequence, and its
                // coroutine only starts when SequenceManager reaches it, so the AI gesture plays
                // in order with the other queued events.
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlCardSelect_Noti>(
                    (gesture) =>
                {
                    ExCoroutine.Instance.StartCoroutine(AICardSelect(gesture));
                }, protoPacket.proto_ai_card_select));
                break;
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAI_Unit_Attack:
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlUnitAttack_Noti>(
                        (gesture) => {
                            ExCoroutine.Instance.StartCoroutine(AIUnitAttack(gesture));
                        }, protoPacket.proto_ai_unit_attack));
                break;
            case (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAI_Use_Select_Type_Spell:
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlUseSelectTypeSpell_Noti>(
                        (gesture) => {
                            ExCoroutine.Instance.StartCoroutine(AIUseSelectTypeSpell(gesture));
                        }, protoPacket.proto_ai_use_select_type_spell));
                break;
        }
    }
    //-----------------------------------------------------------------------------------------------------------
    //	친구 제스쳐 이펙트 모두 캔슬
    //-----------------------------------------------------------------------------------------------------------
    public void AllCancel()
    {
        // Undoes every gesture highlight on the Camp2 side. It restores scale 1 on each active
        // Camp2 card, clears the gesture flag on each Camp2 unit and on the Camp2 hero, hides the
        // shared effect and the arrow, and resets ErrorController. Camp1 cards and units are left
        // as they are.
        for (int j = 0; j < SingletonMonoBehaviour<CardManager>.Instance.activeCard[ExtensionCamp.Code(eCamp.Camp2)].Count; j++)
        {
            SingletonMonoBehaviour<CardManager>.Instance.activeCard[ExtensionCamp.Code(eCamp.Camp2)][j].transform.localScale = Vector3.one;
        }

        // 캐릭터선택 제스처 취소
        for (int j = 0; j < SingletonMonoBehaviour<UnitManager>.Instance.unitList[ExtensionCamp.Code(eCamp.Camp2)].Count; j++)
        {
            SingletonMonoBehaviour<UnitManager>.Instance.unitList[ExtensionCamp.Code(eCamp.Camp2)][j].gesture = false;
        }
        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).gesture = false;

        ExObject.SetActive(pickCardEffectObject, false);
        SingletonMonoBehaviour<InputManager>.Instance.HideArrowIndicate();
        SingletonMonoBehaviour<ErrorController>.Instance.Reset();
    }

    //--------------------------------------------------------------------------------------------------
    //	인게임 상태고 제스처 카드선택
    //--------------------------------------------------------------------------------------------------
    IEnumerator AICardSelect(ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlCardSelect_Noti protoNoti)
    {
        // Only notices whose uuid CheckUUID rejects are animated; for the local uuid the coroutine
        // ends without locking the queue. Once the queue is locked, it is unlocked even when the
        // card is not found, so a missing card cannot leave the queue locked.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.user_game_uuid) == false)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

            CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(protoNoti.card_uuid.Trim());
            if (cardObject != null)
            {
                cardObject.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                ExObject.SetActive(pickCardEffectObject, true);
                pickCardEffectObject.transform.position = cardObject.transform.position;

                // Tutorial mode shortens the display: the card stays highlighted for 0.5 seconds
                // instead of 1.0.
                if (StaticVariable.playMode == EnumBattleType.eTutorial)
                    yield return new WaitForSeconds((0.5f));
                else
                    yield return new WaitForSeconds((1.0f));
                // After the wait the card and effect are restored here. Unlike a live pick, the AI
                // highlight clears itself without needing AllCancel.
                cardObject.transform.localScale = Vector3.one;
                ExObject.SetActive(pickCardEffectObject, false);
            }

            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        }
    }

    //--------------------------------------------------------------------------------------------------
    //	인게임 상태고 제스처 유닛 공격
    //--------------------------------------------------------------------------------------------------
    IEnumerator AIUnitAttack(ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlUnitAttack_Noti protoNoti)
    {
        // Follows the same lock, wait, unlock pattern for an attack. The attacker's gesture flag
        // and an arrow from attacker to target are shown for 0.5 seconds in tutorial mode or 1.0
        // otherwise, then both are cleared. If either uuid is unknown, nothing is shown, but the
        // queue is still unlocked.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.user_game_uuid) == false)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

            CharacterObject attackerObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoNoti.attack_unit_uuid);
            CharacterObject targetObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoNoti.target_unit_uuid);
            if (attackerObject != null && targetObject != null)
            {
                attackerObject.gesture = true;
                SingletonMonoBehaviour<InputManager>.Instance.ShowArrowIndicate(attackerObject, targetObject);

                if (StaticVariable.playMode == EnumBattleType.eTutorial)
                    yield return new WaitForSeconds((0.5f));
                else
                    yield return new WaitForSeconds((1.0f));

                attackerObject.gesture = false;
                SingletonMonoBehaviour<InputManager>.Instance.HideArrowIndicate();
            }

            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        }
    }

    //--------------------------------------------------------------------------------------------------
    //	인게임 상태고 제스처 셀렉션 주문 사용
    //--------------------------------------------------------------------------------------------------
    IEnumerator AIUseSelectTypeSpell(ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAlUseSelectTypeSpell_Noti protoNoti)
    {
        // Plays an AI targeted spell in two stages. First the card is highlighted; after a pause,
        // an arrow is drawn to the target while the highlight stays. Both waits are shorter in
        // tutorial mode: 0.4 + 0.3 = 0.7 seconds in total, against 0.8 + 0.7 = 1.5 otherwise.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.user_game_uuid) == false)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

            CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(protoNoti.card_uuid.Trim());
            CharacterObject targetObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoNoti.target_unit_uuid);
            if (cardObject != null && targetObject != null)
            {
                cardObject.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                ExObject.SetActive(pickCardEffectObject, true);
                pickCardEffectObject.transform.position = cardObject.transform.position;

                if (StaticVariable.playMode == EnumBattleType.eTutorial)
                    yield return new WaitForSeconds((0.4f));
                else
                    yield return new WaitForSeconds((0.8f));

                HeroObject hero = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2);
                // The arrow starts at the Camp2 hero, not at the card.
                SingletonMonoBehaviour<InputManager>.Instance.ShowArrowIndicate(hero, targetObject);

                if (StaticVariable.playMode == EnumBattleType.eTutorial)
                    yield return new WaitForSeconds((0.3f));
                else
                    yield return new WaitForSeconds((0.7f));

                cardObject.transform.localScale = Vector3.one;
                ExObject.SetActive(pickCardEffectObject, false);
                SingletonMonoBehaviour<InputManager>.Instance.HideArrowIndicate();
            }

            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        }
    }
}
