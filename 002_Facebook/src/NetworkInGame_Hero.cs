/*
 * Handles hero notifications from the server: ability use and hero chat messages. An ability
 * notice is queued in SequenceManager. When the queue reaches it, the coroutine locks the queue,
 * counts the use on the hero, records it in the card history, shows the ability as a card for one
 * second when needed, and unlocks. Messages are queued during replays so they keep their place,
 * and are shown at once in live games.
 */
using ProtoBufInGame_Hero;
using System.Collections;
using UnityEngine;


//=======================================================================================================
// 설명 : 인게임 히어로에 대한 Network
//------------------------------------------------------------------------------------------------------- 
public class NetworkInGame_Hero : Singleton<NetworkInGame_Hero>
{
    //-------------------------------------------------------------------------------------------------------
    public void Initialize()
    {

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
        ProtoBufInGame_Hero.ProtoInGame_Hero protoPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_Hero.ProtoInGame_Hero>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Hero, out bIsCorrectPacket);
        if (bIsCorrectPacket == false)
            return;

        switch (protoPacket.packet_index)
        {
            case (int)ProtoBufInGame_Hero.ProtoInGame_Hero.EnumPacketIndex.eHero_Ability: // 히어로 스킬 사용
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Hero.ProtoInGame_Hero.ProtoHeroAbility_Noti>(
                    (protoNoti) =>
                    {
                        ExCoroutine.Instance.StartCoroutine(HeroAbilityCoroutine(protoNoti));
                    }, protoPacket.proto_hero_ability_noti));

                // This runs when the packet arrives, before the queued ability has played.
                Singleton<TurnManager>.Instance.CheckUserLongTime();
                break;
            case (int)ProtoBufInGame_Hero.ProtoInGame_Hero.EnumPacketIndex.eHero_Message:
                // In a replay, the message waits in the sequence queue so it appears at its place
                // among the other replayed events. Live messages bypass the queue.
                if (StaticVariable.isReplay == true)
                {
                    SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Hero.ProtoInGame_Hero.ProtoHeroMessage_Noti>((protoNoti) =>
                    {
                        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.user_game_uuid))
                        {
                            SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).ShowMessage(protoNoti.message_index, 1.0f);
                        }
                        else
                        {
                            SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).ShowMessage(protoNoti.message_index, 1.0f);
                        }
                    }, protoPacket.proto_hero_message_noti));
                }
                else
                {
                    // An accepted uuid shows on the Camp1 hero and any other uuid on the Camp2
                    // hero. In a live game, a Camp2 message is shown only while isChatBlocking is
                    // false, so blocking hides the opponent's messages but never the local
                    // player's. The replay branch does not check blocking.
                    if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoPacket.proto_hero_message_noti.user_game_uuid))
                    {
                        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).ShowMessage(protoPacket.proto_hero_message_noti.message_index, 1.0f);
                    }
                    else if (SingletonMonoBehaviour<InputManager>.Instance.isChatBlocking == false)
                    {
                        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).ShowMessage(protoPacket.proto_hero_message_noti.message_index, 1.0f);
                    }
                }
                break;
        }
    }

    //--------------------------------------------------------------------------------------------------
    //	히어로 스킬 사용
    //--------------------------------------------------------------------------------------------------
    IEnumerator HeroAbilityCoroutine(ProtoBufInGame_Hero.ProtoInGame_Hero.ProtoHeroAbility_Noti protoNoti)
    {

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

        CharacterObject characterObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoNoti.hero_uuid);
        // The cast gives null when the character is not a HeroObject. The count and history are
        // then skipped, but the card below can still be shown, because that check tests
        // characterObject instead.
        HeroObject heroObject = characterObject as HeroObject;
        if (heroObject != null)
        {
            heroObject.abilityCount += 1;
            SingletonMonoBehaviour<CardManager>.Instance.WriteHistory(protoNoti.ability_name, heroObject.userCamp.camp);
        }

        // The card is shown for the other side's abilities, and for both sides when isReplay is
        // true. The local player's own live abilities are not shown this way.
        if (characterObject != null && (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(protoNoti.user_game_uuid) == false || StaticVariable.isReplay == true))
        {
            SingletonMonoBehaviour<CardManager>.Instance.ShowCard(protoNoti.ability_name, 0, 0, 0, ExtensionCamp.Code(characterObject.userCamp.camp));
            yield return new WaitForSeconds(1.0f);
        }
        // The unlock is reached on every path, including an unknown hero uuid, so the queue is
        // never left locked.
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
    }
}
