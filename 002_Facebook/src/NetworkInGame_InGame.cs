/*
 * Applies in-game state notices from the server: buff lists, spell results, unit and card stat
 * syncs, and per-player point syncs. Every notice is wrapped in a sequence and queued in
 * SequenceManager, so it takes effect only when the queue reaches it, in order with earlier queued
 * animations. ApplyBuffInfo and SetUnitValues are the callbacks for two of these sequences. The
 * point sync handler is written inline, and spell results go whole to SequenceObjApplySpell.
 */
using ProtoBufInGame_InGame;
using UnityEngine;


//=======================================================================================================
// 설명 : 인게임 진행에 대한 Network
//------------------------------------------------------------------------------------------------------- 
public class NetworkInGame_InGame : Singleton<NetworkInGame_InGame>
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
        ProtoBufInGame_InGame.ProtoInGame_InGame protoPacket = ProtocolUtility.ProtoBufHeaderProcess<ProtoBufInGame_InGame.ProtoInGame_InGame>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_InGame, out bIsCorrectPacket);
        if (bIsCorrectPacket == false)
            return;

        switch (protoPacket.packet_index)
        {
            case (int)ProtoBufInGame_InGame.ProtoInGame_InGame.EnumPacketIndex.eBuff_Info: // 스페셜 스테이터스 정보
                // ApplyBuffInfo is passed as a method group and is called with the buff payload
                // when the queue reaches it.
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_InGame.ProtoInGame_InGame.ProtoBuffInfo_Noti>(ApplyBuffInfo, protoPacket.proto_buff_info_noti));
                break;
            case (int)ProtoBufInGame_InGame.ProtoInGame_InGame.EnumPacketIndex.eSpell_Result: // 스펠 발동 결과
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjApplySpell(protoPacket.proto_spell_result_noti));
                break;
            case (int)ProtoBufInGame_InGame.ProtoInGame_InGame.EnumPacketIndex.eUnit_Value_Sync: // 유닛 값 동기화
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_InGame.ProtoInGame_InGame.ProtoSyncValues_Noti>(SetUnitValues, protoPacket.proto_sync_values_noti));
                break;
            case (int)ProtoBufInGame_InGame.ProtoInGame_InGame.EnumPacketIndex.ePoint_Sync: // 영웅 수치 동기화
                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_InGame.ProtoInGame_InGame.ProtoSyncPoints_Noti>((noti) =>
                {
                    for (int j = 0; j < noti.infos.Count; j++)
                    {
                        eCamp camp = eCamp.Camp1;

                        // Each info entry describes one player. It defaults to Camp1, and a uuid
                        // that CheckUUID rejects is treated as Camp2.
                        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(noti.infos[j].user_game_uuid) == false)
                        {
                            camp = eCamp.Camp2;
                        }

                        Singleton<CampController>.Instance.SetElixir(camp, noti.infos[j].cur_elixir, noti.infos[j].max_elixir);
                        Singleton<CampController>.Instance.SetSpellPoint(camp, noti.infos[j].cur_spell_point, noti.infos[j].max_spell_point);

                        // Only the local camp's card counter is updated. For example,
                        // used_card_count 3 and total_card_count 30 show as "3/30". A Camp2 entry
                        // updates elixir, spell points and the ability gauge, but not this
                        // counter.
                        if (camp == eCamp.Camp1)
                        {
                            SingletonMonoBehaviour<ArenaUIMain>.Instance.textCardCount.text = string.Format("{0}/{1}", noti.infos[j].used_card_count, noti.infos[j].total_card_count);
                        }

                        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp).SetAbilityGauge(noti.infos[j].ability_point);
                    }

                    // Borders and the draw button are refreshed once, after every player entry has
                    // been written, so they see both sides' new values.
                    SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
                    SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
                }, protoPacket.proto_sync_points_noti));

                // This runs when the packet arrives, before the queued point update above has been
                // applied.
                Singleton<TurnManager>.Instance.CheckUserLongTime();
                break;
        }
    }
    //--------------------------------------------------------------------------------------------------
    //	버프 적용
    //-------------------------------------------------------------------------------------------------
    public void ApplyBuffInfo(ProtoBufInGame_InGame.ProtoInGame_InGame.ProtoBuffInfo_Noti protoNoti)
    {
        // Treats the notice as a full snapshot. All buff info held by UnitManager is cleared first
        // and then rebuilt, so a buff missing from the list disappears, and an empty list clears
        // every buff.
        SingletonMonoBehaviour<UnitManager>.Instance.CleanBuffInfo();

        for (int i = 0; i < protoNoti.infos.Count; i++)
        {
            // The sender index and spell order select the spell definition. An entry with no
            // matching tuple is skipped entirely, including all of its targets.
            SpellTable.SpellTuple spellTuple = Singleton<SpellManager>.Instance.GetSpellTuple(protoNoti.infos[i].sender_index, protoNoti.infos[i].spell_order);

            if (spellTuple != null)
            {
                for (int j = 0; j < protoNoti.infos[i].targets.Count; j++)
                {
                    CharacterObject characterObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(protoNoti.infos[i].targets[j]);
                    // Only UnitObject targets receive the buff; any other character with a
                    // matching uuid is ignored.
                    if (characterObject != null && characterObject is UnitObject)
                    {
                        UnitObject unit = characterObject as UnitObject;
                        // Every buff from this notice shares its spell_seq. The command and its
                        // three parameters come from the spell table, not from the packet.
                        unit.AddBuffInfo(protoNoti.spell_seq, protoNoti.infos[i].sender_index, true, spellTuple.command, spellTuple.commandParam1, spellTuple.commandParam2, spellTuple.commandParam3);
                    }
                }
            }
        }
    }

    //--------------------------------------------------------------------------------------------------
    //	유닛 능력치 변경
    //-------------------------------------------------------------------------------------------------
    public void SetUnitValues(ProtoBufInGame_InGame.ProtoInGame_InGame.ProtoSyncValues_Noti noti)
    {
        // Overwrites stats with the server's values rather than adjusting them: attack, HP, max HP
        // and cost for each character found. For units, it also sets whether they can attack.
        // Uuids with no matching character are skipped.
        for (int i = 0; i < noti.units.Count; i++)
        {
            CharacterObject characterObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(noti.units[i].uuid);

            if (characterObject != null)
            {
                characterObject.CurAT = noti.units[i].at;
                characterObject.CurHP = noti.units[i].hp;
                characterObject.MaxHP = noti.units[i].max_hp;
                characterObject.cost = noti.units[i].cost;

                UnitObject unitObject = characterObject as UnitObject;
                if (unitObject != null)
                {
                    // Only the eReady charge state allows attacking; every other charge value
                    // disables it.
                    if (noti.units[i].charge == ProtoCommon.EnumCharge.eReady)
                    {
                        unitObject.canAttack = true;
                    }
                    else
                    {
                        unitObject.canAttack = false;
                    }
                }
            }
        }

        // Hand cards are synced the same way: base attack, base HP, cost and availability, with
        // eReady meaning the card can be used.
        for (int i = 0; i < noti.cards.Count; i++)
        {
            CardObject cardObject = SingletonMonoBehaviour<CardManager>.Instance.FindCardWithGuid(noti.cards[i].uuid);
            if (cardObject != null)
            {
                cardObject.baseAT = noti.cards[i].at;
                cardObject.baseHP = noti.cards[i].hp;
                cardObject.cost = noti.cards[i].cost;
                if (noti.cards[i].charge == ProtoCommon.EnumCharge.eReady)
                {
                    cardObject.isAvailable = true;
                }
                else
                {
                    cardObject.isAvailable = false;
                }
            }
        }

        // Card borders and the turn-end button are refreshed after all values are written, so both
        // read the synced state.
        SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
		Singleton<TurnManager>.Instance.CheckTurnEndButton();
	}
}
