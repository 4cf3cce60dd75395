/*
 * Handles turn packets and drives the visible turn flow: turn end and start, the turn-limit damage
 * projectile, and the turn timer countdown. Packet handlers mostly queue work with
 * SequenceManager.AddSequence. The queued callbacks start coroutines that lock the sequence queue
 * while they animate and unlock it when done, so later queued steps wait for them. The expireTime
 * field is shared between MessageProcess, which sets it from the server, and OnTimer, which
 * Initialize registers on ArenaCommon.delegateTimer and which turns it into a remaining-seconds
 * display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoHeaderPackage;
using ProtoBufInGame_Turn;
using ProtoCommon;
using UnityEngine;

public class NetworkInGame_Turn : Singleton<NetworkInGame_Turn>
{
	private Coroutine coroutineLimitTime;
	/// <summary>
	/// Server expiry time string for the current turn; null means no countdown is shown. Set in
	/// match modes and by limit-time changes, cleared by OnTimer at zero.
	/// </summary>
	private string expireTime;

	#region public functions
	public void Initialize()
	{
        // Assignment replaces whatever delegate was there; OnTimer later removes itself with -=
        // once the game has ended. expireTime is reset so no stale countdown carries over.
        SingletonMonoBehaviour<ArenaCommon>.Instance.delegateTimer = OnTimer;
        expireTime = null;
    }

	public void DeInitialize()
	{
	}

	public void MessageProcess(ProtoHeader proto)
	{
		bool bResult;
		ProtoInGame_Turn recv = ProtocolUtility.ProtoBufHeaderProcess<ProtoInGame_Turn>(proto, ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Turn, out bResult);
		if (bResult)
		{
			switch (recv.packet_index)
			{
				case (int)ProtoInGame_Turn.EnumPacketIndex.eTurn_End:
					{
						// realTurn is cleared as soon as the packet arrives, before the queued
						// TurnEnd runs.
						Singleton<TurnManager>.Instance.realTurn = false;
						if (StaticVariable.isReplay)
                        {
                            SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(1.0f);
                        }

                        // A pending target selection or unit-select card is cancelled at receipt;
                        // TurnEnd cancels input once more when its queued step runs.
                        if (SingletonMonoBehaviour<InputManager>.Instance.touchMode == InputManager.eTouchMode.TargetSelect
							|| SingletonMonoBehaviour<InputManager>.Instance.unitSelectTypeCard != null)
						{
							SingletonMonoBehaviour<InputManager>.Instance.InputCancel();
						}

						SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnEnd_Noti>(TurnEnd, recv.proto_turn_end_noti));
					}
					break;

				case (int)ProtoInGame_Turn.EnumPacketIndex.eTurn_Start:
					{
						SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnStart_Noti>(TurnStart, recv.proto_turn_start_noti));

                        // Replays get a 0.1 second delay and no countdown; in live play only the
                        // listed match modes keep turn_expire_time, so single and tutorial games
                        // show no timer.
                        if (StaticVariable.isReplay)
                        {
                            SingletonMonoBehaviour<SequenceManager>.Instance.AddDelayTime(0.1f);
                        }
                        else
                        {
                            switch (StaticVariable.playMode)
                            {
                                case EnumBattleType.eRankedMatch:
                                case EnumBattleType.eUnrankedMatch:
                                case EnumBattleType.eRankedMatch_AI:
                                case EnumBattleType.eUnrankedMatch_AI:
                                case EnumBattleType.eFriendlyMatch:
                                    expireTime = recv.proto_turn_start_noti.turn_expire_time;
                                    break;
                            }
                        }
                    }
                    break;

                case (int)ProtoInGame_Turn.EnumPacketIndex.eTurn_Limit_Over:
                    {
                        // The limit-over notice is played through CoroutineTurnLimitOver when its
                        // queued step is reached.
                        SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessageParam<ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoLimitOver_Noti>((_protoGame) =>
						{
							ExCoroutine.Instance.StartCoroutine(CoroutineTurnLimitOver(_protoGame));
						}, recv.proto_limit_over_noti));
					}
					break;

				case (int)ProtoInGame_Turn.EnumPacketIndex.eTurn_Change_Limit_TIme:
					{
						// Replaces the expiry mid-turn; OnTimer reads the new value on its next
						// tick.
						expireTime = recv.proto_turn_change_limit_time_noti.expire_time;
					}
					break;
			}
		}
	}

	/// <summary>
	/// Takes the queue lock but does not release it itself; CoroutineTurnLimitProjectileComplete
	/// unlocks when the projectile lands, so the lock spans the banner, the flight and the hit. The
	/// banner shows the damage negated, e.g. damage 3 displays -3.
	/// </summary>
	IEnumerator CoroutineTurnLimitOver(ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoLimitOver_Noti _protoGame)
	{
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

		SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowLimitTurn(-_protoGame.damage);

		yield return new WaitForSeconds(1.0f);

		SingletonMonoBehaviour<ArenaUIMain>.Instance.HideLimitTurn();

		eCamp camp;
		// CheckGameUUID decides which hero is hit: an accepted UUID targets Camp1, any other
		// targets Camp2.
		if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckGameUUID(_protoGame.user_game_uuid))
		{
			camp = eCamp.Camp1;
		}
		else
		{
			camp = eCamp.Camp2;
		}
		Vector3 targetPosition = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp).pivots[ePivot.Front].transform.position;
		GameObject projectile = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Projectile, "eff_09_0023");
		// The pooled effect is switched off, moved to (0, 1, 0) and switched on again so it starts
		// from that point, then flies to the hero's front pivot at speed 50 after a 1 second
		// delay.
		ExObject.SetActive(projectile, false);
		projectile.transform.position = new Vector3(0.0f, 1.0f, 0.0f);
		ExObject.SetActive(projectile, true);

		// Keys param1 to param3 carry the projectile, camp and damage to the completion callback,
		// which reads them back by the same keys and casts.
		Hashtable completeResult = new Hashtable();
		completeResult.Add("param1", projectile);
		completeResult.Add("param2", camp);
		completeResult.Add("param3", _protoGame.damage);

		SingletonMonoBehaviour<ProjectileManager>.Instance.Fire2(
			projectile,
			projectile.transform.position,
			targetPosition,
			50f, // 이동속도
			1.0f, // 발사 딜레이
			TurnLimitProjectileComplete,
			completeResult);
	}

	void TurnLimitProjectileComplete(Hashtable hashtable)
	{
		ExCoroutine.Instance.StartCoroutine(CoroutineTurnLimitProjectileComplete(hashtable));
	}

	/// <summary>
	/// Sets emission on or off for every ParticleSystem under go; the emission module is a struct
	/// accessor, so setting enabled on the local copy still reaches the system.
	/// </summary>
	void DisableParticleEmission(GameObject go, bool emit)
	{
		ParticleSystem[] particleSystemList = go.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem ps in particleSystemList)
		{
			var em = ps.emission;
			em.enabled = emit;
		}
	}

	IEnumerator CoroutineTurnLimitProjectileComplete(Hashtable hashtable)
	{
		GameObject projectile = (GameObject)hashtable["param1"];
		eCamp camp = (eCamp)hashtable["param2"];
		int damage = (int)hashtable["param3"];

		// Emission stops on impact and is switched back on after one second, just before the
		// effect returns to the EffectManager pool, so a later PopEffect gets an emitting effect.
		DisableParticleEmission(projectile, false);

		HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp);
		// Hero HP and the damaged animation take -damage; the queue unlocks only after the one
		// second wait, releasing the lock taken in CoroutineTurnLimitOver.
		heroObject.CalcHP(-damage, -damage, false);
		heroObject.DamagedAction(-damage, null);
		yield return new WaitForSeconds(1.0f);

		DisableParticleEmission(projectile, true);
		SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(projectile);

		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
	}

	IEnumerator TurnEndCoroutine(ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnEnd_Noti protoNoti)
	{
		List<List<ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage>> damageList = new List<List<ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage>>();

		SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
		// The queue stays locked for the whole turn-end resolution and unlocks only at the end,
		// after damages and status removals.
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

		SingletonMonoBehaviour<UnitManager>.Instance.TurnEnd();
		SingletonMonoBehaviour<UnitManager>.Instance.SetStatusChanges(protoNoti.seq);

		// Group the damages by order and apply one group after another
		if (protoNoti.unit_damages.Count > 0)
		{
			// Damages are bucketed by order, one list per value from 0 up to the largest; each
			// order must be 0 or more since it indexes damageList directly. For orders {0, 2, 2}
			// three buckets are made and bucket 1 stays empty. The loop waits 0.5 seconds after
			// bucket 0 and after the empty bucket 1, and not after the last, 1 second in all.
			int maxOrder = -1;
			foreach (ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage unitDamage in protoNoti.unit_damages)
			{
				if (maxOrder < unitDamage.order)
					maxOrder = unitDamage.order;
			}

			for (int order = 0; order <= maxOrder; ++order)
			{
				damageList.Add(new List<ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage>());
			}

			foreach (ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage unitDamage in protoNoti.unit_damages)
			{
				damageList[unitDamage.order].Add(unitDamage);
			}

			for (int i = 0; i < damageList.Count; ++i)
			{
				foreach (ProtoInGame_Turn.ProtoTurnEnd_Noti.InnerUnitDamage unitDamage in damageList[i])
				{
					// Units that FindCharacterWithGuid cannot find are skipped silently.
					CharacterObject character = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(unitDamage.uuid);
					if (character != null)
					{
						character.CalcHP(unitDamage.damage, unitDamage.damage, false);
					}
				}

				if (i < damageList.Count - 1)
				{
					yield return new WaitForSeconds(0.5f);
				}
			}
		}

		// Status removals run after all damage groups have been applied, with command cast to
		// eSpellCommand.
		foreach (var removeStatus in protoNoti.unit_remove_status)
		{
			CharacterObject character = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(removeStatus.uuid);
			if (character != null)
			{
				character.RemoveSpecialStatus((eSpellCommand)removeStatus.command);
			}
		}

		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
	}

	/// <summary>
	/// Single-argument overload that only switches emission off; used here for expiring camp
	/// effects.
	/// </summary>
	void DisableParticleEmission(GameObject go)
	{
		ParticleSystem[] particleSystemList = go.GetComponentsInChildren<ParticleSystem>();
		foreach (ParticleSystem ps in particleSystemList)
		{
			var em = ps.emission;
			em.enabled = false;
		}
	}

	public void TurnEnd(ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnEnd_Noti protoNoti)
	{
		// Input is cancelled and the limit-time display hidden before the coroutine starts; the
		// camp-effect loop below runs without waiting for that coroutine to finish.
		SingletonMonoBehaviour<InputManager>.Instance.InputCancel();

		SingletonMonoBehaviour<ArenaUIMain>.Instance.HideLimitTime();

		ExCoroutine.Instance.StartCoroutine(TurnEndCoroutine(protoNoti));

		//캠프이펙트 지속시간 비교
		for (int i = 0; i < Singleton<CampController>.Instance.campObjects.Count; ++i)
		{
			if (Singleton<CampController>.Instance.campObjects[i] != null)
			{
				for (int j = 0; j < Singleton<CampController>.Instance.campObjects[i].campEffectList.Count; ++j)
				{
					// Each turn end counts keepTurn down by one; at 0 or below, the effect stops
					// emitting, is destroyed after 1 second and is removed. --j keeps the index on
					// the element that slid into the freed slot: with keepTurn values [1, 3], the
					// first drops to 0 and is removed, j returns to 0, and the next pass handles
					// the second.
					Singleton<CampController>.Instance.campObjects[i].campEffectList[j].keepTurn -= 1;
					if (Singleton<CampController>.Instance.campObjects[i].campEffectList[j].keepTurn <= 0)
					{
						DisableParticleEmission(Singleton<CampController>.Instance.campObjects[i].campEffectList[j].effectObject);
						UnityEngine.Object.Destroy(Singleton<CampController>.Instance.campObjects[i].campEffectList[j].effectObject, 1f);
						Singleton<CampController>.Instance.campObjects[i].campEffectList.Remove(Singleton<CampController>.Instance.campObjects[i].campEffectList[j]);
						--j;
					}
				}
			}

			// GetHero is indexed by the same i as campObjects, so each camp index that has a hero
			// gets its ability count reset to 0 and its button refreshed.
			if (SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i) != null)
			{
				SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i).abilityCount = 0;
				SingletonMonoBehaviour<HeroManager>.Instance.GetHero(i).CheckAbilityButton();
			}
		}

        SingletonMonoBehaviour<UnitManager>.Instance.RemoveBuffInfo(eSpellCommand.c0111);
	}

	public void TurnStart(ProtoBufInGame_Turn.ProtoInGame_Turn.ProtoTurnStart_Noti noti)
	{
		ExCoroutine.Instance.StartCoroutine(CoroutineTurnStart(noti));
	}

	IEnumerator CoroutineTurnStart(ProtoInGame_Turn.ProtoTurnStart_Noti noti)
	{
		// The queue stays locked through StartTurn, PrepareAttack, the turn count and a 1 second
		// pause; then the buttons are refreshed and the lock released.
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

		// 턴 변경
		Singleton<TurnManager>.Instance.StartTurn(noti.current_turn);
		SingletonMonoBehaviour<UnitManager>.Instance.PrepareAttack();
		Singleton<TurnManager>.Instance.SetTurnCount(noti.turn);

		yield return new WaitForSeconds(1f);

		SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
		SingletonMonoBehaviour<InputManager>.Instance.CheckCardDrawButton();
		SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckAbilityButton();

		Singleton<TurnManager>.Instance.CheckTurnEndButton();
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        // First time 
        if (noti.turn == 0)
        {
            // Play to idle aniamtion random time or not
            yield return new WaitForSeconds(ExRandom.Range(3.0f, 10.0f));
            // On turn 0 only, and after the lock is released, each hero gets one idle check after
            // its own random 3 to 10 second wait, so Camp2's check comes 6 to 20 seconds after the
            // unlock.
            SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckIdleAnimation();
            
            yield return new WaitForSeconds(ExRandom.Range(3.0f, 10.0f));
            SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp2).CheckIdleAnimation();
        }
	}

	void OnTimer()
	{
		// 담당 타이머가 기능을 하지 않아야 한다.
		if (StaticVariable.isEndGame)
		{
			// Once the game has ended, the countdown is hidden and OnTimer removes itself from
			// delegateTimer, so later ticks no longer call it.
			SingletonMonoBehaviour<ArenaUIMain>.Instance.HideLimitTime();
			SingletonMonoBehaviour<ArenaCommon>.Instance.delegateTimer -= OnTimer;
			return;
		}

		if (expireTime != null)
		{
			// Remaining seconds are measured on the eRoom time server that the sync-sequence
			// handler renews. Only 0 or more is shown, and exactly 0 clears expireTime so the
			// display stops refreshing; e.g. 3, 2, 1, 0 are shown, then nothing changes.
			int remainTime = DateTimeControl.GetExpireTimeSeconds(DateTimeControl.TimeServer.eRoom, expireTime);
			
			if (remainTime >= 0)
			{
				SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowLimitTime(remainTime);
			}

			if (remainTime == 0)
            {
                expireTime = null;
            }
        }
    }
	#endregion
}
