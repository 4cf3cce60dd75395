/*
 * Plays one normal attack described by a server notification. Action copies the attacker, target
 * and splash units into UnitInfo, resolves them to scene characters and links them to each other.
 * It then starts the attack with a completion callback. A unit target goes through
 * OnAttackUnitComplete, which runs the counter attack when counter_attack is 1. A hero target goes
 * straight to OnCounterAttackComplete. That final step forces any attack event that hasn't run,
 * applies Attack_Complete status changes, releases the locks and checks the turn-end button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SequenceObjNormalAttack : SequenceInfoBase
{
    #region param
    private UnitInfo attackUnit;
    private UnitInfo targetUnit;
    private List<UnitInfo> splashDamagedUnit;
    /// <summary>
    /// True only when the notification's charge is eReady; written to the attacker after the
    /// attack.
    /// </summary>
    private bool canAttack;

    private ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti attackNoti;
    /// <summary>
    /// Value 1 makes the target strike back; any other value skips the counter attack.
    /// </summary>
    private int counterAttack { get; set; }

    #endregion

    // 일반 카드 공격을 위한 모든 패킷값들이 들어가 있는 노티정보.
    public SequenceObjNormalAttack(ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti noti)
    {
        attackNoti = noti;
    }

    public override void Action()
    {
        // Both locks stay held across the animation callbacks and are released only in
        // OnCounterAttackComplete.
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
        SingletonMonoBehaviour<UnitManager>.Instance.isAnimationLock = true;

        attackUnit = new UnitInfo();
        targetUnit = new UnitInfo();
        splashDamagedUnit = new List<UnitInfo>();
        attackUnit.unitGuid = attackNoti.attack_unit.unit_uuid;
        attackUnit.unitValue = attackNoti.attack_unit.attack_value;
        targetUnit.unitGuid = attackNoti.target_unit.unit_uuid;
        targetUnit.unitValue = attackNoti.target_unit.attack_value;

        for (int i = 0; i < attackNoti.splash_damaged_unit.Count; i++)
        {
            UnitInfo info = new UnitInfo();
            info.unitGuid = attackNoti.splash_damaged_unit[i].unit_uuid;
            info.unitValue = attackNoti.splash_damaged_unit[i].attack_value;
            splashDamagedUnit.Add(info);
        }

        if (attackNoti.charge == ProtoCommon.EnumCharge.eReady)
        {
            canAttack = true;
        }
        else
        {
            canAttack = false;
        }
        counterAttack = attackNoti.counter_attack;

        // The notification's status sequence is handed to UnitManager before any animation starts.
        SingletonMonoBehaviour<UnitManager>.Instance.SetStatusChanges(attackNoti.status_seq);

        // The results are used without a null check, so every guid in the notification must match
        // a character in the scene.
        attackUnit.unitObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(attackUnit.unitGuid);
        targetUnit.unitObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(targetUnit.unitGuid);

        for(int i = 0; i < splashDamagedUnit.Count; i++)
        {
            splashDamagedUnit[i].unitObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(splashDamagedUnit[i].unitGuid);
        }

        attackUnit.unitObject.splashDamagedUnit = splashDamagedUnit;
        attackUnit.unitObject.isAttackComplete = false;
        attackUnit.unitObject.targeObject = targetUnit.unitObject;
        attackUnit.unitObject.realAT = attackUnit.unitValue;

        // The target points back at the attacker and gets no splash list, so a counter attack hits
        // only the attacker.
        targetUnit.unitObject.targeObject = attackUnit.unitObject;
        targetUnit.unitObject.realAT = targetUnit.unitValue;
        targetUnit.unitObject.isAttackComplete = false;
        targetUnit.unitObject.splashDamagedUnit = null;

        // Only an exact UnitObject counts as a unit; any other character is treated as a hero, and
        // the counter-attack step is skipped.
        if (targetUnit.unitObject.GetType() == typeof(UnitObject))
        {
            attackUnit.unitObject.AttackToTarget(targetUnit.unitObject, OnAttackUnitComplete);
        }
        else
        {
            attackUnit.unitObject.AttackToHero(targetUnit.unitObject, OnCounterAttackComplete);
        }
    }

    private void OnAttackUnitComplete()
    {
        if (counterAttack == 1)
        {
            targetUnit.unitObject.AttackImmediately(attackUnit.unitObject, OnCounterAttackComplete);
        }
        else
        {
            OnCounterAttackComplete();
        }
    }

    private void OnCounterAttackComplete()
    {
        // If the attack animation event never marked the attack complete, a synthetic event with
        // an empty string is fed to AnimationEventAttack, so the attack-event handling still runs.
        if (attackUnit.unitObject is UnitObject && attackUnit.unitObject.isAttackComplete == false)
        {
            UnitObject unitObject = attackUnit.unitObject as UnitObject;
            UnitEventControl eventControl = unitObject.getUnitEvent();
            AnimationEvent evt = new AnimationEvent();
            evt.stringParameter = "";
            eventControl.AnimationEventAttack(evt);
        }

        if (counterAttack == 1)
        {
            // The target is forced the same way only when a counter attack was meant to happen.
            if (targetUnit.unitObject is UnitObject && targetUnit.unitObject.isAttackComplete == false)
            {
                UnitObject unitObject = targetUnit.unitObject as UnitObject;
                UnitEventControl eventControl = unitObject.getUnitEvent();
                AnimationEvent evt = new AnimationEvent();
                evt.stringParameter = "";
                eventControl.AnimationEventAttack(evt);
            }
        }

        if (attackUnit != null)
        {
            UnitObject unitObject = attackUnit.unitObject as UnitObject;
            if(unitObject != null)
            {
                unitObject.ChangeStatus(eStatusChangeWhen.Attack_Complete);
                // Only the attacker gets its canAttack refreshed from the notification's charge
                // state.
                unitObject.canAttack = canAttack;
            }
        }
        if (targetUnit != null)
        {
            UnitObject unitObject = targetUnit.unitObject as UnitObject;
            if (unitObject != null)
            {
                unitObject.ChangeStatus(eStatusChangeWhen.Attack_Complete);
            }
        }

        SingletonMonoBehaviour<UnitManager>.Instance.isAnimationLock = false;
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        // Only when not networked does this step queue _ClearUnit and UnitPositionSort as later
        // sequences.
        if (StaticVariable.isNet == false)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance._ClearUnit, 0f));
            SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort, 0f));
        }

        Singleton<TurnManager>.Instance.CheckTurnEndButton();
    }

    #region class
    /// <summary>
    /// Pairs a unit guid and attack value from the notification with the scene character resolved
    /// for it.
    /// </summary>
    public class UnitInfo
    {
        public UnitInfo()
        {
        }

        public string unitGuid { get; set; }
        public int unitValue { get; set; }
        public CharacterObject unitObject { get; set; }
    }
    #endregion


}
