/*
 * Plays a spell card's effects and applies its spell as one step of the sequence queue. Action
 * starts the ApplySpellWithEffect coroutine, which locks the queue and may flash the caster's HUD
 * icon. It then spawns the cast effect registered with spellOrder -1 and looks up the effect
 * matching the spell's own order. A projectile effect fires one projectile per target and applies
 * the spell in ProjectileComplete as each arrives, unlocking after the last one. A normal effect
 * spawns visuals, waits applyTime, runs Apply, waits duration and unlocks; a sound-only effect or
 * no effect applies at once. completeCount links the firing loop to the projectile callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SequenceObjContainer : SequenceInfoBase
{
    #region param
    /// <summary>
    /// Key into EffectManager.spellEffectCollection for this card's effects, and also passed
    /// through to every ApplySpell call.
    /// </summary>
    private string cardIndex { get; set; }

    /// <summary>
    /// An empty list makes Apply call ApplySpell once with a null target, while a projectile effect
    /// with no targets only releases the queue lock without applying anything.
    /// </summary>
    private List<SpellObject> targetObjects { get; set; }
    /// <summary>
    /// Supplies the spell entity (trigger, spellOrder, three command params) and the caster's spell
    /// object; ApplySpellWithEffect may overwrite _ownSpellObject on this shared object.
    /// </summary>
    private SpellExtention exSpell { get; set; }

    private bool castEffect { get; set; }

    #endregion

    /// <summary>
    /// Projectiles still in flight. It is set to the target count before firing, and each
    /// ProjectileComplete decrements it. With 3 targets it goes 3, 2, 1, 0, and only the third
    /// arrival unlocks the queue and queues the cleanup steps.
    /// </summary>
    private int completeCount;

    /// <summary>
    /// Only stores its arguments; nothing is spawned or applied until Action runs.
    /// </summary>
    public SequenceObjContainer(string cardIndex, List<SpellObject> targetObjects, SpellExtention exSpell, bool castEffect)
    {
        this.cardIndex = cardIndex;
        this.targetObjects = targetObjects;
        this.exSpell = exSpell;
        this.castEffect = castEffect;
    }

    /// <summary>
    /// The coroutine runs on the shared ExCoroutine host. Unity runs it synchronously up to its
    /// first yield, so the queue lock is already held when Action returns.
    /// </summary>
    public override void Action()
    {
        ExCoroutine.Instance.StartCoroutine(ApplySpellWithEffect());
    }

    /// <summary>
    /// Removes the cast effect after a fixed time. The null check relies on Unity's overloaded
    /// equality, which also reports an already destroyed object as null.
    /// </summary>
    private IEnumerator DelayCastEffectRemove(float time, GameObject go)
    {
        yield return new WaitForSeconds(time);
        if (go != null)
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    /// <summary>
    /// Turns off emission on every child particle system, so particles already emitted can finish
    /// while the caller's delayed Destroy is pending.
    /// </summary>
    private void DisableParticleEmission(GameObject go)
    {
        ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem p in ps)
        {
            ParticleSystem.EmissionModule emission = p.emission;
            emission.enabled = false;
        }
    }

    /// <summary>
    /// Called by ProjectileManager.Fire once for each projectile. It stops and later destroys that
    /// projectile, then applies the spell to the single target it carries. It then plays the damage
    /// reaction named by the projectile effect.
    /// </summary>
    private void ProjectileComplete(GameObject go, CharacterObject targetObject, SpellEffect.EffectProjectile effectProjectile)
    {
        DisableParticleEmission(go);
        UnityEngine.Object.Destroy(go, 2f);
        List<string> param = new List<string>();
        // The three command params are passed as a list in fixed order 1, 2, 3.
        param.Add(exSpell._entity.commandParam1);
        param.Add(exSpell._entity.commandParam2);
        param.Add(exSpell._entity.commandParam3);
        exSpell.ApplySpell(exSpell._ownSpellObject, cardIndex, exSpell._entity, targetObject.spellObject, param, true);

        targetObject.DamagedAction(2, effectProjectile.damageName);

        // Only the call that brings the counter to zero unlocks the queue. _ClearUnit and
        // UnitPositionSort are queued as separate later sequences, not run here.
        completeCount--;
        if (completeCount == 0)
        {
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
            SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance._ClearUnit, 0f), 0, -1);
            SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort, 0f), 0, -1);
        }
    }

    /// <summary>
    /// Applies the spell to each target in turn with the entity's three command params. When the
    /// damage name is set, it also plays that damage reaction on each target. It then queues
    /// _ClearUnit. The sound-only and no-effect paths pass "None", so they never trigger a damage
    /// reaction.
    /// </summary>
    private void Apply(string damageName)
    {
        List<string> param = new List<string>();
        param.Add(exSpell._entity.commandParam1);
        param.Add(exSpell._entity.commandParam2);
        param.Add(exSpell._entity.commandParam3);

        if (targetObjects.Count == 0)
        {
            exSpell.ApplySpell(exSpell._ownSpellObject, cardIndex, exSpell._entity, null, param, true);
        }
        else
        {
            for (int i = 0; i < targetObjects.Count; i++)
            {
                exSpell.ApplySpell(exSpell._ownSpellObject, cardIndex, exSpell._entity, targetObjects[i], param, true);

                // Null, empty and the literal "None" all mean no damage reaction. The cast assumes
                // each target's owner is a CharacterObject.
                if (damageName != null && !damageName.Equals("None") && !damageName.Equals(string.Empty))
                {
                    ((targetObjects[i].own as CharacterObject)).DamagedAction(2, damageName);
                }
            }
        }
        // Queued rather than called, so the unit cleanup runs as a later sequence after the caller
        // releases the queue lock.
        SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance._ClearUnit, 0f), 0, -1);
    }

    /// <summary>
    /// Removes a spawned effect once its particles are done. With _delayTime 0 it waits for the
    /// longest startDelay + startLifetime among child systems; otherwise it waits the given time.
    /// Example: systems of 0.2+1.0 and 0+1.5 make it wait 1.5 s. It then stops emission and
    /// destroys the object 1 s later.
    /// </summary>
    private IEnumerator DelayRemoveEffect(GameObject go, float _delayTime = 0f)
    {
        ParticleSystem[] ps = go.GetComponentsInChildren<ParticleSystem>();
        float delayTime = 0f;

        if (_delayTime == 0f)
        {
            for (int i = 0; i < ps.Length; i++)
            {
                float PSTime = ps[i].main.startDelayMultiplier + ps[i].main.startLifetimeMultiplier;
                if (PSTime > delayTime)
                {
                    delayTime = PSTime;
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
            DisableParticleEmission(go);
            UnityEngine.Object.Destroy(go, 1f);
        }
    }

    /// <summary>
    /// The whole spell presentation. Each branch that applies the spell also releases the queue
    /// lock taken here, at the point where its effect is considered finished.
    /// </summary>
    private IEnumerator ApplySpellWithEffect()
    {
        string damageName = "None";

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true, 0);

        // For this trigger the caster is replaced by the hero of the caster's camp. Every later
        // spawn position, HUD check and ApplySpell call therefore uses the hero, and the change
        // persists on exSpell.
        if (exSpell._entity.trigger == eSpellTrigger.a0102)
        {
            exSpell._ownSpellObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(exSpell._ownSpellObject.userCamp.camp).spellObject;
        }

        // 유닛 캐스트 스킬(CP 소모 스킬) 사용시 아이콘 깜빡임 처리
        if (exSpell._ownSpellObject.own.GetType() == typeof(UnitObject))
        {
            UnitObject unitObject = exSpell._ownSpellObject.own as UnitObject;
            // Pauses the spell for 0.6 s so the icon flash is seen before any effect starts.
            if (unitObject.shouldHudIconTwinkle)
            {
                unitObject.hudObject.TwinkleAbilityIcon();
                yield return new WaitForSeconds(0.6f);
            }
        }

        if (SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection.ContainsKey(cardIndex))
        {
            // The cast effect is the entry with spellOrder -1 and is cast straight to
            // EffectNormal, so such an entry must be an EffectNormal or the cast throws
            // InvalidCastException.
            SpellEffect.EffectNormal effectObject = (SpellEffect.EffectNormal)SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection[cardIndex].Find
            (
               delegate (SpellEffect.EffectBase compareObject)
               {
                   return compareObject.spellOrder == -1;
               }
            );

            if (effectObject != null)
            {
                if (effectObject.delayTime != 0)
                {
                    // This delay postpones the main effect and the spell application too, since
                    // the coroutine itself waits here.
                    yield return new WaitForSeconds(effectObject.delayTime);
                }

                GameObject loadedObject = ResourceLoader.Load<GameObject>("Effect", effectObject.path, effectObject.effectName + ".prefab", ResourceLoader.eResourceLocation.External);
                GameObject instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject);
                // Attached to the caster's bottom pivot with worldPositionStays false, so it
                // follows the caster. It is removed after a fixed 5 s regardless of the prefab's
                // particle lifetimes.
                instantiateObject.transform.SetParent((exSpell._ownSpellObject.own as CharacterObject).pivots[ePivot.Bottom].transform, false);
                ExCoroutine.Instance.StartCoroutine(DelayCastEffectRemove(5f, instantiateObject));
            }
        }

        if (SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection.ContainsKey(cardIndex))
        {
            SpellEffect.EffectBase effectBase = SingletonMonoBehaviour<EffectManager>.Instance.spellEffectCollection[cardIndex].Find
            (
               delegate (SpellEffect.EffectBase compareObject)
               {
                   // The main effect is the entry whose spellOrder equals the entity's; the -1
                   // cast entry only matches when the entity's spellOrder is also -1.
                   return compareObject.spellOrder == exSpell._entity.spellOrder;
               }
            );

            if (effectBase != null)
            {
                if (effectBase.delayTime != 0)
                {
                    yield return new WaitForSeconds(effectBase.delayTime);
                }

                // The type checks compare exact types, so a subclass of these effect types matches
                // none of the branches.
                if (effectBase.GetType() == typeof(SpellEffect.EffectProjectile))
                {
                    if (targetObjects.Count > 0)
                    {
                        SpellEffect.EffectProjectile effectObject = effectBase as SpellEffect.EffectProjectile;
                        // Set before any Fire call so every ProjectileComplete callback decrements
                        // a counter that already holds the full target count.
                        completeCount = targetObjects.Count;
                        for (int i = 0; i < targetObjects.Count; i++)
                        {
                            GameObject loadedObject = ResourceLoader.Load<GameObject>("Effect", effectObject.path, effectObject.effectName + ".prefab", ResourceLoader.eResourceLocation.External);
                            GameObject instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject);
                            // ProjectileComplete is the callback, so the spell application and the
                            // final unlock are deferred to the projectiles, and this coroutine
                            // ends without unlocking.
                            SingletonMonoBehaviour<ProjectileManager>.Instance.Fire(instantiateObject, exSpell._ownSpellObject.own as CharacterObject, targetObjects[i].own as CharacterObject, effectObject, ProjectileComplete);
                        }

                        for (int i = 0; i < effectObject.sounds.Count; i++)
                        {
                            ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectObject.sounds[i].soundDelayTime, effectObject.sounds[i].soundName));
                        }
                    }
                    else
                    {
                        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
                    }
                }
                else if (effectBase.GetType() == typeof(SpellEffect.EffectNormal))
                {
                    SpellEffect.EffectNormal effectObject = effectBase as SpellEffect.EffectNormal;
                    GameObject loadedObject = null;
                    // A None target spawns nothing, so the prefab is loaded only for the cases
                    // that instantiate it.
                    if(effectObject.target != eSpellEffectTarget.None)
                    {
                        loadedObject = ResourceLoader.Load<GameObject>("Effect", effectObject.path, effectObject.effectName + ".prefab", ResourceLoader.eResourceLocation.External);
                    }
                    switch (effectObject.target)
                    {
                        case eSpellEffectTarget.None:
                            break;

                        case eSpellEffectTarget.Position: // 캐릭터 면적 카드 효과 
                            // Spawned at the CharacterManager center pivot plus the effect offset,
                            // unparented, and removed after its particles' lifetime.
                            GameObject instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject, SingletonMonoBehaviour<CharacterManager>.Instance.centerPicot.transform.position + effectObject.offset, Quaternion.identity);
                            ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, 0f));
                            break;

                        case eSpellEffectTarget.Target:
                            for (int i = 0; i < targetObjects.Count; i++)
                            {
                                // One instance per target at that target's position plus the
                                // offset. A HudEffector on the prefab is bound to its target
                                // character.
                                GameObject tempInstantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject, targetObjects[i].own.transform.position + effectObject.offset, Quaternion.identity);

                                HudEffector hudEffector = tempInstantiateObject.GetComponent<HudEffector>();
                                if (hudEffector != null)
                                {
                                    hudEffector.Init(targetObjects[i].own as CharacterObject);
                                }
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(tempInstantiateObject, 0f));
                            }
                            break;

                        case eSpellEffectTarget.AllyArea:
                            int camp = exSpell._ownSpellObject.userCamp.camp.Code();
                            // Spawned at the offset and then parented with worldPositionStays
                            // false, so the offset ends up local to the caster camp's area pivot,
                            // indexed by the camp code.
                            instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject, effectObject.offset, Quaternion.identity);
                            instantiateObject.transform.SetParent(SingletonMonoBehaviour<CharacterManager>.Instance.areaEffectPivot[camp].transform, false);

                            if (effectObject.duration < 0f) // -가 붙으면 스킬 적용에 대한 딜레이 효과 사용
                            {
                                // Example: duration -2 removes the area effect after a 2 s wait,
                                // then a 1 s destroy delay.
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, -effectObject.duration));
                            }
                            else
                            {
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, 0));
                            }
                            break;

                        case eSpellEffectTarget.EnemyArea:
                            // The area pivot is chosen by the opposing team's active camp, as
                            // resolved by TurnManager for the caster's camp.
                            int opCamp = Singleton<TurnManager>.Instance.GetOpposingTeamActiveCamp(exSpell._ownSpellObject.userCamp.camp).Code();
                            instantiateObject = (GameObject)UnityEngine.Object.Instantiate(loadedObject, effectObject.offset, Quaternion.identity);
                            instantiateObject.transform.SetParent(SingletonMonoBehaviour<CharacterManager>.Instance.areaEffectPivot[opCamp].transform, false);
                            if (effectObject.duration < 0f)
                            {
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, -effectObject.duration));
                            }
                            else
                            {
                                ExCoroutine.Instance.StartCoroutine(DelayRemoveEffect(instantiateObject, 0));
                            }
                            break;

                    }
                    for (int i = 0; i < effectObject.sounds.Count; i++)
                    {
                        ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectObject.sounds[i].soundDelayTime, effectObject.sounds[i].soundName));
                    }
                    // applyTime separates the visuals from the spell taking effect, and duration
                    // holds the queue after it. Example: applyTime 0.5 and duration 1 apply at 0.5
                    // s and unlock at 1.5 s, counted after any delayTime.
                    yield return new WaitForSeconds(effectObject.applyTime);

                    Apply(effectObject.damageName);

                    yield return new WaitForSeconds(effectObject.duration);

                    SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
                }
                else if(effectBase.GetType() == typeof(SpellEffect.EffectSound))
                {
                    // Sounds are scheduled, then the spell is applied and the queue unlocked in
                    // the same frame, without waiting for the sounds.
                    SpellEffect.EffectSound effectObject = effectBase as SpellEffect.EffectSound;                   
                    for (int i = 0; i < effectObject.sounds.Count; i++)
                    {
                        ExCoroutine.Instance.StartCoroutine(DelaySoundPlay(effectObject.sounds[i].soundDelayTime, effectObject.sounds[i].soundName));
                    }
                    Apply(damageName);
                    SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
                }
            }
            else
            {
                // A card with an effect list but no entry for this spellOrder applies immediately
                // and unlocks.
                Apply(damageName);
                SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
            }
        }
        else
        {
            Apply(damageName);
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false, 0);
        }
    }

    /// <summary>
    /// Runs independently of the queue lock, so a sound may play after the sequence has already
    /// released the queue.
    /// </summary>
    private IEnumerator DelaySoundPlay(float time, string sound)
    {
        yield return new WaitForSeconds(time);
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySFXSound(sound);
    }

    /// <summary>
    /// Waits the given time and then runs Apply; it takes and releases no queue lock itself.
    /// </summary>
    private IEnumerator DelayApply(float time, string damageName)
    {
        yield return new WaitForSeconds(time);
        Apply(damageName);
    }
}
