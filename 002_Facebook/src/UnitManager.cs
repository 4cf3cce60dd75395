/*
 * Keeps the board's units for two teams: it creates unit objects with their model, HUD and spell
 * triggers, places them in per-team lines at ordered positions, detaches, reattaches and replaces
 * them, and records the units that died. Three structures must stay in step: unitList holds every
 * unit of a team, unitLineInfo holds each line's units in position order, and unitLineCount counts
 * each line's units, including summons already reserved but still waiting in the sequence queue.
 * SummonUnit and ChangeUnit raise the count and queue a summon sequence, while CreateUnit inserts
 * into the two lists but leaves the count alone. Repositioning runs through UnitPositionSort,
 * which holds the sequence queue locked until every unit reports it has arrived.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class UnitManager : SingletonMonoBehaviour<UnitManager> {
    public List<InnerDieUnit> dieUnitList;

	/// <summary>
	/// Indexed by team (0 or 1, from ExtensionCamp.GetTeam). The order is insertion order, not
	/// board position.
	/// </summary>
	public List<UnitObject>[] unitList;                            // 보드 위의 전체 유닛 리스트 
    /// <summary>
    /// unitLineInfo[team][line] holds that line's units in position order; a unit's index in its
    /// list is the position index it gets when lines are sorted.
    /// </summary>
    public List<UnitObject>[][] unitLineInfo;                            // 보드 위의 줄 관리용
    /// <summary>
    /// unitLineCount[team][line] is raised when a summon is reserved, so it can run ahead of
    /// unitLineInfo until the queued summon has been created.
    /// </summary>
    public List<int[]> unitLineCount;                            // 보드 위의 줄 관리용

    /// <summary>
    /// Maps a guid to the {line, insertIdx} given at creation. Sorting, attaching and detaching
    /// never update it; only RemoveUnit deletes the entry.
    /// </summary>
    public Dictionary<string, int[]> unitPositionInfo;           // 유닛 위치 정보

    public List<StatusChangeInfo> unitStatusChanges;

	public bool                 isAnimationLock = false;

	public static float UnitPositionInterval = 2.5f;

	public static int[] unitMaxCount = new int[]{4, 3};          // UNIT_MAX_COUNT

	/// <summary>
	/// Detached units are parented here, which takes them off the camp pivots while leaving them in
	/// the scene.
	/// </summary>
	private GameObject 			unitPoolRoot;                // unit pool root. detached unit's parent
	public Material				matUnitTransparent;

	public void 				BindComponent() {
	}

    // destroy a necessary object when the scene is changed
    public void ReleaseComponent()
    {
    }

    // Use this for initialization
    public void Initialize ()
	{
		// DetachUnit reparents to this object, and every collection is built here, so this must
		// run before any other member.
		this.unitPoolRoot = new GameObject ("UnitPoolRoot");
		//
		this.unitList = new List<UnitObject>[2];
		for(int i = 0 ; i < this.unitList.Length ; ++i) {
			this.unitList [i] = new List<UnitObject> ();			// 유닛들 리스트화.
		}

		// Two teams with two lines each, every count starting at zero.
		this.unitLineCount = new List<int[]> () { new int[2], new int[2] };

        this.unitLineInfo = new List<UnitObject>[][] { new List<UnitObject> [] { new List<UnitObject>(), new List<UnitObject>() },
                                                       new List<UnitObject> [] { new List<UnitObject>(), new List<UnitObject>() }
                                                     };

        this.unitPositionInfo = new Dictionary<string, int[]>();

        this.unitStatusChanges = new List<StatusChangeInfo> ();

		this.dieUnitList = new List<InnerDieUnit>();
    }

    /// <summary>
    /// Calls DeInitialize on each live unit before emptying and nulling all collections; after
    /// this, every member that walks a list needs Initialize again.
    /// </summary>
    public void DeInitialize()
    {
        this.unitPoolRoot = null;
        for (int i = 0; i < this.unitList.Length; ++i)
        {
            foreach(UnitObject uo in this.unitList[i])
            {
                uo.DeInitialize();
            }
            this.unitList[i].Clear();
        }
        this.unitList = null;
        this.unitLineCount.Clear();
        this.unitLineCount = null;

        this.unitLineInfo = null;

        this.unitPositionInfo.Clear();
        this.unitPositionInfo = null;

        this.unitStatusChanges.Clear();
        this.unitStatusChanges = null;

        this.dieUnitList.Clear();
        this.dieUnitList = null;
    }

    /// <summary>
    /// Looks the unit up in the table with the indexer, so an unknown index throws; CreateUnit
    /// checks ContainsKey before calling it.
    /// </summary>
    public static GameObject CreateUnitModel(string unitIndex, out GameObject modelPrefab)
    {
        modelPrefab = ModelHelper.CreateModel(ModelHelper.eAniType.Ani_Unit, Singleton<TableManager>.Instance.unitTable[unitIndex]);

        // Unity adds "(Clone)" to the names of instantiated objects. The wrapper root takes the
        // plain name, and the model keeps its world transform under it.
        GameObject characterRoot = new GameObject(modelPrefab.name.Replace("(Clone)", string.Empty));
        modelPrefab.transform.SetParent(characterRoot.transform, true);
        return characterRoot;
    }

    /// <summary>
    /// Returns null without side effects when unitIndex is not in the unit table. Otherwise it
    /// builds the unit, fires its spell triggers, registers its guid and inserts it into its team's
    /// lists; insertIdx below zero means append at the end of the line.
    /// </summary>
    public UnitObject CreateUnit(string unitIndex, string guid, eCamp camp, int unitAT, int unitHP, SpellObject spellObject, CardTable.CardTuple cardEntity, int insertIdx, int line, bool applySpell, bool canAttack, bool isSelectingMode) {

        if (Singleton<TableManager>.Instance.unitTable.ContainsKey(unitIndex)) {                    // 유닛 인덱스를 통해 유닛정보를 뽑아서 인스턴스를 만드는데
            GameObject modelPrefab;
            GameObject unitObject = CreateUnitModel(unitIndex, out modelPrefab);
            UnitObject uo = unitObject.AddComponent<UnitObject>();

			uo.Initialize (Singleton<TableManager>.Instance.unitTable[ unitIndex ], modelPrefab); 
			// The HUD type comes from the spell's attack type; the HUD stays hidden after creation
			// here.
			HUDUnitStatObject u = SingletonMonoBehaviour<HUDManager>.Instance.AddHUD (uo.gameObject.transform, (eAttackType)spellObject.entity.attackType); 

			ExObject.SetActive (u.gameObject, false); 
			uo.Prepare (unitIndex, guid, camp, unitAT, unitHP, spellObject, u, cardEntity, line);        // guid가 고유 id가 되는 키로 사용됨. 스펠쪽에서 guid만가지고 가면 추적할수있는것. 

			// Parented to the pivot of its camp and line with local coordinates kept, so
			// SetPositionIndex can place it relative to that pivot.
			uo.transform.SetParent (SingletonMonoBehaviour<CharacterManager>.Instance.GetUserCampPivot (camp, line).transform, false);

			string currentAnimationName = ExEnum.GetStringValue (eUnitAnimation.Idle);                 // 유닛 에니메이션 클립 모이는 곳
			// The Idle clip is made the default clip and set to loop, so the unit idles until
			// another animation is played.
			uo.animationComponent.clip = uo.animationComponent[currentAnimationName].clip;
			uo.animationComponent[ currentAnimationName ].wrapMode = WrapMode.Loop;

			if (applySpell) {                            // 스킬 적용 여부가 참일 경우 파라미터에 전달됨.
                if (isSelectingMode) {                                  // 유닛선택 모드일 경우


                    // The selection UI is set up inside a queued sequence, not right away, so it
                    // starts only when the queue reaches it; the queue stays locked from inside
                    // it, and the lambda never unlocks it.
                    SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(() => {

                        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);                   // SequenceObjSimpleMessage을 잠궈두고

                        ///
                        /// 유닛 선택 모드 UI진입 설정
                        ///
                        SingletonMonoBehaviour<InputManager>.Instance.touchMode = InputManager.eTouchMode.TargetSelect;
                        SingletonMonoBehaviour<InputManager>.Instance.preSummonUnit = uo.spellObject;
                        SingletonMonoBehaviour<InputManager>.Instance.CurrentInput = SingletonMonoBehaviour<InputManager>.Instance.InputSelectTarget;

                        SingletonMonoBehaviour<InputManager>.Instance.InputCardLock = true;
                        SingletonMonoBehaviour<InputManager>.Instance.HeroButtonEventActivation(false);

                        SingletonMonoBehaviour<ArenaUIMain>.Instance.arenaCanvasGroup.blocksRaycasts = false;
                        SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowSortie(spellObject.entity.cardIndex);

                        // In a network game, when this client does not hold the real turn, target
                        // selection is cancelled at once.
                        if (StaticVariable.isNet && !Singleton<TurnManager>.Instance.realTurn)
                        {
                            SingletonMonoBehaviour<InputManager>.Instance.CancelSelectTarget();     // 서버에서 유닛선택모드 제어신호가 없는데 플레이어가 선택을 한경우 강제로 캔슬시킴. 
                        }
                    }));
                }
                else
                {
                    if (!uo.spellObject.IsUnitSelectType())                     // 유닛을 선택하는 타입이 아니면 블록 재생화. ㅡ 스펠출력부분이라서 유닛 스펠 블록화가 되어있지 않음.
                        Singleton<SpellManager>.Instance.GenerateTrigger(uo.spellObject, eSpellTrigger.a0101, 0, camp, null, false);              // 이코드에서 스펠 트리거 뿌려짐.  온모션 트리거
                }
			}						//20160629 조건없이 한번 스펠 체크 해줌.
			// Runs for every created unit, whatever applySpell is, with the unit's own spell as
			// both source and extra argument.
			Singleton<SpellManager>.Instance.GenerateTrigger (uo.spellObject, eSpellTrigger.a0003, 0, camp, uo.spellObject, false);

			// The first three triggers pass the unit's tribe as their condition value; the last
			// three pass 0.
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0401, uo.entity.tribe, uo.userCamp.camp, null, false);      // spell table condition_Value
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0402, uo.entity.tribe, uo.userCamp.camp, null, false);
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0403, uo.entity.tribe, uo.userCamp.camp, null, false);
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0404, 0, uo.userCamp.camp, null, false);           // 종족을 가리지 않고 전체 유닛을 대상으로 할때.
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0405, 0, uo.userCamp.camp, null, false);           // 종족을 가리지 않고 전체 유닛을 대상으로 할때.
			Singleton<SpellManager>.Instance.GenerateTrigger (null, eSpellTrigger.a0406, 0, uo.userCamp.camp, null, false);           // 종족을 가리지 않고 전체 유닛을 대상으로 할때.

            // Dictionary.Add throws on a duplicate key, so each created unit must have a guid not
            // already on the board. A negative insertIdx is stored as given.
            unitPositionInfo.Add(uo.guid, new int[] { line, insertIdx});

            // Append case: with 2 units in the line the new unit gets index 2.
            // UnitPositionSortExceptIndex(2, ...) moves no one in this line, since every k is
            // below 2, and the last index becomes 2.
            if (insertIdx < 0)
            {
                UnitPositionSortExceptIndex(this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Count, line, uo.userCamp.camp);        // unit list matches the line. 
                uo.SetPositionIndex(this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Count, line, this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Count, null, true);
                this.unitList[(int)ExtensionCamp.GetTeam(camp)].Add(uo);
                this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Add(uo);
            } else { 
                // Insert case: with 3 units and insertIdx 1, the units at 1 and 2 move to 2 and 3,
                // the new unit takes 1, and the last index is 3. Insert throws if insertIdx is
                // greater than the line's count.
                UnitPositionSortExceptIndex(insertIdx, line, uo.userCamp.camp);      // sequence가 전부 보장되지 않는다. 아직 배치가 되지 않은 유닛들에 대한 처리방안이 없어서 나온 방식. 
                uo.SetPositionIndex(insertIdx, line, this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Count, null, true);
                this.unitList[(int)ExtensionCamp.GetTeam(camp)].Add(uo);
                this.unitLineInfo[(int)ExtensionCamp.GetTeam(camp)][line].Insert(insertIdx, uo);
            }

			// Unit layer assigned after placement; input raycasts can tell units apart by this
			// layer.
			ExObject.SetLayer (uo.gameObject, LayerMask.NameToLayer ("Layer_Unit"));
            uo.canAttack = canAttack;
            return uo;
		}
		return null;
    }

    /// <summary>
    /// Destroys every unit's GameObject at once, without calling its DeInitialize, and replaces all
    /// collections with new empty ones, so any old references to the lists go stale.
    /// </summary>
    public void RemoveAllUnit()
    {
        for (int i = 0; i < 2; ++i)
        {
            for (int j = 0; j < this.unitList[i].Count; ++j)
            {
                Destroy(this.unitList[i][j].gameObject);
            }
            this.unitList[i].Clear();
        }
        this.unitLineCount = new List<int[]>() { new int[2], new int[2] };
        this.unitLineInfo = new List<UnitObject>[][] { new List<UnitObject> [] { new List<UnitObject>(), new List<UnitObject>() },
                                                       new List<UnitObject> [] { new List<UnitObject>(), new List<UnitObject>() }
                                                     };

        this.unitPositionInfo = new Dictionary<string, int[]>();

        this.unitStatusChanges = new List<StatusChangeInfo>();

        this.dieUnitList = new List<InnerDieUnit>();
    }

    /// <summary>
    /// Takes the guid out of unitPositionInfo right away, while destruction waits in
    /// DelayRemoveUnit. Pass withDetach false only if the unit has already left the lists, as after
    /// DetachUnit.
    /// </summary>
    public void RemoveUnit(UnitObject unitObject, bool withDetach = true)
    {
        if (withDetach)
        {
            DetachUnit(unitObject);
        }
        unitPositionInfo.Remove(unitObject.guid);
        StartCoroutine(DelayRemoveUnit(unitObject));
    }

    /// <summary>
    /// Hides the model and deinitializes the unit at once, then keeps the GameObject alive for 4
    /// seconds before destroying it.
    /// </summary>
    private IEnumerator DelayRemoveUnit(UnitObject unitObject)
    {
        // prevent hp bar to show because it's check at the fixed update.
        ExObject.SetActive(unitObject.modelPrefab, false);
        unitObject.DeInitialize();
        yield return new WaitForSeconds(4f);
		Destroy (unitObject.gameObject);
	}

    // 사슬에 의해 라인에서 벗어나는 처리
    public void DetachUnit(UnitObject unitObject)
    {
        // Leaves the board without being destroyed: reparented under the pool root, movement
        // stopped, cursor hidden, and removed from unitList and its line.
        unitObject.isDetach = true;
		unitObject.transform.SetParent (this.unitPoolRoot.transform);
        unitObject.StopMoveCoroutine();
        ExObject.SetActive(unitObject.activeCursor, false);

        this.unitList[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)].Remove(unitObject);
        int lineIndex = 0;
        for(int i=0; i < this.unitLineInfo[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)].Length; ++i)
        {
            if (this.unitLineInfo[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)][i].Contains(unitObject))
            {
                lineIndex = i;
                break;
            }
        }
        this.unitLineInfo[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)][lineIndex].Remove(unitObject);
        this.unitLineCount[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)][lineIndex]--;
    }

    // detach 되어있는 유닛을 라인에 붙여주는 역할
    public void AttachUnit(UnitObject unitObject, int line, int positionIdx)
    {
        // Reverses DetachUnit: back under the camp pivot for the given line, into unitList,
        // inserted at positionIdx, and the line count raised.
        unitObject.isDetach = false;
		unitObject.transform.SetParent (SingletonMonoBehaviour<CharacterManager>.Instance.GetUserCampPivot (unitObject.userCamp.camp, line).transform);
        this.unitList[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)].Add(unitObject);
        // List.Insert throws if positionIdx is greater than the line's current count.
        this.unitLineInfo[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)][line].Insert(positionIdx, unitObject);
        this.unitLineCount[(int)ExtensionCamp.GetTeam(unitObject.userCamp.camp)][line]++;

        // A full sort gives every unit its new index, including those behind the inserted one.
        UnitPositionSort();
    }

    /// <summary>
    /// Replaces unitObject with a new unit of unitIndex at the same line and position, under the
    /// given uuid. Buffs and statuses are copied over only when target is given.
    /// </summary>
    public void ChangeUnit(UnitObject unitObject, string uuid, string unitIndex, UnitObject target)
    {
        int line = 0;
        int posIdx = 0;
        int team = (int)ExtensionCamp.GetTeam(unitObject.userCamp.camp);
        for (int i = 0; i < this.unitLineInfo[team].Length; ++i)
        {
            var idx = this.unitLineInfo[team][i].IndexOf(unitObject);
            if(idx >= 0)
            {
                line = i;
                posIdx = idx;
                break;
            }
        }

        // Camp is read before RemoveUnit, which deinitializes the old unit.
        eCamp camp = unitObject.userCamp.camp;
        
        this.RemoveUnit(unitObject);                                           ///// 악마의 유전자는 여기서 레퍼런스가 사라지는 문제가 있음. 여기서 유닛오브젝트를 삭제시켜서 레퍼런스가 싸악~ 날라감. 그래서 유닛 참조를 유지해야함. 

        // summon unit to the position
        var cardEntity = SingletonMonoBehaviour<CardManager>.Instance.GetCardTuple(unitIndex);
        // The new spell object is built with uuid, so the new unit can be found by that guid
        // later.
        SpellObject newSO = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(cardEntity, Singleton<CampController>.Instance.campObjects[ExtensionCamp.Code( camp)], uuid);
        newSO.SpellLoad(unitIndex);

        // Reserves the slot in the count; RemoveUnit's DetachUnit has just lowered it, so the
        // line's count comes out unchanged.
        SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[ExtensionCamp.Code(newSO.userCamp.camp)][line]++;

        if(target != null)      // unit's buff need to be succeed
        {
			SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence (new SequenceObjSimpleMessage (() => {
                // The new unit is looked up by uuid when the sequence runs, not when it is queued;
                // every status and every command of each buff entry on target is reapplied to it.
                UnitObject newUnit = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(uuid) as UnitObject;
                for (int i = 0; i < target.status.Count; ++i)
                {
                    newUnit.ApplySpecialStatus(target.status[i].command, target.status[i].sender);
                }
                for(int i=0; i < target.buffInfo.Count; ++i)
                {
                    for(int j=0; j < target.buffInfo[i].commandyList.Count; ++j)
                    {
                        newUnit.AddBuffInfo(target.buffInfo[i].spellSeq, target.buffInfo[i].senderUnitIndex, target.buffInfo[i].commandyList[j].isBuff, target.buffInfo[i].commandyList[j].command, target.buffInfo[i].commandyList[j].param1, target.buffInfo[i].commandyList[j].param2, target.buffInfo[i].commandyList[j].param3);
                    }
                }
            }), 0);
        }

		// 온서밋은 Advance에서 처리되도록 SO에 옮김 		
		SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSummonUnit(unitIndex, uuid, newSO.userCamp.camp, newSO.baseAT, newSO.baseHP, newSO, posIdx, line, false, false, false, false, false));                // 나머지 유닛들에 대한 포지션 처리
	}

    /// <summary>
    /// Only sets a flag on each unit; the border itself is redrawn by the unit's own code.
    /// </summary>
    public void BorderUpdate()
    {
        for(int i = 0; i < this.unitList.Length; ++i)
        {
            for(int j=0; j < this.unitList[i].Count; ++j)
            {
                this.unitList[i][j].updateBorder = true;
            }
        }
    }

    /// <summary>
    /// While a sort coroutine runs, further calls return at once, so two sorts never move units at
    /// the same time.
    /// </summary>
    public void UnitPositionSort() {
        if (isSorting)
        {
            return;
        }
        StartCoroutine(CoroutineUnitPositionSort());
    }

	private bool isSorting = false;
	private IEnumerator CoroutineUnitPositionSort() {
        // The sequence queue stays locked until every unit has arrived, so queued steps never run
        // against units still moving.
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
        isSorting = true;

        for(int i=0; i < this.unitLineInfo.Length; ++i)
        {
            for (int j = 0; j < this.unitLineInfo[i].Length; ++j)
            {
                for (int k = 0; k < this.unitLineInfo[i][j].Count; ++k)
                {
                    // Each unit's target is its index k in its line, and the third argument is the
                    // line's last index, Count - 1.
                    this.unitLineInfo[i][j][k].SetPositionIndex(k, j, this.unitLineInfo[i][j].Count-1, null, false);
                    this.unitLineInfo[i][j][k].transform.localRotation = Quaternion.identity;
                }
            }
        }

        // Waits one frame at a time; if a unit never sets arrivePosition, the queue stays locked
        // and isSorting stays true.
        while (!IsAllUnitArrivePosition())
        {
            yield return null;
        }

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        isSorting = false;
        SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();
        BorderUpdate();
        // After the lock is released, borders of cards and units are refreshed and the Camp1
        // hero's ability button is checked.
        SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).CheckAbilityButton();
    }

    /// <summary>
    /// True when no unit in any line is still moving; an empty board gives true.
    /// </summary>
    public bool IsAllUnitArrivePosition()
    {
        for (int i = 0; i < this.unitLineInfo.Length; ++i)
        {
            for (int j = 0; j < this.unitLineInfo[i].Length; ++j)
            {
                for (int k = 0; k < this.unitLineInfo[i][j].Count; ++k)
                {
                    if (!this.unitLineInfo[i][j][k].arrivePosition)
                        return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Moves the units of one team to make room for a unit about to be placed at positionIdx in
    /// line. No unit is added here; CreateUnit adds it right after.
    /// </summary>
    public void UnitPositionSortExceptIndex(int positionIdx, int line, eCamp userCamp) {
        for (int j = 0; j < this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)].Length; ++j)
        {
            for (int k = 0; k < this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j].Count; ++k)
            {
                // In the target line, units before positionIdx keep k and the rest move to k + 1.
                // The last index passed is Count, because the line will hold one more unit.
                if (line == j)
                {
                    if (k < positionIdx)
                    {
                        this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j][k].SetPositionIndex(k, line, this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j].Count, null, false);
                    }
                    else
                    {
                        this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j][k].SetPositionIndex(k + 1, line, this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j].Count, null, false);
                    }
                }
                else
                {
                    // Other lines of the same team are resettled at their current indices, with
                    // last index Count - 1.
                    this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j][k].SetPositionIndex(k, j, this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j].Count-1, null, false);
                }
                this.unitLineInfo[(int)ExtensionCamp.GetTeam(userCamp)][j][k].transform.localRotation = Quaternion.identity;
            }
        }
    }

    // unit destroy
    public void ClearUnit(List<string> unitUUIDs) {
        // Runs as a coroutine so that it can wait for the death handling before resorting.
        StartCoroutine(CoroutineClearUnit(unitUUIDs));
    }


	private IEnumerator CoroutineClearUnit(List<string> unitUUIDs) {
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);

        for (int i = 0; i < unitUUIDs.Count; ++i) {
            // Guids are compared after trimming both sides; a guid with no matching unit is
            // skipped.
            UnitObject uo = SingletonMonoBehaviour<CharacterManager>.Instance.FIndUnit(null, (unitObject) => {
                return unitObject.guid.Trim().Equals(unitUUIDs[i].Trim());
            });
            if (uo != null) {
				uo.DieProcess();
            }
        }

        // The half-second wait comes only when some guid was passed; with an empty list the queue
        // is unlocked and the sort started in the same frame.
        if(unitUUIDs.Count > 0)
        yield return new WaitForSeconds(0.5f);

        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
        UnitPositionSort();
    }

    // 죽은 유닛 관리 테이블에 저장하게됨. 
    public void _ClearUnit()
    {
        // clear not in the die process but hp goes under 0
        int count = 0;
		// Catches units whose HP reached 0 or less by some other route than DieProcess. Each one
		// is logged in dieUnitList with its card, current turn and camp, fires the death triggers
		// a0501 to a0506, then runs DieProcess.
		for (int camp = 0; camp < this.unitList.Length; ++camp) {
			for (int i = 0; i < this.unitList[camp].Count; ++i) {
				if (this.unitList [camp] [i].CurHP <= 0) {
                    // These records are what GetUnitFromDieList picks from.
                    InnerDieUnit idu = new InnerDieUnit();
                    idu.entity = this.unitList[camp][i].entity;
                    idu.dieTurn = Singleton<TurnManager>.Instance.GetCurrentTurn();
                    idu.camp = this.unitList[camp][i].userCamp.camp;
                    this.dieUnitList.Add(idu);

                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0501, this.unitList[camp][i].entity.tribe,
                        this.unitList[camp][i].userCamp.camp, null, false);
                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0502, this.unitList[camp][i].entity.tribe,
                        this.unitList[camp][i].userCamp.camp, null, false);
                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0503, this.unitList[camp][i].entity.tribe,
                        this.unitList[camp][i].userCamp.camp, null, false);
                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0504, 0,
                        this.unitList[camp][i].userCamp.camp, null, false);
                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0505, 0,
                        this.unitList[camp][i].userCamp.camp, null, false);
                    Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0506, 0,
                        this.unitList[camp][i].userCamp.camp, null, false);

                    this.unitList[camp][i].DieProcess();


                    count++;
				}
			}
		}
	}


	/// <summary>
	/// Forwards the command to every unit of both teams.
	/// </summary>
	public void RemoveBuffInfo(eSpellCommand command) {
		for (int i = 0; i < this.unitList.Length; ++i) {
			for (int j = 0; j < this.unitList [i].Count; ++j) {
				this.unitList [i] [j].RemoveBuffInfo (command);
			}
		}
	}

	/// <summary>
	/// Asks every unit of both teams to reorganize its own buff list.
	/// </summary>
	public void CleanBuffInfo() {
		for (int i = 0; i < this.unitList.Length; ++i) {
			for (int j = 0; j < this.unitList [i].Count; ++j) {
				this.unitList [i] [j].OrganizeBuffInfo ();
			}
		}
    }

	/// <summary>
	/// Indexed directly by team number. True as soon as one unit of that team can attack; false for
	/// a team with no units.
	/// </summary>
	public bool	isAvailableAttack(int camp) {
		for (int i = 0; i < this.unitList [camp].Count; ++i) {
			if (this.unitList [camp] [i].IsAvailableAttack ()) {
				return true;
			}
		}
		return false;
	}

	public void PrepareAttack() {
		for (int i = 0; i < this.unitList.Length; ++i) {
			for (int j = 0; j < this.unitList [i].Count; ++j) {
				this.unitList [i] [j].PrepareAttack ();
			}
		}
	}

	/// <summary>
	/// True if any unit of the team matches; false for an empty team.
	/// </summary>
	public bool CheckTeamUnit(eTeam team, Predicate<UnitObject> match) {

		return unitList [(int)team].Exists (match);
    }

    // AliveUnit manage.

	public class InnerDieUnit {
		/// <summary>
		/// Card entry of the dead unit; GetUnitFromDieList returns its cardIndex.
		/// </summary>
		public CardTable.CardTuple entity;
		public int dieTurn{ set; get; }
		public eCamp camp { set; get; }
	}

    /// <summary>
    /// Collects the card indices of matching dead units, duplicates included, then draws up to
    /// count of them at random without replacement. With 3 matches and count 5 the loop ends after
    /// 3 draws; count 0 or less gives an empty list.
    /// </summary>
    public List<string> GetUnitFromDieList(Predicate<InnerDieUnit> match, int count)
    {
        var list = new List<string>();
        var tempList = new List<string>();
        for(int i = 0; i < this.dieUnitList.Count; ++i)
        {
            if (match(this.dieUnitList[i]))
            {
                tempList.Add(this.dieUnitList[i].entity.cardIndex);
            }
        }

        for (int i = 0; i < count; ++i)
        {
            if (tempList.Count == 0)
                break;
            // Each drawn entry is removed from tempList, so the same record is never drawn twice.
            int randomNumber = ExRandom.Range(0, tempList.Count);

            list.Add(tempList[randomNumber]);
            tempList.RemoveAt(randomNumber);
        }

        return list;
    }

    public void GetEmptyPosition(eCamp camp, out int line, out int position)
    {
		line = 0;
		position = 0;
		// Both lines full: line and position come back as -1, which SummonUnit takes as no slot.
		if (this.unitLineCount [(int)camp] [0] >= unitMaxCount[0] && this.unitLineCount [(int)camp] [1] >= unitMaxCount[1]) {
            // 라인이 꽉찬이유로 리턴된 것. 
            line = -1;
            position = -1;
			return;
		}

		// 기본연출 : 0라인 유닛에 대한 현황을 파악 후 최대 치라면 1라인 현황 파악. 
		if (this.unitLineCount [(int)camp] [0] < unitMaxCount[0]) {
			line = 0;
		} else
			line = 1;

		position = this.unitLineCount [(int)camp] [line];     // 유닛보유숫자는 일단 0으로부터 떨어지는 맨 끝으로 계산. position은 유닛 보유 숫자의 끝 순서로 대응됨. 
    }

	/// <summary>
	/// Reserves a slot and queues a summon sequence for a new unit with a fresh random guid and the
	/// card's base AT and HP. Nothing happens when no slot is free.
	/// </summary>
	public void SummonUnit(string unitIndex, eCamp camp, bool showCreateEffect, bool isRebirth, int _line, int _position) {

		int line;
		int position;
		// A _line of -1 asks for automatic placement; any other value is used as given, with
		// _position.
		if (_line == -1) {
			SingletonMonoBehaviour<UnitManager>.Instance.GetEmptyPosition (camp, out line, out position);
		} else {
			line = _line;
			position = _position;
		}

		// With a given line, _line must not be negative, or the summon is skipped as well.
		if (line >=0) {
			var cardEntity = SingletonMonoBehaviour<CardManager>.Instance.GetCardTuple(unitIndex);
            SpellObject newSO = SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(cardEntity, Singleton<CampController>.Instance.campObjects[ExtensionCamp.Code( camp)], Guid.NewGuid().ToString());
			newSO.SpellLoad(unitIndex);

			// Raised right away so that another summon before this sequence runs sees the slot as
			// taken.
			SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[ExtensionCamp.Code(newSO.userCamp.camp)][line]++;

			// 온서밋은 Advance에서 처리되도록 SO에 옮김 20170203
			SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSummonUnit(unitIndex, newSO.guid, camp, cardEntity.at, cardEntity.hp, newSO, position, line, false, showCreateEffect, isRebirth, false, false), 0, -1);
        }
    }

    /// <summary>
    /// Moves every pending change with this statusSeq to the character with that unit's guid.
    /// Entries are dropped even when no such character is found.
    /// </summary>
    public void SetStatusChanges(int statusSeq) {
        for (int i = 0; i < this.unitStatusChanges.Count; ++i) {
            if (statusSeq == this.unitStatusChanges[i].statusSeq) {
                CharacterObject co = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(this.unitStatusChanges[i].unitUUID);
                if (co != null) {
                    co.statusChanges.Add(this.unitStatusChanges[i]);
                }
                // i-- makes up for the removal, so the element that slides into index i is checked
                // too.
                this.unitStatusChanges.Remove(this.unitStatusChanges[i]);
                i--;
            }
        }
    }

	public void DebugAvailableAttack() {
	}

	/// <summary>
	/// Clears the asleep flag on every unit of the team.
	/// </summary>
	public void WakeUnit(eTeam team) {
		for (int i = 0; i < this.unitList [(int)team].Count; ++i) {
			this.unitList [(int)team] [i].asleep = false;
		}
	}

	/// <summary>
	/// Passes the end of turn to every unit of both teams.
	/// </summary>
	public void TurnEnd() {
		for (int i = 0; i < this.unitList.Length; ++i) {
			for (int j = 0; j < this.unitList [i].Count; ++j) {
				this.unitList [i] [j].TurnEnd ();
			}
		}
	}

	/// <summary>
	/// Returns false for every team and command.
	/// </summary>
	public bool CheckActiveBuff(eTeam team, eSpellCommand command) {
		return false;
	}
}
