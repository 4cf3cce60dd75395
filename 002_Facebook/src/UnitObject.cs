/*
 * Manages one summoned battlefield unit that derives from CharacterObject. It covers setup, stat
 * display, movement, attacks, status effects, buff bookkeeping and death. Initialize runs once and
 * builds the collections, pivots, collider and event control; Prepare then readies the unit for
 * each summon, and DeInitialize nulls those collections. An attack goes AttackToTarget or
 * AttackToHero, then SetPosition and its move coroutine, then OnMoveComplete and
 * AttackImmediately. The status list, effectList, HUD icons and buffInfo are kept in step by
 * ApplySpecialStatus and RemoveSpecialStatus. Spell triggers are raised through SpellManager from
 * CalcHP, PostAttack and DieProcess.
 */
using uTools;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitObject : CharacterObject
{
    public GameObject modelPrefab;
    public GameObject activeCursor;
    public GameObject frontLineCursor;

    /// <summary>
    /// The CurAT and CurHP setters write to this HUD, so it must be assigned before either setter
    /// runs; Prepare assigns it before setting the stats.
    /// </summary>
    public HUDUnitStatObject hudObject;

    public UnitEventControl getUnitEvent()
    {
        return unitEvent;
    }

    // 변경되는 AT 값.
    public override int CurAT
    {
        get { return curAT; }
        set
        {
            // The colour compares the new value with the table value entity.at, not with the
            // previous CurAT. With entity.at 3, setting 5 tweens green, 2 tweens yellow, and 3
            // tweens back to white. Each tween starts from the text's current colour, so quick
            // changes blend.
            if (value == entity.at)
                TweenColor.Begin(hudObject.textGameObjectAT, hudObject.textAT.color, Color.white, 0.3f);
            else if (value > entity.at)
                TweenColor.Begin(hudObject.textGameObjectAT, hudObject.textAT.color, Color.green, 0.3f);
            else if (value < entity.at)
                TweenColor.Begin(hudObject.textGameObjectAT, hudObject.textAT.color, Color.yellow, 0.3f);

            curAT = value;
            hudObject.textAT.text = curAT.ToString();
        }
    }
    // 변경되는 HP 값.
    public override int CurHP
    {
        get { return curHP; }
        // curHP is stored before the colour is chosen, so the checks below use the new value.
        // Green needs HP at or above maxHP and above entity.hp (maxHP 6, entity.hp 4, HP 6). Full
        // HP at the table value is white (maxHP 4, entity.hp 4, HP 4). Anything below maxHP is
        // red, e.g. HP 3 with maxHP 4.
        set
        {
            curHP = value;
            hudObject.textHP.text = curHP.ToString();

            if (curHP >= maxHP)
            {
                if(curHP > entity.hp)
                    TweenColor.Begin (hudObject.textGameObjectHP, hudObject.textHP.color, Color.green, 0.3f);
                else
                    TweenColor.Begin(hudObject.textGameObjectHP, hudObject.textHP.color, Color.white, 0.3f);
            }
            else
            {
                TweenColor.Begin(hudObject.textGameObjectHP, hudObject.textHP.color, Color.red, 0.3f);
            }
        }
    }
    // 변경되는 HP 최대치
    public override int MaxHP
    {
        // A plain store: changing the ceiling neither clamps curHP nor refreshes the HUD. Callers
        // therefore set MaxHP before CurHP so the HP colour is judged against the new ceiling.
        get { return maxHP; }
        set { maxHP = value; }
    }

    public SkinnedMeshRenderer skinnedMeshRenderer;
    public Material orgMaterial;

    public bool arrivePosition = false;
    public bool isDie = false;
    /// <summary>
    /// Filled by DieProcess with the TurnManager turn at the moment of death.
    /// </summary>
    public int dieTurn = 0;

    public int addedAT = 0;

    /// <summary>
    /// Resting emission colour: Prepare writes it to the material, and removing c0310 fades the
    /// material back to it.
    /// </summary>
    public Color emissionColor = Color.black;
    /// <summary>
    /// When StaticVariable.isNet is set, IsAvailableAttack returns this flag unchanged; TurnEnd
    /// clears it.
    /// </summary>
    public bool canAttack = false;
    /// <summary>
    /// Prepare and ChangeTeam set this and PrepareAttack clears it; while it is set,
    /// IsAvailableAttack's offline check refuses to attack.
    /// </summary>
    public bool asleep = false;
    public int buffAT
    {
        get;
        set;
    }
    public int buffHP
    {
        get;
        set;
    }
    /// <summary>
    /// Assigned by Initialize; Prepare resizes the same BoxCollider through a local lookup, and
    /// DieProcess destroys the component.
    /// </summary>
    public BoxCollider unitCollider;
    /// <summary>
    /// Set by Prepare when the card's HUD ability icon value is above 100.
    /// </summary>
    public bool shouldHudIconTwinkle = false;

    // 유닛이 포지션이 이동 가능한지?
    public bool isDetach = false;

    // 공격 횟수
    public int attackCount = 0;

    // 현재 자신 팀에 적용 중인 마법력
    public int myTeamMagicPower = 0;
    // 현재 적 팀에 적용 중인 마법력계
    public int opposingTeamMagicPower = 0;

    public bool updateBorder = true;

    /// <summary>
    /// Groups of BuffInfo entries, one per spell sequence number, each holding a list of commands;
    /// see AddBuffInfo for how groups are merged.
    /// </summary>
    public List<BuffInfo> buffInfo;
    /// <summary>
    /// Decremented after each use by ApplySpecialStatus, giving local entries -1, -2, -3 and so on.
    /// On AddBuffInfo's non-buff path each one therefore starts its own group instead of joining an
    /// earlier one.
    /// </summary>
    private int localBuffSeq = -1;

    // 유닛 이펙트 리스트.
    public Dictionary<string, GameObject> effectList;

    // 유닛 초기화
    public void Initialize(UnitTable.UnitTuple unitEntity, GameObject modelPrefab)
    {
        // Must run once before Prepare, because it creates effectList, buffInfo and pivots, which
        // Prepare and the status methods use. The SkinnedMeshRenderer is found among this object's
        // children, so the model must already be parented under it.
        animationComponent = modelPrefab.GetComponent<Animation>();
        skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();

        // Reading Renderer.material gives this renderer its own material instance, so the colour
        // and emission changes later affect only this unit.
        orgMaterial = skinnedMeshRenderer.material;

        this.modelPrefab = modelPrefab;

        // Turns on the emission keyword so that later _EmissionColor writes from Prepare and the
        // colour coroutines show on shaders that gate emission behind it.
        this.skinnedMeshRenderer.material.EnableKeyword("_EMISSION");
        this.skinnedMeshRenderer.receiveShadows = false;

        // Keeps the animation advancing while the renderer is off screen.
        animationComponent.cullingType = AnimationCullingType.AlwaysAnimate;

        this.unitEntity = unitEntity;

        effectList = new Dictionary<string, GameObject>();
        buffInfo = new List<BuffInfo>();
        
        // 피봇들을 추가 합니다.
        pivots = new Dictionary<ePivot, GameObject>();
        // Each ePivot whose string value names a child becomes a pivot, and values with no
        // matching child are skipped. DamagedAction indexes pivots[ePivot.Front] and
        // ApplySpecialStatus indexes Front and Head, so those children must exist or the lookup
        // throws KeyNotFoundException.
        var enums = ExEnum.GetEnumValues<ePivot>();
        for (int i = 0; i < enums.Length; i++) {
            GameObject findObject = gameObject.FindChild(enums[i].GetStringValue(), false);
            if(findObject != null) {
                ePivot key = (ePivot)enums[i];
                pivots.Add (key, findObject);
            }
        }

        // Default box; Prepare replaces size and centre according to camp and line.
        unitCollider = gameObject.AddComponent<BoxCollider>();
        unitCollider.size = new Vector3(1.5f, 2.5f, 1.5f);
        unitCollider.center = new Vector3(0f, 1f, 0f);
        // I.O.C Controller 를 추가 합니다.
        unitEvent = modelPrefab.AddComponent<UnitEventControl>();
        unitEvent.Initialize(this);

        // 스펠 오브젝트는 유닛 생성 시 동시에 만들어 둡니다.
        spellObject = new SpellObject();

        canAttack = false;
    }

    /// <summary>
    /// Tears down in an order that matters: RemoveSpell runs while effectList and buffInfo still
    /// exist, then remaining effects are destroyed and the collections nulled. After this the unit
    /// needs Initialize again before Prepare can be used.
    /// </summary>
    public void DeInitialize()
    {
        unitEvent.DeInitialize();

        spellObject.DestroySpell();
        RemoveSpell();
        spellObject = null;

        foreach(KeyValuePair<string, GameObject> item in effectList)
        {
            Destroy(item.Value);
        }

        effectList.Clear();
        effectList = null;

        buffInfo.Clear();
        buffInfo = null;

        pivots.Clear();
        pivots = null;

        if (hudObject != null)
        {
            SingletonMonoBehaviour<HUDManager>.Instance.RemoveHUD(hudObject);
        }
        hudObject = null;
    }

    // 유닛의 상태를 소환할 준비를 합니다.
    public void Prepare(string unitIndex, string guid,
        eCamp camp,
        int unitAT, int unitHP,
        SpellObject spellObject,
        HUDUnitStatObject hudObject, CardTable.CardTuple cardEneity, int line)
    {
        // 스펠 오브젝트 세팅
        if (spellObject == null)
        {
            // With no spell supplied, a new one is built from the card entry for the camp's
            // CampObject with a fresh Guid, and InitSpell binds it to this unit. A supplied spell
            // is reused and only its own field is repointed.
            this.spellObject = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(cardEneity, Singleton<CampController>.Instance.campObjects[(int)(camp)], Guid.NewGuid().ToString());
            this.spellObject.InitSpell(this);
        }
        else
        {
            this.spellObject = spellObject;
            this.spellObject.own = this;
        }

        // HUD 세팅.
        this.hudObject = hudObject;

        // MaxHP is set before CurHP so the HP setter colours against the new ceiling. For unitHP 5
        // both become 5, which shows green or white depending on entity.hp.
        CurAT = unitAT;
        baseAT = unitAT;
        MaxHP = unitHP;
        CurHP = unitHP;
        baseHP = unitHP;
        onlyOneTurnAT = 0;
        isAvailable = true;
        isDie = false;
        attackCount = 0;
        aliveTurn = 0;
        effectList.Clear();
        emissionColor = Color.black;
        // A freshly summoned unit cannot attack until PrepareAttack clears this.
        asleep = true;
        isDetach = false;
        shouldHudIconTwinkle = false;

        // Zero means no ability icon. Values above 100 also turn on twinkling and are reduced by
        // 100: 103 gives icon 3 with twinkle, 7 gives icon 7 without it, and exactly 100 stays 100
        // without twinkle.
        if (cardEneity.hudAbilityIcon != 0)
        {
            var icon = cardEneity.hudAbilityIcon;
            if (icon > 100)
            {
                shouldHudIconTwinkle = true;
                icon = icon - 100;
            }
            this.hudObject.SetAbilityIcon(icon);
        }

        // Resets tint to white and emission to black, clearing any colour a coroutine left on this
        // material.
        if (this.skinnedMeshRenderer.material.HasProperty("_Color"))
        {
            this.skinnedMeshRenderer.material.SetColor("_Color", new Color(1, 1, 1));
        }

        if (skinnedMeshRenderer.material.HasProperty("_EmissionColor"))
        {
             skinnedMeshRenderer.material.SetColor("_EmissionColor", emissionColor);
        }

        var unitCollider = gameObject.GetComponent<BoxCollider>();
        if (camp == CampController.myCamp)
        {
            if (line == 0)
            {
                unitCollider.size = new Vector3(1.5f, 1.6f, 1.5f);
                unitCollider.center = new Vector3(0f, 0.8f, 0f);
            }
            else
            {
                unitCollider.size = new Vector3(1.5f, 2.5f, 1.5f);
                unitCollider.center = new Vector3(0f, 1f, 0f);
            }
        }
        else
        {
            if (line == 0)
            {
                unitCollider.size = new Vector3(1.5f, 2.5f, 1.5f);
                unitCollider.center = new Vector3(0f, 1.25f, 0f);
            }
            else
            {
                unitCollider.size = new Vector3(1.5f, 2.3f, 1.5f);
                unitCollider.center = new Vector3(0f, 1.15f, 0f);
            }
        }


        // A new active cursor is taken from the pool on each Prepare and starts hidden; UnitEnable
        // and UnitDisable toggle it.
        activeCursor = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0031");
        activeCursor.transform.SetParent(gameObject.transform, false);
        ExObject.SetActive(activeCursor, false);

        frontLineCursor = null;

        if(line == 1)
        {
            frontLineCursor = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0032");
            frontLineCursor.transform.SetParent(gameObject.transform, false);
        }

        CleanBuffInfo();
    }

    // 유닛을 대기 상태로 만듭니다.
    public void Hibernation()
    {
        // Marks the unit unavailable and dead and strips its statuses and buff info; cursors, HUD
        // and collider are left as they are.
        isAvailable = false;
        isDie = true;

        RemoveSpell();
    }

    // ----------------------------------------------------------------------- //
    // 위치 이동 처리
    // ----------------------------------------------------------------------- //

    private Coroutine moveCoroutine;

    /// <summary>
    /// Cancels a move in progress; the cancelled move's callback is then never called.
    /// </summary>
    public void StopMoveCoroutine()
    {
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
            moveCoroutine = null;
        }
    }

    IEnumerator ComePosition(Vector3 position, Action callback)
    {
        // Each frame covers deltaTime × 20 of the remaining distance: at 60 fps about a third, so
        // 4 units shrinks to about 2.67, then 1.78, and so on. Once within 0.1 the position snaps.
        // A frame longer than 0.05 s makes the Lerp factor reach 1, and the unit arrives that
        // frame.
        float moveSpeed = 20;
        while (Vector3.Distance(transform.localPosition, position) > 0.1f)
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, position, Time.deltaTime * moveSpeed);

            yield return new WaitForEndOfFrame();
        }
        transform.localPosition = position;

        arrivePosition = true;
        if (callback != null)
        {
            callback();
        }

        // Cleared so a later SetPosition or StopMoveCoroutine does not try to stop a finished
        // routine.
        moveCoroutine = null;
    }

    // 유닛 위치 조정을 합니다.
    public void SetPosition(UnityEngine.Vector3 position, Action callback, bool isForce = false)
    {
        // A detached unit ignores moves completely and its callback is not invoked, so a caller
        // waiting on it (such as the attack path) does not continue.
        if (isDetach)
        {
            return;
        }

        // Only the newest move survives; a stopped move's callback never fires.
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
        }
        moveCoroutine = null;

        // A forced move snaps at once and runs the callback synchronously, before SetPosition
        // returns.
        if (isForce)
        {
            arrivePosition = true;

            transform.localPosition = position;

            if (callback != null)
            {
                callback();
            }
        }
        else
        {
            arrivePosition = false;
            moveCoroutine = StartCoroutine(ComePosition(position, callback));
        }
    }

    // 유닛 위치 인덱스 값을 이용해 유닛 위치조정을 합니다.
    public void SetPositionIndex(int positionIndex, int line, int unitCount, Action callback, bool isForce = false)
    {
        // Slots start at -(interval × unitCount / 2) and step by interval. With interval 2 and 3
        // units the start is -3, so indices 0, 1 and 2 land at x -3, -1 and 1.
        float interval = UnitManager.UnitPositionInterval;

        float startPosition = -(interval * unitCount / 2f);

        // Records the line in slot 0 and the index in slot 1 of this unit's unitPositionInfo
        // entry, which must already exist for its guid.
        SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[guid][0] = line;
        SingletonMonoBehaviour<UnitManager>.Instance.unitPositionInfo[guid][1] = positionIndex;

        Vector3 vec = new Vector3(startPosition + positionIndex * interval, 0f, 0f);

        SetPosition(vec, callback, isForce);
    }

    // 상대 유닛을 공격처리 합니다.
    public override void AttackToTarget(CharacterObject targetUnit, System.Action onComplete)
    {
        // attackType 1 attacks from where it stands. Any other type first walks to a point 4 units
        // from the target on the attacker's side, and then OnMoveComplete starts the attack.
        if(spellObject.entity.attackType == 1)
        {
            OnMoveComplete(targetUnit, onComplete);
        }
        else
        {
            float interestAngle = 50f;
            float attackRadius = 4f;

            Vector3 targetDirection;

            Vector3 temp = transform.position - targetUnit.transform.position;
            targetDirection = temp.normalized;

            Vector3 attackPosition = targetUnit.transform.position + targetDirection * attackRadius;

            // If the attacker is more than 50° off the target's forward, the approach point is
            // pulled to the 50° edge. The sign of the dot with the target's right picks the side:
            // an attacker directly behind and to the left ends at -50° yaw from the target's
            // forward, 4 units out.
            float angle = Vector3.Angle(targetUnit.transform.forward, targetDirection);
            if(angle > interestAngle)
            {
                float dot = Vector3.Dot(targetUnit.transform.right, targetDirection);

                float targetAngle;

                if(dot < 0)
                {
                    targetAngle = -interestAngle;
                }
                else
                {
                    targetAngle = interestAngle;
                }

                Vector3 vec = Quaternion.Euler(0f, targetAngle, 0f) * targetUnit.transform.forward;

                attackPosition = targetUnit.transform.position + vec * attackRadius;
            }

            // SetPosition works in local space, so the world point is converted through the
            // parent; the unit must have a parent transform.
            SetPosition(transform.parent.InverseTransformPoint(attackPosition), ( ) => { OnMoveComplete(targetUnit, onComplete); }, false);
        }

        // Both units turn to face each other at once, before any move has finished, on either
        // attack path.
        transform.LookAt(targetUnit.transform);
        targetUnit.transform.LookAt(transform);
    }

    // 플레이어 공격 처리
    public override void AttackToHero(CharacterObject targetUnit, System.Action onComplete)
    {
        // Steps 1 unit along the parent's forward and attacks from there. targetUnit must be a
        // HeroObject; otherwise the as cast yields null and reading dummyObject throws.
        Vector3 attackPosition = transform.position + transform.parent.forward * 1f;

        SetPosition(transform.parent.InverseTransformPoint(attackPosition), ( ) => { OnMoveComplete(targetUnit, onComplete); }, false);

        Vector3 lookPosition = (targetUnit as HeroObject).dummyObject.transform.position;

        // Puts the look target at world height 0 so a raised dummy does not tilt the unit upward.
        lookPosition = new Vector3(lookPosition.x, 0, lookPosition.z);
        transform.LookAt(lookPosition);
    }

    // 유닛 공격 처리 OnComplete
    void OnMoveComplete(CharacterObject targetUnit, System.Action callback)
    {
        // Runs from SetPosition's callback, so it is skipped when the move is cancelled or the
        // unit is detached.
        AttackImmediately(targetUnit, callback);
    }

    /// <summary>
    /// Shared by AttackImmediately, NextAnimation and PlayAnimation; starting a new animation
    /// routine stops the pending one, and its callback with it.
    /// </summary>
    private Coroutine attackAnimationCoroutine;

    public override void AttackImmediately(CharacterObject targetUnit, System.Action onComplete)
    {
        // Pre_Attack status changes are applied before the animation starts.
        preAttack();

        if (attackAnimationCoroutine != null)
        {
            StopCoroutine(attackAnimationCoroutine);
        }

        attackAnimationCoroutine = StartCoroutine(WaitForAttack(eUnitAnimation.Attack.GetStringValue(), eUnitAnimation.Idle.GetStringValue(), targetUnit, onComplete));
    }

    IEnumerator NextAnimation(object arg)
    {
        // Arguments come packed in a Hashtable because the routine is started by name, which
        // passes a single object.
        var someVals = (Hashtable)arg;
        var animationName = (string)someVals["animationName"];
        var nextAnimationName = (string)someVals["nextAnimationName"];
        var action = (Action)someVals["action"];

        animationComponent.CrossFade(animationName, 0.3f);

        // The next clip is started 0.3 s before this one ends so the crossfade overlaps its tail:
        // a 1.2 s clip waits 0.9 s.
        yield return new WaitForSeconds(animationComponent[animationName].length - 0.3f);

        animationComponent.CrossFade(nextAnimationName, 0.3f);
        attackAnimationCoroutine = null;

        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Nothing plays while UnitManager's animation lock is set. An Idle request does nothing at
    /// all. A clip that is already playing is not restarted. Otherwise any pending attack routine
    /// is stopped, its callback never runs, and the clip plays followed by Idle.
    /// </summary>
    public void PlayAnimation(eUnitAnimation ani, Action action = null)
    {
        if (SingletonMonoBehaviour<UnitManager>.Instance.isAnimationLock)
        {
            return;
        }

        if (ani != eUnitAnimation.Idle)
        {
            if (animationComponent.IsPlaying(ani.GetStringValue()))
            {
                return;
            }

            if (attackAnimationCoroutine != null)
            {
                StopCoroutine(attackAnimationCoroutine);
            }

            Hashtable someVals = new Hashtable();
            someVals.Add("animationName", ani.GetStringValue());
            someVals.Add("nextAnimationName", eUnitAnimation.Idle.GetStringValue());
            someVals.Add("action", action);

            attackAnimationCoroutine = StartCoroutine("NextAnimation", someVals);
        }
    }

    public void UnitEnable()
    {
        // activeInHierarchy is also false when a parent is inactive, in which case SetActive(true)
        // is still issued.
        if (!activeCursor.activeInHierarchy)
        {
            ExObject.SetActive(activeCursor, true);
        }
    }

    public void UnitDisable()
    {
        if (activeCursor.activeInHierarchy)
        {
            ExObject.SetActive(activeCursor, false);
        }
    }

    // Function for setting damaged emission color
    IEnumerator CoroutineSetDamagedColor(Color colorTo, float duration)
    {
        // Flash effect: the emission jumps to colorTo and eases back with SmoothStep over
        // duration. The restore colour is whatever the material held when the routine began.
        // Materials without _EmissionColor are left untouched.
        float timer = 0.0f;

        if (skinnedMeshRenderer.material.HasProperty("_EmissionColor"))
        {
            Color colorFrom = skinnedMeshRenderer.material.GetColor("_EmissionColor");
            skinnedMeshRenderer.material.SetColor("_EmissionColor", colorTo);
            while (timer < duration)
            {
                Color colorValue = Color.Lerp(colorTo, colorFrom, Mathf.SmoothStep(0.0f, 1.0f, timer / duration));
                timer += Time.deltaTime;
                skinnedMeshRenderer.material.SetColor("_EmissionColor", colorValue);
                yield return null;
            }
            skinnedMeshRenderer.material.SetColor("_EmissionColor", colorFrom);
        }
    }

	// Function for setting emission color
	IEnumerator CoroutineSetEmissionColor(Color colorTo, float duration)
	{
		// Eases the emission from its current value to colorTo with SmoothStep and then writes
		// colorTo exactly, so the end state does not depend on frame timing.
		float timer = 0.0f;

		if (skinnedMeshRenderer.material.HasProperty("_EmissionColor"))
		{
			Color colorFrom = skinnedMeshRenderer.material.GetColor("_EmissionColor");
			while (timer < duration)
			{
				Color colorValue = Color.Lerp(colorFrom, colorTo, Mathf.SmoothStep(0.0f, 1.0f, timer / duration));
				timer += Time.deltaTime;
				skinnedMeshRenderer.material.SetColor("_EmissionColor", colorValue);
				yield return null;
			}
			skinnedMeshRenderer.material.SetColor("_EmissionColor", colorTo);
		}
	}

	public void SetDamagedColor()
    {
        // A 0.15 s grey (0.5, 0.5, 0.5) emission flash.
        StartCoroutine(CoroutineSetDamagedColor(new Color(0.5f, 0.5f, 0.5f), 0.15f));
    }

    /// <summary>
    /// Takes object because it is started by name; the effect returns to the EffectManager pool
    /// after 2 s.
    /// </summary>
    private IEnumerator DelayDamageEffectDisable(object effectObject)
    {
        yield return new WaitForSeconds(2.0f);

        SingletonMonoBehaviour<EffectManager>.Instance.PushEffect((GameObject)effectObject);
    }

    // 데미지를 입었을 때 호출 됩니다.
    public override void DamagedAction(int at, string damageName)
    {
        GameObject damageObject;

        // An empty name or "None" falls back to the default hit effect; the effect is parented to
        // the Front pivot.
        if (String.IsNullOrEmpty(damageName) || damageName == "None")
        {
            damageObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Damage, "eff_02_0001");
        }
        else
        {
            damageObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Damage, damageName);
        }
        damageObject.transform.SetParent(pivots[ePivot.Front].transform, false);

        StartCoroutine("DelayDamageEffectDisable", damageObject);

        SetDamagedColor();

        iTween.PunchPosition(gameObject, iTween.Hash("z", 1.2f, "time", 0.5f));

		// The shake ID is chosen from the damage amount; a null ID means no shake.
		string ID = SingletonMonoBehaviour<EffectManager>.Instance.GetDamageCameraShakeID( at );

        if (ID != null)
            SingletonMonoBehaviour<CameraManager>.Instance.CameraShake(ID);
    }

    // 유닛 공격준비를 합니다.
    public void PrepareAttack()
    {
        // 유닛을 깨웁니다.
        asleep = false;
        // Called at the start of the unit's own turn: resets the per-turn attack count and counts
        // another turn alive.
        attackCount = 0;
        aliveTurn++;
    }

    /// <summary>
    /// Moves base and current AT by the same delta, which may be negative: base 3 and current 4
    /// with +2 become 5 and 6. Zero returns early, so the HUD does not re-tween.
    /// </summary>
    public void IncreaseAT(int value)
    {
        if (value == 0)
            return;

        baseAT += value;
        CurAT += value;
    }

    /// <summary>
    /// MaxHP rises before CurHP so the HP setter sees the new ceiling. Max 5 and HP 3 with +2
    /// become max 7 and HP 5, which still shows red because the unit stays wounded.
    /// </summary>
    public void IncreaseHP(int value)
    {
        if (value == 0)
            return;

        MaxHP += value;
        baseHP += value;
        CurHP += value;
    }

    /// <summary>
    /// Sets base and current AT to the same value, which drops any one-turn bonus from CurAT.
    /// onlyOneTurnAT itself is not cleared.
    /// </summary>
    public void ResetAT(int value)
    {
        baseAT = value;

        CurAT = value;
    }

    /// <summary>
    /// Clamps only from above: MaxHP and baseHP are untouched, and values at or below zero pass
    /// through unchanged.
    /// </summary>
    public void ResetHP(int value)
    {
        if (value > MaxHP) value = MaxHP;
        CurHP = value;
    }

    /// <summary>
    /// Swaps the stats: AT 2 and HP 5 become AT 5 with HP, MaxHP and baseHP all 2. HP is set equal
    /// to its new maximum, so the unit is at full health in the swapped value.
    /// </summary>
    public void ChangeATAndHP()
    {
        int tempCurHP = CurHP;

        baseHP = CurAT;
        MaxHP = CurAT;
        CurHP = CurAT;

        CurAT = tempCurHP;
        baseAT = tempCurHP;
    }

    /// <summary>
    /// A line of -1 leaves the unit where it is. Otherwise it is detached, moved to the other camp,
    /// attached at the given line and position, put to sleep, and the whole row is re-sorted.
    /// </summary>
    public void ChangeTeam(eCamp camp, int line, int positionIdx)
    {
        if(line == -1)
        {
            return;
        }

        SingletonMonoBehaviour<UnitManager>.Instance.DetachUnit(this);

        userCamp = Singleton<CampController>.Instance.GetUserCamp(camp);

        SingletonMonoBehaviour<UnitManager>.Instance.AttachUnit(this, line, positionIdx);

        // 진형을 바꾸면 잠을 자게 한다.
        asleep = true;

        // 유닛의 라인이 바꼈으니 바빠준다
        if (line == 1)
        {
            if (frontLineCursor == null)
            {
                frontLineCursor = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0032");
                frontLineCursor.transform.SetParent(gameObject.transform, false);
            }
        }
        else
        {
            if (frontLineCursor != null)
            {
                SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(frontLineCursor);
                frontLineCursor = null;
            }
        }

        // 유닛의 바뀐 유닛위치로 정렬
        SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort();
    }

    /// <summary>
    /// The death trigger is raised first, while spellObject and its camp are still valid. Next the
    /// collider is removed so the unit no longer takes part in physics queries, and the cursors are
    /// hidden. The unit is then detached, its death turn recorded, and it is removed from
    /// UnitManager when the material change finishes.
    /// </summary>
    public void DieProcess()
    {
        // 자살 했을 경우 죽을 때의 스펠 트리거 발동.
        Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0102, 0, spellObject.userCamp.camp);

        BoxCollider unitCollider = gameObject.GetComponent<BoxCollider>();
        Destroy(unitCollider);

        ExObject.SetActive(activeCursor, false);
        if (frontLineCursor != null)
        {
            ExObject.SetActive(frontLineCursor, false);
        }
           
        // The death effect is moved to world space at the unit's position so detaching or moving
        // the unit does not drag it along; it goes back to the pool after 3 s.
        GameObject dieEffectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Basic, "eff_01_0011");
        MaterialChanger changer = dieEffectObject.GetComponent<MaterialChanger>();
        dieEffectObject.transform.SetParent (null);
        dieEffectObject.transform.position = transform.position;

        SingletonMonoBehaviour<UnitManager>.Instance.DetachUnit(this);

        dieTurn = Singleton<TurnManager>.Instance.GetCurrentTurn();

        changer.Init(skinnedMeshRenderer, delegate ()
        {
            SingletonMonoBehaviour<UnitManager>.Instance.RemoveUnit (this);
        });

        SingletonMonoBehaviour<EffectManager>.Instance.DelayEffectPush(3.0f, dieEffectObject);

        SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound(this, SoundManager.UnitSoundType.eDie, 0.7f, true);
    }

    // 공격 대상이 될 수 있는지?
    public override bool PosibleBeAttacked(eCamp camp, bool isWriteError = true)
    {
        // c0303 blocks every attacker, and error 2002 is shown only when isWriteError is set.
        bool posibleAttack = true;

        // c0303 일 때는 공격할 수 없음.
        if (CheckStatus(eSpellCommand.c0303))
        {
            if (isWriteError)
            {
                SingletonMonoBehaviour<ErrorController>.Instance.Set(ErrorController.eMessageType.Error_2002);
            }
            return false;
        }

        // With no current attacker, attacker spell or spell entity, the answer is false and no
        // error is shown.
        if (SingletonMonoBehaviour<InputManager>.Instance.attackCharacter == null ||
            SingletonMonoBehaviour<InputManager>.Instance.attackCharacter.spellObject == null) return false;
        if (SingletonMonoBehaviour<InputManager>.Instance.attackCharacter.spellObject.entity == null)
            return false;

        if (SingletonMonoBehaviour<InputManager>.Instance.attackCharacter.spellObject.entity.attackType == 0 && SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp.camp)][1].Contains(this) == false)
        {
            for (int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp.camp)][1].Count; i++)
            {
                if (SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp.camp)][1][i].IsAvailableTargeting(camp))
                {
                    if (isWriteError)
                    {
                        SingletonMonoBehaviour<ErrorController>.Instance.Set(ErrorController.eMessageType.Error_2001);
                    }
                    posibleAttack = false;
                    break;
                }
            }
        }

        return posibleAttack;
    }

    // 특정 효과를 받습니다.
    public override void ApplySpecialStatus(eSpellCommand command, string sender, bool applyBuffInfo = true)
    {
        // A command already present is ignored, so effectList.Add below never meets a duplicate
        // key from a second application. Commands without a case, such as c0320, are only recorded
        // in status and buffInfo.
        if (CheckStatus(command))
        {
            return;
        }

        InnerStatusInfo info = new InnerStatusInfo();
        info.sender = sender;
        info.command = command;
        status.Add(info);

        switch (command)
        {
            case eSpellCommand.c0340:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0021");
                effect.transform.SetParent(pivots[ePivot.Front].transform, false);
                // Each effect is switched off and then on so a pooled object restarts from its
                // enabled state even if it came out already active.
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0021", effect);

                // The command is cast straight to eUnitStatus, so these HUD icons rely on the two
                // enums sharing numeric values.
                hudObject.SetUnitStateIcon((eUnitStatus)command);

                break;
            }

            case eSpellCommand.c0342:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0009");
                effect.transform.SetParent(pivots[ePivot.Head].transform, false);
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0009", effect);

                break;
            }

            case eSpellCommand.c0344:
            {
                hudObject.SetUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0345:
            {
                hudObject.SetUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0346:
            {
                hudObject.SetUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0304:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0006");
                effect.transform.SetParent(transform, false);
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0006", effect);
                break;
            }

            case eSpellCommand.c0303:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0002");
                effect.transform.SetParent(transform, false);
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0002", effect);
                break;
            }

            case eSpellCommand.c0305:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0004");
                effect.transform.SetParent(transform, false);
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0004", effect);
                break;
            }

            case eSpellCommand.c0310:
            {
                GameObject effect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Auto, "eff_03_0011");
                effect.transform.SetParent(transform, false);
                ExObject.SetActive(effect, false);
                ExObject.SetActive(effect, true);

                effectList.Add("eff_03_0011", effect);

                // The target colour and fade time come from the ChangeEmissionColor component on
                // the effect prefab.
                var changer = effect.GetComponent<ChangeEmissionColor>();

                StartCoroutine(CoroutineSetEmissionColor(changer.emissionColor, changer.duration));

                break;
            }
            case eSpellCommand.c0353:
            {
                hudObject.SetUnitStateIcon((eUnitStatus)command);
                break;
            }
        }

        // Non-buff entries get the next negative local sequence number.
        if (applyBuffInfo)
            AddBuffInfo(localBuffSeq--, sender, false, command, null, null, null);
    }

    // 특정 효과를 제거합니다.
    public override void RemoveSpecialStatus(eSpellCommand command)
    {
        // An absent status is ignored. Otherwise each case undoes its counterpart in
        // ApplySpecialStatus, returning the effect stored under the same effectList key to the
        // pool.
        if (CheckStatus(command) == false)
        {
            return;
        }

        switch (command)
        {
            case eSpellCommand.c0340:
                {
                    SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0021"]);
                    effectList.Remove("eff_03_0021");

                    hudObject.RemoveUnitStateIcon((eUnitStatus)command);

                    break;
                }

            case eSpellCommand.c0342:
            {
                SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0009"]);
                effectList.Remove("eff_03_0009");
                break;
            }

            case eSpellCommand.c0344:
            {
                hudObject.RemoveUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0345:
            {
                hudObject.RemoveUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0346:
            {
                hudObject.RemoveUnitStateIcon((eUnitStatus)command);
                break;
            }

            case eSpellCommand.c0304:
            {
                SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0006"]);
                effectList.Remove("eff_03_0006");
                break;
            }

            case eSpellCommand.c0303:
            {
                SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0002"]);
                effectList.Remove("eff_03_0002");
                break;
            }

            case eSpellCommand.c0305:
            {
                SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0004"]);
                effectList.Remove("eff_03_0004");
                break;
            }

            case eSpellCommand.c0310:
                {
                    SingletonMonoBehaviour<EffectManager>.Instance.PushEffect(effectList["eff_03_0011"]);
                    effectList.Remove("eff_03_0011");

                    // Unity cannot start a coroutine on an inactive object, so the fade back to
                    // emissionColor is skipped while the unit is hidden.
                    if(gameObject.activeSelf)
                    {
                        StartCoroutine(CoroutineSetEmissionColor(emissionColor, 0.15f));
                    }
                    break;
                }

            case eSpellCommand.c0353:
                {
                    hudObject.RemoveUnitStateIcon((eUnitStatus)command);
                    break;
                }
        }

        // Removes every entry with this command; i steps back after each removal so the element
        // shifted into slot i is also checked.
        for (int i = 0; i < status.Count; i++)
        {
            if (status[i].command == command)
            {
                status.Remove(status[i]);
                i--;
            }
        }

        RemoveBuffInfo(command);
    }
        
    /// <summary>
    /// Shows a one-off floating HUD message for c0349, c0350 and c0351 only; nothing is added to
    /// status, and other commands do nothing.
    /// </summary>
    public override void ShowSpecialStatus(eSpellCommand command)
    {
        switch(command)
        {
            case eSpellCommand.c0351:
                {
                    SingletonMonoBehaviour<HUDManager>.Instance.EnableMessageHUD((eUnitStatus)command, transform.position);
                    break;
                }
            case eSpellCommand.c0350:
                {
                    SingletonMonoBehaviour<HUDManager>.Instance.EnableMessageHUD((eUnitStatus)command, transform.position);
                    break;
                }
            case eSpellCommand.c0349:
                {
                    SingletonMonoBehaviour<HUDManager>.Instance.EnableMessageHUD((eUnitStatus)command, transform.position);
                    break;
                }
        }
    }

    // 스펠을 초기화 시킵니다.
    public void ResetSpell(int at, int hp, int maxhp)
    {
        // Drains the status list by repeatedly removing the command at index 0; each call removes
        // every entry of that command, so the list shrinks.
        while (status.Count > 0)
        {
            RemoveSpecialStatus(status[0].command);
        }

        spellObject.RemoveSpell();
        myTeamMagicPower = 0;
        teamMagicPower = 0;

        // MaxHP is set before CurHP, and hp is not clamped: hp 8 with maxhp 6 leaves CurHP 8.
        ResetAT(at);
        MaxHP = maxhp;
        baseHP = maxhp;
        CurHP = hp;

        // 101 goes straight to SetAbilityIcon without Prepare's above-100 adjustment, and
        // shouldHudIconTwinkle is left unchanged.
        this.hudObject.SetAbilityIcon(101);
        CleanBuffInfo();
    }

    // 스펠을 초기화 시킵니다.
    public void RemoveSpell()
    {
        // Like ResetSpell, but leaves AT, HP, magic power, the spell object and the HUD icon
        // untouched.
        while (status.Count > 0)
        {
            RemoveSpecialStatus(status[0].command);
        }

        CleanBuffInfo();
    }
    
    // 공격 전 처리를 합니다.
    public void preAttack()
    {
        ChangeStatus(eStatusChangeWhen.Pre_Attack);
    }
    
    // 유닛이 공격이 모두 종료됐을 때 처리 합니다.
    public override void PostAttack(CharacterObject targetUnit)
    {
        // a0801 fires after every attack, and a0802 fires only when the target's exact runtime
        // type is HeroObject, so subclasses do not match. The count then rises, which
        // IsAvailableAttack reads.
        Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0801, 0, spellObject.userCamp.camp);

        if (targetUnit.GetType() == typeof(HeroObject))
        {
            Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0802, 0, spellObject.userCamp.camp);
        }

        attackCount++;
    }

    // HP 를 계산합니다.
    public override void CalcHP(int value, int orgValue, bool isNormalAttack)
    {
        // Damage raises a0701 with this unit's spell and a0702 to a0704 with no spell, for this
        // unit's camp. a1001 is added only when the unit survives: CurHP 3 with -2 fires it, with
        // -3 it does not.
        if (value < 0)
        {
            Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0701, 0, spellObject.userCamp.camp);
            Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0702, 0, spellObject.userCamp.camp);
            Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0703, 0, spellObject.userCamp.camp);
            Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0704, 0, spellObject.userCamp.camp);
            if (CurHP + value > 0)
            {
                Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a1001, 0, spellObject.userCamp.camp);
            }
        }
        else
        {
            // Healing is cut to the missing HP: MaxHP 6, HP 4 and heal 5 give 2, and a full unit
            // gets 0, so no triggers and no number appear. If CurHP already exceeds MaxHP the
            // result is negative: HP 8, MaxHP 6 and heal 3 give -2, pulling HP down to 6.
            if (CurHP + value > MaxHP)
            {
                value = MaxHP - CurHP;
            }

            if (value > 0)
            {
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0601, 0, spellObject.userCamp.camp);
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0602, 0, spellObject.userCamp.camp);
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0603, 0, spellObject.userCamp.camp);
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0604, 0, spellObject.userCamp.camp);
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0605, 0, spellObject.userCamp.camp);
                Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0606, 0, spellObject.userCamp.camp);
            }
        }

        // The signed value goes to the damage HUD, and zero shows nothing.
        if (value != 0)
        {
            // 데미지를 표시합니다.
            // 데미지나 물리/마법, 치유를 결정하기 위해서 value 값을 지정 합니다.
            SingletonMonoBehaviour<HUDManager>.Instance.EnableDamageHUD(value, this.transform.position);
        }

        CurHP += value;

        // Post_Damaged status changes run after every call, including heals and zero changes.
        ChangeStatus(eStatusChangeWhen.Post_Damaged);
    }
    
    public void CleanBuffInfo()
    {
        // Drops all groups, both buff and status entries.
        buffInfo.Clear();
    }

    /// <summary>
    /// Strips the command from every group; groups left empty are removed. The index steps back
    /// after each removal so no shifted element is skipped.
    /// </summary>
    public void RemoveBuffInfo(eSpellCommand command)
    {
        for (int i = 0; i < buffInfo.Count; i++)
        {
            for (int j = 0; j < buffInfo[i].commandyList.Count; j++)
            {
                if (buffInfo[i].commandyList[j].command == command)
                {
                    buffInfo[i].commandyList.Remove(buffInfo[i].commandyList[j]);
                    j--;
                }
            }

            if (buffInfo[i].commandyList.Count == 0)
            {
                buffInfo.Remove(buffInfo[i]);
                i--;
            }
        }
    }

    /// <summary>
    /// Removes every isBuff entry and keeps non-buff ones, such as those added by
    /// ApplySpecialStatus; groups left empty are removed.
    /// </summary>
    public void OrganizeBuffInfo()
    {
        for (int i = 0; i < buffInfo.Count; i++)
        {
            for (int j = 0; j < buffInfo[i].commandyList.Count; j++)
            {
                if (buffInfo[i].commandyList[j].isBuff == true)
                {
                    buffInfo[i].commandyList.Remove(buffInfo[i].commandyList[j]);
                    j--;
                }
            }

            if (buffInfo[i].commandyList.Count == 0)
            {
                buffInfo.Remove(buffInfo[i]);
                i--;
            }
        }
    }

    public void AddBuffInfo(int spellSeq, string senderUnitIndex, bool isBuff, eSpellCommand command, string param1, string param2, string param3)
    {
        // Only commands with a non-empty "buff_<command>" tooltip string are recorded; others are
        // skipped silently.
        string spellDesc = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("buff_{0}", command.ToString()));
        if (string.IsNullOrEmpty(spellDesc))
        {
            return;
        }

        var command_info = new BuffInfo.CommandInfo();
        command_info.isBuff = isBuff;
        command_info.command = command;
        command_info.param1 = param1;
        command_info.param2 = param2;
        command_info.param3 = param3;

        // A buff always opens a new group, even when its sequence already exists. A non-buff entry
        // joins the group with the same spellSeq or opens one: two non-buff commands with seq 12
        // form one group with two entries, while two buffs with seq 12 form two groups.
        if (isBuff)
        {
            var target = new BuffInfo();
            target.spellSeq = spellSeq;
            target.senderUnitIndex = senderUnitIndex;
            target.commandyList = new List<BuffInfo.CommandInfo>();
            target.commandyList.Add(command_info);

            buffInfo.Add(target);
        }
        else
        {
            var target = buffInfo.Find(x => x.spellSeq == spellSeq);
            if (target == null)
            {
                target = new BuffInfo();
                target.spellSeq = spellSeq;
                target.senderUnitIndex = senderUnitIndex;
                target.commandyList = new List<BuffInfo.CommandInfo>();
                target.commandyList.Add(command_info);

                buffInfo.Add(target);
            }
            else
            {
                target.commandyList.Add(command_info);
            }
        }
    }

    public override void PostBeAttacked(int damage)
    {
    }

    // 공격 가능한지?
    // 비활성화 I.O.C 이거나 스턴 중일 때 잠깨어 있지 않으면. 공격을 할 수 없습니다.
    public override bool IsAvailableAttack()
    {
        // In network mode the server-set canAttack flag decides alone. Offline, the unit must be
        // available, awake and free of c0310, c0342 and c0320, and have AT above 0.
        if (StaticVariable.isNet)
            return canAttack;

        bool isAvailableAttack = this.isAvailable &&
            !CheckStatus(eSpellCommand.c0310) && !CheckStatus(eSpellCommand.c0342) &&
            !asleep && !CheckStatus(eSpellCommand.c0320) && CurAT > 0;

        if (isAvailableAttack)
        {
            // With c0305 two attacks a turn are allowed, so counts 0 and 1 pass and 2 fails;
            // without it only count 0 passes.
            if (CheckStatus(eSpellCommand.c0305))
            {
                if (attackCount > 1)
                    isAvailableAttack = false;
            }
            else
            {
                if (attackCount > 0)
                    isAvailableAttack = false;
            }
        }
        return isAvailableAttack;
    }

    // 타게팅 될 수 있는지?
    public bool IsAvailableTargeting(eCamp camp)
    {
        // Units of the same camp are always targetable; a different camp is refused only while
        // c0303 is active.
        if (this.userCamp.camp != camp)
        {
            // 다른 팀 일 때. 회피 능력이 있으면 공격 당하지 않는다.
            if (CheckStatus(eSpellCommand.c0303))
            {
                return false;
            }
        }

        return true;
    }

    // 현 유닛의 턴이 종료될 때 호출됩니다.
    public void TurnEnd()
    {
        // Removes the one-turn AT bonus through the setter, so the HUD colour updates: AT 7 with a
        // bonus of 2 returns to 5.
        canAttack = false;
        // 1회 공격력 증가를 항상 공격력에 복귀 시킨다
        CurAT -= onlyOneTurnAT;
        // 그런 뒤 변수를 0으로
        onlyOneTurnAT = 0;
    }

    // 스펫의 효과를 발동 시킨다.
    public void ChangeStatus(eStatusChangeWhen when)
    {
        // Each statusChanges entry whose timing matches is applied and then consumed, while other
        // entries stay for their own moment. i steps back after each removal so the shifted entry
        // is still checked.
        for (int i = 0; i < statusChanges.Count; i++)
        {
            var statusChange = statusChanges[i];
            if (statusChange.when == when)
            {
                StatusChangeInfo info = statusChanges[i];
                switch (info.how)
                {
                    case eStatusChangeHow.Add:
                        ApplySpecialStatus((eSpellCommand)statusChanges[i].command, statusChanges[i].senderUnitIndex);
                        break;

                    case eStatusChangeHow.Remove:
                        RemoveSpecialStatus ((eSpellCommand)statusChanges [i].command);
                        break;

                    case eStatusChangeHow.Show:
                        ShowSpecialStatus((eSpellCommand)statusChanges[i].command);
                        break;
                }
                statusChanges.Remove(statusChanges[i]);
                i--;
            }
        }
    }

    /// <summary>
    /// Does nothing when the type is unchanged. The colour table has no slot for 0: entry k-1 holds
    /// the colour for enum value k.
    /// </summary>
    public override void SetHighLightColor(eHighLightType highLightType)
    {
        if (this.highLightType != highLightType)
        {
            switch (highLightType)
            {
                case eHighLightType.None:
                    ExObject.SetActive(hudObject.imageBorder.gameObject, false);
                    break;

                case eHighLightType.Ready:
                case eHighLightType.Selected:
                case eHighLightType.Candidate:
                case eHighLightType.Targeted:
                case eHighLightType.Gesture:
                    ExObject.SetActive(hudObject.imageBorder.gameObject, true);
                    hudObject.imageBorder.color = SingletonMonoBehaviour<PreferencesHandle>.Instance.preferences.unitHighLightColors[(int)highLightType - 1];
                    break;
            }

            this.highLightType = highLightType;
        }
    }

    public override void CheckHighLightColor()
    {
		// With no spell object, neither the base highlight nor the cursor is updated.
		if (spellObject == null)
		{
			return;
		}

		base.CheckHighLightColor();

        // The active cursor shows only during the local turn, for eCamp.Camp1 units that can
        // attack and have HP above 0; every other case hides it.
        if (Singleton<TurnManager>.Instance.myTurn)
        {
            if (userCamp.camp == eCamp.Camp1)
            {
                if (IsAvailableAttack() && CurHP > 0)
                    UnitEnable();
                else
                    UnitDisable();
            }
            else
            {
                UnitDisable();
            }
        }
        else
        {
            UnitDisable();
        }
    }
}
