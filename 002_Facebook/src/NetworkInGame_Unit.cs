/*
 * Handles unit packets: summons, general attacks, unit deaths and status changes. A failed summon
 * or attack result ends MessageProcess at once through return. Attacks and deaths are queued on
 * SequenceManager, summons go straight to CardManager.PutCard2, and status changes are appended
 * straight to UnitManager.unitStatusChanges.
 */
using System.Collections.Generic;
using ProtoHeaderPackage;
using ProtoBufInGame_Unit;
using ProtoCommon;

public class NetworkInGame_Unit : Singleton<NetworkInGame_Unit>
{
	#region Public Functions
	public void Initialize()
	{
	}

	public void DeInitialize()
	{
	}

	public void MessageProcess(ProtoHeader proto)
	{
		bool bResult;
		ProtoInGame_Unit recv = ProtocolUtility.ProtoBufHeaderProcess<ProtoInGame_Unit>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Unit, out bResult);
		if (bResult)
		{
			switch (recv.packet_index)
			{
                case (int)ProtoInGame_Unit.EnumPacketIndex.eSummon_Unit:
                    {
	                ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoSummonUnit_Noti.EnumResult summonUnitResult = recv.proto_summon_unit_noti.result;
                        // A non-success result returns from the whole method, so CheckUserLongTime
                        // is not called for it either.
                        if (summonUnitResult != ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoSummonUnit_Noti.EnumResult.eSuccess)
                            return;

                        // Camp1 when CheckUUID accepts the summoner's UUID, Camp2 otherwise.
                        eCamp userCamp = eCamp.Camp1;
		                if (!SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(recv.proto_summon_unit_noti.user_game_uuid))
			                userCamp = eCamp.Camp2;

		                // PutCard2 is skipped only for a Camp1 summon in live, non-observed play
		                // whose state is not eNeedSummon; opponent summons, need-summon states,
		                // replays and observing all place the card here.
		                if (userCamp != eCamp.Camp1 || recv.proto_summon_unit_noti.summon_state == ProtoCommon.EnumSummonState.eNeedSummon || StaticVariable.isReplay || StaticVariable.isObserve)
		                {
			                SingletonMonoBehaviour<CardManager>.Instance.PutCard2(
				                recv.proto_summon_unit_noti.card_index,
				                userCamp,
				                recv.proto_summon_unit_noti.line,
				                recv.proto_summon_unit_noti.position_idx,
				                recv.proto_summon_unit_noti.at,
				                recv.proto_summon_unit_noti.hp,
				                recv.proto_summon_unit_noti.cost,
				                recv.proto_summon_unit_noti.card_uuid);
		                }

		                Singleton<TurnManager>.Instance.CheckUserLongTime();
	                }
	                break;

                case (int)ProtoInGame_Unit.EnumPacketIndex.eGeneral_Attack:
                    {
	                ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti.EnumResult generalAttackResult = recv.proto_general_attack_noti.result;
	                
                        if (generalAttackResult != ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti.EnumResult.eSuccess)
                            return;

                        // Replays insert a 0.5 second delay before each attack sequence.
                        if (StaticVariable.isReplay)
		                {
			                SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(0.5f);
		                }

		                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjNormalAttack(recv.proto_general_attack_noti));

		                Singleton<TurnManager>.Instance.CheckUserLongTime();
	                }
	                break;

                case (int)ProtoInGame_Unit.EnumPacketIndex.eUnit_Die_List:
                    {
	                // The dead units' uuid list is passed to UnitManager.ClearUnit when the queued
	                // step runs, not at receipt.
	                SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<List<string>>(SingletonMonoBehaviour<UnitManager>.Instance.ClearUnit, recv.proto_unit_die_list_noti.unit_uuid));
                    }
                    break;

                case (int)ProtoInGame_Unit.EnumPacketIndex.eStatus_Change:
                    {
	                // Copied field by field, casting when and how to their enums. The entry is
	                // added to unitStatusChanges at receipt rather than queued, so it is already
	                // present when later queued steps run, such as the turn-end coroutine that
	                // calls UnitManager.SetStatusChanges.
	                StatusChangeInfo info = new StatusChangeInfo();
	                info.unitUUID = recv.proto_status_change_noti.status_change.unit_uuid;
	                info.statusSeq = recv.proto_status_change_noti.status_change.status_seq;
	                info.senderUnitIndex = recv.proto_status_change_noti.status_change.sender_user_index;
	                info.when = (eStatusChangeWhen)recv.proto_status_change_noti.status_change.when;
	                info.how = (eStatusChangeHow)recv.proto_status_change_noti.status_change.how;
	                info.command = recv.proto_status_change_noti.status_change.command;

	                SingletonMonoBehaviour<UnitManager>.Instance.unitStatusChanges.Add(info);
	                }
	                break;
	            }
            return;
		}
	}
	#endregion 
}
