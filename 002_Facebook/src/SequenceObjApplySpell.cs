/*
 * Plays one spell-result notification as a queued sequence step. Action works out the caster, the
 * targets and the spell table entry, applies status changes, records buffs and starts ApplySpell.
 * ApplySpell locks SequenceManager queue 0, plays the caster's cast effect and the spell effect,
 * and applies the spell's results. It then releases the lock so the next step can run. When the
 * lock is released depends on the effect type: projectiles release after the last hit in
 * ProjectileComplete, normal effects after applyTime plus duration, and sound or missing effects
 * at once. The fields Action fills are shared with the coroutine and the callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoBufInGame_InGame;

public class SequenceObjApplySpell : SequenceInfoBase
{
    /// <summary>
    /// card_index and spell_order select the table entry, user_game_uuid picks the camp, unit_uuid
    /// names the caster, and each target carries a uuid and a list of parameter strings.
    /// </summary>
    ProtoInGame_InGame.ProtoSpellResult_Noti spellResultNoti;

    SpellObject actor { get; set; }
    /// <summary>
    /// Maps each resolved target to its parameter strings; target uuids that match no character are
    /// dropped. Two entries resolving to the same spell object would make Dictionary.Add throw.
    /// </summary>
    Dictionary<SpellObject, List<string>> targetObjects { get; set; }
    SpellTable.SpellTuple spellEntity { get; set; }

    /// <summary>
    /// Number of projectiles still in flight; the queue lock is released when this reaches 0.
    /// </summary>
    int completeCount { get; set; }

    public SequenceObjApplySpell(ProtoInGame_InGame.ProtoSpellResult_Noti spellResultNoti)
    {
        this.spellResultNoti = spellResultNoti;
    }

    public override void Action()
    {
        spellEntity = Singleton<SpellManager>.Instance.GetSpellTuple(spellResultNoti.spell_data.card_index, spellResultNoti.spell_data.spell_order);

        CharacterObject tov;
        eCamp camp = eCamp.Camp1;

        // The camp defaults to Camp1 and becomes Camp2 when ArenaCommon rejects the notification's
        // user uuid.
        if (SingletonMonoBehaviour<ArenaCommon>.Instance.CheckUUID(spellResultNoti.user_game_uuid) == false)
        {
            camp = eCamp.Camp2;
        }

        /// <summary>
        /// 카드 인덱스로만 테이블에 있는지 체크해준다.
        /// 인벤토리에 있는 확인 불필요
        /// </summary>
        if (Singleton<TableManager>.Instance.cardTable.ContainsKey(spellEntity.unitIndex) == false ||
            Singleton<TableManager>.Instance.cardTable[spellEntity.unitIndex].type == (int)eCardType.HeroAbility)
        {
            // Spells whose unit index is not in the card table, or whose card is a hero ability,
            // are cast by the camp's hero.
            tov = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp);
        }
        else
        {
            tov = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(spellResultNoti.unit_uuid);
        }

        // If the caster guid matches no character, the hero stands in, so actor is always taken
        // from a non-null object.
        if (tov == null)
        {
            tov = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp);
        }

        actor = tov.spellObject;
        // Area effects later parse spellParam[0] as a turn count.
        actor.spellParam = spellResultNoti.spell_param;

        targetObjects = new Dictionary<SpellObject, List<string>>();
        for (int i = 0; i < spellResultNoti.target.Count; i++)
        {
            var unitObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(spellResultNoti.target[i].uuid);
            if (unitObject != null)
            {
                targetObjects.Add(unitObject.spellObject, spellResultNoti.target[i].param);
            }
        }

        // Status changes are set before the coroutine starts, so they are in place before
        // ApplySpell first calls Apply.
        SingletonMonoBehaviour<UnitManager>.Instance.SetStatusChanges(spellResultNoti.status_seq);
        // The coroutine runs synchronously up to its first yield; for a spell with no effect
        // entry, Apply has therefore already run when the buff loop below executes.
        ExCoroutine.Instance.StartCoroutine(ApplySpell());
        // Commands that are not eUnitStatus values are recorded as buff info on every target;
        // owners that are not UnitObject get none.
        if (Enum.IsDefined(typeof(eUnitStatus), (eUnitStatus)spellEntity.command) == false)
        {
            foreach (var target in targetObjects.Keys)
            {
                UnitObject unit = target.own as UnitObject;
                if (unit != null)
                {
                    unit.AddBuffInfo(spellResultNoti.spell_seq, spellResultNoti.spell_data.card_index, false,
                        spellEntity.command,
                        spellEntity.commandParam1, spellEntity.commandParam2, spellEntity.commandParam3);
                }
            }
        }
    }

    IEnumerator ApplySpell()
    {
        // "None" tells Apply to skip the damage action; the sound-only and no-effect paths pass
        // it.
        string damageName = "None";
        
        // Every path below must release this lock exactly once. The projectile path releases it in
        // ProjectileComplete instead of in this method.
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

        if (actor != null)
        {
            // Only an owner whose exact type is UnitObject can flash its ability icon, which
            // delays the spell by 0.6 s of scaled time.
            if (actor.own.GetType() == typeof(UnitObject))
            {
                UnitObject un = actor.own as UnitObject;
                if(un.shouldHudIconTwinkle)
                {
                    un.hudObject.TwinkleAbilityIcon();
                    yield return new WaitForSeconds(0.6f);
                }
            }

            // The caster's own cast effect is the entry under the caster's identity with
            // spellOrder -1.
            if (SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection.ContainsKey(actor.identity) == true)
            {
                SpellEffect.EffectNormal effectObject =
                    (SpellEffect.EffectNormal)SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection[actor.identity].Find(delegate (SpellEffect.EffectBase compareObject) { return compareObject.spellOrder == -1; });

                if (effectObject != null)
                {
                    if(effectObject.delayTime != 0f)
                    {
                        yield return new WaitForSeconds(effectObject.delayTime);
                    }

                    GameObject loadedObject = ResourceLoader.Load<GameObject>("Effect", effectObject.path, effectObject.effectName + @".prefab", ResourceLoader.eResourceLocation.External);
                    GameObject instantiateObject = MonoBehaviour.Instantiate(loadedObject);
                    // The cast effect is attached to the caster's bottom pivot and destroyed 5 s
                    // later.
                    instantiateObject.transform.SetParent((actor.own as CharacterObject).pivots[ePivot.Bottom].transform, false);

                    ExCoroutine.Instance.StartCoroutine(DelayCastEffectRemove(5, instantiateObject));
                }
            }
        }

        // The spell effect is the entry under the spell's unit index whose spellOrder matches the
        // table entry.
        if (SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection.ContainsKey(spellEntity.unitIndex) == true)
        {
            SpellEffect.EffectBase effectBase =
                SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection[spellEntity.unitIndex].Find(delegate (SpellEffect.EffectBase compareObject) { return compareObject.spellOrder == spellEntity.spellOrder; });

            if (effectBase != null)
            {
                if(effectBase.delayTime != 0f)
                {
                    yield return new WaitForSeconds(effectBase.delayTime);
                }
                
                if (effectBase.GetType() == typeof(SpellEffect.EffectProjectile))
                {
                    if(targetObjects.Count > 0)
                    {
                        SpellEffect.EffectProjectile effectProjectile = effectBase as SpellEffect.EffectProjectile;

                        // Set before firing so each hit counts down. For example, with 3 targets
                        // the lock is released on the third hit.
                        completeCount = targetObjects.Count;

                        foreach (var target in targetObjects.Keys)
                        {
                            GameObject loadedObject = ResourceLoader.Load<GameObject>("Effect", effectProjectile.path, effectProjectile.effectName + @".prefab", ResourceLoader.eResourceLocation.External);
                            GameObject instantiateObject = MonoBehaviour.Instantiate(loadedObject);

                            var targetOwner = target.own as CharacterObject;
                            var actorOwner = actor.own as CharacterObject;

                            // Each projectile calls ProjectileComplete on arrival, which applies
                            // the spell to that one target.
                            SingletonMonoBehaviour<ProjectileManager>.Instance.Fire(instantiateObject, actorOwner, targetOwner, effectProjectile, new Action<GameObject, CharacterObject, SpellEffect.EffectProjectile>(ProjectileComplete));
                        }

                        for (int i = 0; i < effectProjectile.sounds.Count; i++)
                        {
                            ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectProjectile.sounds[i].soundDelayTime, effectProjectile.sounds[i].soundName));
                        }
                    }
                    else
                    {
                        // With no targets nothing is fired, and the lock is released without
                        // calling Apply.
                        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
                    }
                }
                else if (effectBase.GetType() == typeof(SpellEffect.EffectNormal))
                {
                    SpellEffect.EffectNormal effectObject = effectBase as SpellEffect.EffectNormal;

                    GameObject loadedObject = null;
                    // Target None loads no prefab; its switch case does nothing except let the
                    // sounds and timing below still run.
                    if (effectObject.target != eSpellEffectTarget.None)
                    {
                        loadedObject = ResourceLoader.Load<GameObject>("Effect", effectObject.path, effectObject.effectName + @".prefab", ResourceLoader.eResourceLocation.External);
                    }

                    switch (effectObject.target)
                    {
                        case eSpellEffectTarget.None:
                            break;
                        case eSpellEffectTarget.Position:
                            // Position spawns a single instance at the character manager's center
                            // pivot plus the offset.
                            GameObject instantiateObject = MonoBehaviour.Instantiate(loadedObject, SingletonMonoBehaviour<CharacterManager>.Instance.centerPicot.transform.position + effectObject.offset, Quaternion.identity);
                            ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject));
                            break;
                        case eSpellEffectTarget.Target:
                            foreach (var target in targetObjects.Keys)
                            {
                                // Target spawns one instance per target at that target's position
                                // plus the offset, binding any HudEffector to the target.
                                instantiateObject = MonoBehaviour.Instantiate(loadedObject, (target.own as Component).transform.position + effectObject.offset, Quaternion.identity);

                                var effect = instantiateObject.GetComponent<HudEffector>();
                                if (effect != null)
                                {
                                    effect.Init(target.own as CharacterObject);
                                }

                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject));
                            }
                            break;
                        case eSpellEffectTarget.AllyArea:
                            // AllyArea places the effect under the area pivot for the caster's
                            // camp, indexed by the camp's code.
                            var allyObject = actor.userCamp;
                            var index = allyObject.camp.Code();

                            instantiateObject = MonoBehaviour.Instantiate(loadedObject, effectObject.offset, Quaternion.identity);
                            instantiateObject.transform.SetParent(SingletonMonoBehaviour<CharacterManager>.Instance.areaEffectPivot[index].transform, false);

                            // A negative duration marks a lasting camp effect tracked in
                            // campEffectList by command. The first instance is stored with
                            // keepTurn taken from spellParam[0]. A repeat of the same command only
                            // refreshes keepTurn and removes the new instance after -duration
                            // seconds, so a duration of -2 removes it after 2 s.
                            if(effectObject.duration < 0)
                            {
                                var effectInfo = allyObject.campEffectList.Find(info => info.command == spellEntity.command);
                                if (effectInfo == null)
                                {
                                    effectInfo = new CampObject.CampEffectInfo();
                                    effectInfo.effectObject = instantiateObject;
                                    effectInfo.command = spellEntity.command;
                                    // spellParam[0] must hold an integer string, or int.Parse
                                    // throws.
                                    effectInfo.keepTurn = int.Parse(actor.spellParam[0]);
                                    allyObject.campEffectList.Add(effectInfo);
                                }
                                else
                                {
                                    effectInfo.keepTurn = int.Parse(actor.spellParam[0]);
                                    ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, -effectObject.duration));
                                }
                            }
                            else
                            {
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject));
                            }
                            break;
                        case eSpellEffectTarget.EnemyArea:
                            // EnemyArea uses the camp opposing the caster, found through
                            // TurnManager, with the same lasting-effect rule as AllyArea.
                            var enemyObject = Singleton<TurnManager>.Instance.GetOpposingCamp(actor.userCamp.camp);
                            var oppIndex = enemyObject.camp.Code();

                            instantiateObject = MonoBehaviour.Instantiate(loadedObject, effectObject.offset, Quaternion.identity);
                            instantiateObject.transform.SetParent(SingletonMonoBehaviour<CharacterManager>.Instance.areaEffectPivot[oppIndex].transform, false);

                            if (effectObject.duration < 0)
                            {
                                var effectInfo = enemyObject.campEffectList.Find(info => info.command == spellEntity.command);
                                if (effectInfo == null)
                                {
                                    effectInfo = new CampObject.CampEffectInfo();
                                    effectInfo.effectObject = instantiateObject;
                                    effectInfo.command = spellEntity.command;
                                    effectInfo.keepTurn = int.Parse(actor.spellParam[0]);
                                    enemyObject.campEffectList.Add(effectInfo);
                                }
                                else
                                {
                                    effectInfo.keepTurn = int.Parse(actor.spellParam[0]);
                                    ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, -effectObject.duration));
                                }
                            }
                            else
                            {
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject));
                            }
                            break;
                    }

                    // Each sound starts on its own coroutine after its own delay, independent of
                    // the waits below.
                    for (int i = 0; i < effectObject.sounds.Count; i++)
                    {
                        ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectObject.sounds[i].soundDelayTime, effectObject.sounds[i].soundName));
                    }

                    // Results are applied after applyTime, and the queue is held for duration
                    // more. With applyTime 0.5 and duration 1, damage lands at 0.5 s and the next
                    // step can start at 1.5 s of scaled time.
                    yield return new WaitForSeconds(effectObject.applyTime);
                    {
                        Apply(effectObject.damageName);
                        yield return new WaitForSeconds(effectObject.duration);
                    }

                    SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
                }
                else if (effectBase.GetType() == typeof(SpellEffect.EffectSound))
                {
                    SpellEffect.EffectSound effectObject = effectBase as SpellEffect.EffectSound;

                    for (int i = 0; i < effectObject.sounds.Count; i++)
                    {
                        ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectObject.sounds[i].soundDelayTime, effectObject.sounds[i].soundName));
                    }

                    // Sound-only effects apply at once with "None", so targets get no damage
                    // action.
                    Apply(damageName);
                    SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
                }
            }
            else
            {
                // Effects exist for this unit index, but none has a matching spell order.
                Apply(damageName);
                SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
            }
        }
        else
        {
            // No effects are registered for this unit index.
            Apply(damageName);
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        }
    }

    IEnumerator DelaySoundPlay(float time, string sound)
    {
        yield return new WaitForSeconds(time);
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySFXSound(sound);
    }

    /// <summary>
    /// Waits the given scaled seconds, then applies the spell with the given damage name.
    /// </summary>
    IEnumerator DelayApply(float time, string damageName)
    {
        yield return new WaitForSeconds(time);
        Apply(damageName);
    }

    IEnumerator DelayCastEffectRemove(float time, GameObject go)
    {
        yield return new WaitForSeconds(time);

        // A Unity object destroyed elsewhere during the wait compares equal to null, so it is not
        // destroyed twice.
        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    /// <summary>
    /// A _delayTime of 0 means the wait is the longest start delay plus start lifetime among the
    /// effect's particle systems. Systems of 0.2+1.0 and 0+1.5 give 1.5 s, and no particle systems
    /// give 0. Any other value is used as given.
    /// </summary>
    IEnumerator DelayRemoveEffect(GameObject go, float _delayTime = 0)
    {
        ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();

        float delayTime = 0;

        if(_delayTime == 0)
        {
            for (int i = 0; i < ps.Length; i++)
            {
                float tempDelayTime = ps[i].main.startDelayMultiplier + ps[i].main.startLifetimeMultiplier;
                if (tempDelayTime > delayTime)
                {
                    delayTime = tempDelayTime;
                }
            }
        }
        else
        {
            delayTime = _delayTime;
        }

        yield return new WaitForSeconds(delayTime);

        if (go != null)
        {
            // Emission stops first and the object is destroyed one second later, so particles
            // already emitted can fade out.
            DisableParticleEmission(go);

            UnityEngine.Object.Destroy(go, 1f);
        }
    }

    void DisableParticleEmission(GameObject go)
    {
        ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();

        for (int i = 0; i < ps.Length; i++)
        {
            var em = ps[i].emission;
            em.enabled = false;
        }
    }

    /// <summary>
    /// Handles one projectile hit: the projectile fades and is destroyed after 2 s, and the spell
    /// is applied to that target with its own parameters. A damage action follows, and the last hit
    /// releases the queue lock.
    /// </summary>
    void ProjectileComplete(GameObject go, CharacterObject targetObject, SpellEffect.EffectProjectile effectProjectile)
    {
        DisableParticleEmission(go);
        UnityEngine.Object.Destroy(go, 2f);

        SpellExtention spellExtention = new SpellExtention();
        spellExtention.ApplySpell(actor, spellResultNoti.spell_data.card_index, spellEntity,
            targetObject.spellObject, targetObjects[targetObject.spellObject], false);
        
        targetObject.DamagedAction(2, effectProjectile.damageName);

        completeCount = completeCount - 1;

        if(completeCount == 0)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        }
    }

    /// <summary>
    /// With no targets, the spell is applied once with a null target and null parameters; otherwise
    /// it is applied to each target with that target's parameters.
    /// </summary>
    private void Apply(string damageName)
    {
        SpellExtention spellExtention = new SpellExtention();
        if (targetObjects.Count == 0)
        {
            spellExtention.ApplySpell(actor, spellResultNoti.spell_data.card_index, spellEntity, null, null, false);
        }
        else
        {
            foreach (var target in targetObjects.Keys)
            {
                spellExtention.ApplySpell(actor, spellResultNoti.spell_data.card_index, spellEntity, target, targetObjects[target], false);

                // A damage action plays only for a real damage name, so null, "None" and the empty
                // string all skip it.
                if (damageName != null && damageName.Equals("None") == false && damageName.Equals(string.Empty) == false)
                {
                    (target.own as CharacterObject).DamagedAction(2, damageName);
                }
            }
        }
    }
}
