/*
 * Manages the card objects the UI shows for each camp: hand cards, short-lived preview cards, and
 * the log of played cards. Initialize builds per-camp hand lists and counters, sized by the number
 * of eCamp values, and registers one pool prefab per card-type key. CreateCard and CreateCardShape
 * pop a card by that key, then AddCardToHand and DelayShowCard place it and RemoveCard or
 * DeleteCard push it back. PutCard2 turns a played card into a SpellObject and queues summon
 * sequences or spell triggers through the sequence and spell managers. Initialize must run before
 * any other member, and after DeInitialize the collections are null until it runs again.
 */
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class CardManager : SingletonMonoBehaviour<CardManager>
{
	/// <summary>
	/// Cards currently in hand, one inner list per camp, indexed by the camp's integer value.
	/// </summary>
	public List<List<CardObject>> activeCard;
	/// <summary>
	/// Hand size per camp, kept next to activeCard: AddCardToHand increments it, DeleteCard
	/// decrements it and RemoveCardAll zeroes it.
	/// </summary>
	public int[] activeCardCount;
	public List<HistoryInfo> cardHistory;
	public ObjectPool<CardObject> cardObjectPool;

	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}

	public void Initialize()
	{
		activeCard = new List<List<CardObject>>();
		cardHistory = new List<HistoryInfo>();
		cardObjectPool = new ObjectPool<CardObject>();

		// Both the counter array and the list of lists take one slot per eCamp value, so every
		// camp index is valid.
		activeCardCount = new int[ExEnum.GetEnumCount(typeof(eCamp))];

		for (int Index = 0; Index < ExEnum.GetEnumCount(typeof(eCamp)); Index++)
		{
			activeCard.Add(new List<CardObject>());
			activeCardCount[Index] = 0;
		}

		// The pool root is created under the arena UI canvas, so ArenaUIMain must already exist,
		// and Init has to come before the Prepare calls below.
		var InstNode = cardObjectPool.Init("CardPool", SingletonMonoBehaviour<ArenaUIMain>.Instance.GetCanvas());
		InstNode.AddComponent<RectTransform>();

		// Each Prepare registers a prefab under a key made from the eCardType name; CreateCard and
		// CreateCardShape pop with the same strings, so a card type with no Prepare here has no
		// prefab to pop.
		cardObjectPool.Prepare(
			eCardType.UnitCard.ToString(), "UI", "UI/InGame", "UI_Card_Unit.prefab",
			InitCard);
		cardObjectPool.Prepare(
			eCardType.SpellCard.ToString(), "UI", "UI/InGame", "UI_Card_Spell.prefab",
			InitCard);
		cardObjectPool.Prepare(
			eCardType.HeroAbility.ToString(), "UI", "UI/InGame", "UI_Card_Hero_Ability.prefab",
			InitCard);
		cardObjectPool.Prepare(
			eCardType.DrawCard.ToString(), "UI", "UI/InGame", "UI_Card_Draw.prefab",
			InitCard);
		cardObjectPool.Prepare(
			eCardType.UnitCard_Legend.ToString(), "UI", "UI/InGame", "UI_Card_Unit_Legend.prefab",
			InitCard);
	}

	public void DeInitialize()
	{
		activeCard.Clear();
		activeCard = null;

		cardHistory.Clear();
		cardHistory = null;

		cardObjectPool.Destroy();
		cardObjectPool = null;
	}

	/// <summary>
	/// Handed to every Prepare call so the pool can bind each card's child references;
	/// CardObject.BindComponent returns early after its first run, so a repeated call does nothing.
	/// </summary>
	private void InitCard(CardObject instantiatedObject)
	{
		instantiatedObject.BindComponent();
	}

	/// <summary>
	/// Pops a card like CreateCard but clears all three input handlers, giving a card that ignores
	/// touch.
	/// </summary>
	public CardObject CreateCardShape(CardTable.CardTuple entity)
	{
		eCardType cardtype = (eCardType)entity.type;
		CardObject returnValue;
		// Legend-grade unit cards use their own prefab key: a UnitCard with grade Legend_1 pops
		// "UnitCard_Legend", while any other card pops its own type name, such as "SpellCard".
		if (entity.type == (int)eCardType.UnitCard)
		{
			if (entity.grade == (int)eGrade.Legend_1)
			{
				returnValue = cardObjectPool.Pop(eCardType.UnitCard_Legend.ToString());
			}
			else
			{
				returnValue = cardObjectPool.Pop(cardtype.ToString());
			}
		}
		else
		{
			returnValue = cardObjectPool.Pop(cardtype.ToString());
		}

		// Cards pushed back by RemoveCard keep whatever local transform they last had, so
		// position, rotation and scale are reset before reuse.
		returnValue.transform.localPosition = Vector3.zero;
		returnValue.transform.localRotation = Quaternion.identity;
		returnValue.transform.localScale = Vector3.one;

		UGUIEventListener.Get(returnValue.gameObject).onDown = null;
		UGUIEventListener.Get(returnValue.gameObject).onDrag = null;
		UGUIEventListener.Get(returnValue.gameObject).onUp = null;

		return returnValue;
	}

	// 카드 생성
	public CardObject CreateCard(CardTable.CardTuple entity)
	{
		eCardType cardtype = (eCardType)entity.type;
		CardObject returnValue;
		if (entity.type == (int)eCardType.UnitCard)
		{
			if (entity.grade == (int)eGrade.Legend_1)
			{
				returnValue = cardObjectPool.Pop(eCardType.UnitCard_Legend.ToString());
			}
			else
			{
				returnValue = cardObjectPool.Pop(cardtype.ToString());
			}
		}
		else
		{
			returnValue = cardObjectPool.Pop(cardtype.ToString());
		}


		returnValue.transform.localPosition = Vector3.zero;
		returnValue.transform.localRotation = Quaternion.identity;
		returnValue.transform.localScale = Vector3.one;

		// Only this path wires input; the setup is otherwise the same as CreateCardShape.
		SetCardInput(returnValue);

		return returnValue;
	}

	public void SetCardInput(CardObject card)
	{

		// Replay and observer modes get only down and up handlers from the replay input path, with
		// no drag, so a card can be inspected but not dragged.
		if (StaticVariable.isReplay || StaticVariable.isObserve)
		{
			UGUIEventListener.Get(card.gameObject).onDown = SingletonMonoBehaviour<InputManager>.Instance.OnReplayCardDown;
			UGUIEventListener.Get(card.gameObject).onDrag = null;
			UGUIEventListener.Get(card.gameObject).onUp = SingletonMonoBehaviour<InputManager>.Instance.OnReplayCardUp;
		}
		else
		{

			UGUIEventListener.Get(card.gameObject).onDown = SingletonMonoBehaviour<InputManager>.Instance.OnCardDown;
			UGUIEventListener.Get(card.gameObject).onDrag = SingletonMonoBehaviour<InputManager>.Instance.OnCardDrag;
			UGUIEventListener.Get(card.gameObject).onUp = SingletonMonoBehaviour<InputManager>.Instance.OnCardUp;
		}
	}

	public void RemoveCardAll()
	{
		// Clears only camps 0 and 1, not every eCamp value that Initialize sized the lists for.
		for (int Index = 0; Index < 2; Index++)
		{
			RemoveCardAll((eCamp)Index);
		}
	}

	public void RemoveCardAll(eCamp camp)
	{
		// Always takes element 0, hides it, pushes it to the pool and removes it, until the camp's
		// list is empty.
		while (activeCard[(int)camp].Count > 0)
		{
			ExObject.SetActive(activeCard[(int)camp][0].gameObject, false);

			cardObjectPool.Push(activeCard[(int)camp][0]);
			activeCard[(int)camp].Remove(activeCard[(int)camp][0]);
		}

		activeCardCount[(int)camp] = 0;
	}

	/// <summary>
	/// Hides the card and returns it to the pool without touching activeCard or the counters; used
	/// directly for preview cards that were never added to a hand.
	/// </summary>
	public void RemoveCard(CardObject cardObject)
	{
		ExObject.SetActive(cardObject.gameObject, false);
		cardObjectPool.Push(cardObject);
	}

	/// <summary>
	/// Hand cards go through here so the pool, the camp's hand list and its counter stay in step;
	/// the camp comes from the card's userCamp.
	/// </summary>
	public void DeleteCard(CardObject cardObject)
	{
		RemoveCard(cardObject);

		activeCard[(int)cardObject.userCamp.camp].Remove(cardObject);
		activeCardCount[(int)cardObject.userCamp.camp]--;
	}

	/// <summary>
	/// Coroutine behind AddCardToHand: the card joins the hand and counter at once but stays
	/// hidden, an effect plays on it after one frame, and it appears one second later.
	/// </summary>
	private IEnumerator DelayAddCardToHand(SpellObject cardInfo, Transform parentPivot = null)
	{
		int campCode = (int)cardInfo.userCamp.camp;

		Transform pivotTransform = parentPivot;
		if (pivotTransform == null)
		{
			// With no pivot passed, the card goes under the camp's own hand pivot from
			// InputManager.
			pivotTransform = SingletonMonoBehaviour<InputManager>.Instance.handObjects[campCode].cardPivot.transform;
		}


		var cardEntity = cardInfo.entity;
		var cardObject = CreateCard(cardEntity);
		// Added to the hand list and counted before the first yield, so FindCardWithGuid,
		// IsAvailable and similar queries already see the card while it is still invisible.
		activeCard[(int)cardInfo.userCamp.camp].Add(cardObject);

		cardObject.Initialize(cardInfo);
		// The spell object is bound back to its card object after Initialize has set spellObject.
		cardObject.spellObject.InitSpell(cardObject);
		cardObject.DescriptionActivation(false);

		cardObject.transform.SetParent(pivotTransform, false);

		cardObject.SetVisible(false);
		activeCardCount[campCode]++;

		yield return new WaitForEndOfFrame();

		// The effect is parented to the card with a fixed local scale and handed to
		// DelayEffectPush with 3 seconds, which outlasts the 1 second wait before the card is
		// shown.
		GameObject cardEffect = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.UI, "eff_05_0041");
		cardEffect.transform.SetParent(cardObject.transform, false);
		cardEffect.transform.localScale = new Vector3(37.037f, 37.037f, 37.037f);
		SingletonMonoBehaviour<EffectManager>.Instance.DelayEffectPush(3.0f, cardEffect);

		ExObject.SetLayer(cardEffect, LayerMask.NameToLayer("UI"));
		ExObject.SetActive(cardEffect, true);

		yield return new WaitForSeconds(1.0f);
		cardObject.SetVisible(true);

		// Flags every hand card's border for refresh, since the new card can change which cards
		// are highlighted.
		BorderUpdate();
	}

	public void AddCardToHand(
		SpellObject cardInfo, Transform parentPivot = null)
	{
		StartCoroutine(DelayAddCardToHand(cardInfo, parentPivot));
	}

	// 덱 -> 핸드 이동
	public SpellObject MakeDeckCardInfo(CardTable.CardTuple entity, CampObject camp, string guid)
	{
		// Builds the spell data for a deck card and registers it in SpellManager.entitySpellStore
		// by guid; no card object is created here.
		SpellObject newSpellObject = new SpellObject();

		// 초기값 설정
		newSpellObject.identity = entity.cardIndex;
		newSpellObject.baseAT = entity.at;
		newSpellObject.baseHP = entity.hp;
		newSpellObject.cost = entity.cost;
		newSpellObject.entity = entity;
		newSpellObject.userCamp = camp;
		newSpellObject.guid = guid;

		// An existing entry under the same guid is removed first so Add does not fail on a
		// duplicate key; the newest SpellObject wins.
		if (Singleton<SpellManager>.Instance.entitySpellStore.ContainsKey(guid))
		{
			Singleton<SpellManager>.Instance.entitySpellStore.Remove(guid);
		}

		Singleton<SpellManager>.Instance.entitySpellStore.Add(guid, newSpellObject);

		return newSpellObject;
	}

	public Sprite GetUnitSprite(string unitIndex)
	{
		var entity = Singleton<TableManager>.Instance.cardTable[unitIndex];
		return ResourceLoader.Load<Sprite>(entity.bundle, entity.path, entity.name, ResourceLoader.eResourceLocation.External);
	}

	public class InnerShowCard
	{
		public string cardIndex { get; set; }
		public int at { get; set; }
		public int hp { get; set; }
		public int cost { get; set; }
	}

	public class HistoryInfo
	{
		public string cardIndex;
		public eCamp camp;
	}

	/// <summary>
	/// Unknown card indexes are silently ignored.
	/// </summary>
	public void ShowCard(string cardIndex, int at, int hp, int cost, int camp)
	{
		if (Singleton<TableManager>.Instance.cardTable.ContainsKey(cardIndex))
		{
			var parameter = new InnerShowCard();
			parameter.cardIndex = cardIndex;
			parameter.at = at;
			parameter.hp = hp;
			parameter.cost = cost;
			DelayShowCard(parameter, camp);
		}
	}

	/// <summary>
	/// Despite the name, this creates the preview card at once; only its return to the pool is
	/// delayed, by CoroutinePutCard.
	/// </summary>
	public void DelayShowCard(InnerShowCard showCard, int camp)
	{
		var cardEntity = Singleton<TableManager>.Instance.cardTable[showCard.cardIndex];
		var cardObject = CreateCard(cardEntity);

		cardObject.DescriptionActivation(true);
		cardObject.DisableBorder();
		cardObject.SetVisible(true);

		// Preview cards take no input; CreateCard wired handlers, so they are cleared again here.
		UGUIEventListener.Get(cardObject.gameObject).onDown = null;
		UGUIEventListener.Get(cardObject.gameObject).onDrag = null;
		UGUIEventListener.Get(cardObject.gameObject).onUp = null;

		// Initialized from table data plus the passed AT, HP and cost, so its spellObject is left
		// null and UpdateBorderColor keeps its border hidden.
		cardObject.Initialize(cardEntity, showCard.at, showCard.hp, showCard.cost);
		cardObject.CheckDescription(camp);

		cardObject.transform.SetParent(
			SingletonMonoBehaviour<ArenaUIMain>.Instance.cardViewPivot[camp].transform, false);

		cardObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		// Any LocalScaleSetter child is switched off for the preview.
		LocalScaleSetter scaleSetter = cardObject.GetComponentInChildren<LocalScaleSetter>();
		if (scaleSetter != null)
		{
			ExObject.SetActive(scaleSetter.gameObject, false);
		}

		// The preview is not in activeCard, so after one second it goes back through RemoveCard
		// rather than DeleteCard.
		StartCoroutine(CoroutinePutCard(cardObject));
	}

	private IEnumerator CoroutinePutCard(CardObject cardObject)
	{
		yield return new WaitForSeconds(1.0f);

		RemoveCard(cardObject);
	}

	public void WriteHistory(string cardIndex, eCamp camp)
	{
		HistoryInfo historyInfo = new HistoryInfo();
		historyInfo.cardIndex = cardIndex;
		historyInfo.camp = camp;

		cardHistory.Add(historyInfo);
	}

	// 전장에 카드 놓기
	public void PutCard2(string cardIndex, eCamp camp, int line, int positionIndex, int at, int hp, int cost, string guid, bool isSelectingMode = false)
	{
		if (Singleton<TableManager>.Instance.cardTable.ContainsKey(cardIndex))
		{
			// campObjects is indexed by the camp's integer value, the same convention as
			// activeCard.
			CampObject campObject = Singleton<CampController>.Instance.campObjects[(int)camp];
			var cardEntity = Singleton<TableManager>.Instance.cardTable[cardIndex];
			var spellObject = new SpellObject();

			spellObject.identity = cardIndex;
			spellObject.entity = cardEntity;
			spellObject.userCamp = campObject;
			spellObject.guid = guid;

			// Offline the client runs the game rules itself: it raises the hero's ability gauge by
			// 1, logs the play and initialises the spell from the card InputManager currently
			// holds; in network mode it only loads the spell data by index.
			if (!StaticVariable.isNet)
			{
				HeroObject heroObject = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp);
				heroObject.SetAbilityGauge(heroObject.abilityGauge + 1);
				WriteHistory(cardIndex, camp);

				spellObject.InitSpell(SingletonMonoBehaviour<InputManager>.Instance.cardObject);
			}
			else
			{
				spellObject.SpellLoad(cardIndex);
			}

			// Cards found in the unit table are summoned: the unit count for that camp and line
			// goes up now, and the summon itself is queued as a sequence.
			if (Singleton<TableManager>.Instance.unitTable.ContainsKey(cardIndex))
			{
				SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[(int)camp][line]++;

				SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(
					new SequenceObjSummonUnit(cardIndex, guid, camp, at, hp, spellObject, positionIndex, line, true, true, false, false, isSelectingMode));
			}
			else
			{
				// A hero spell action is queued only for Camp1 and only when the action entry has
				// a non-empty name.
				if (camp == eCamp.Camp1 && Singleton<TableManager>.Instance.heroSpellAction.ContainsKey(cardIndex) && !string.IsNullOrEmpty(Singleton<TableManager>.Instance.heroSpellAction[cardIndex].name))
				{
					SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjHeroSpellAction(cardIndex));
				}

				if (!StaticVariable.isNet)
				{
					// Offline spell cards fire trigger a0001 on the targeted character's spell
					// object when a target is selected, otherwise without one, and then triggers
					// a0301, a0302 and a0303 with no source spell.
					if (cardEntity.type == (int)eCardType.SpellCard)
					{
						spellObject.own = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(camp);

						if (SingletonMonoBehaviour<InputManager>.Instance.targetCharacter != null)
						{
							Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0001, 0, camp, SingletonMonoBehaviour<InputManager>.Instance.targetCharacter.spellObject);
						}
						else
						{
							Singleton<SpellManager>.Instance.GenerateTrigger(spellObject, eSpellTrigger.a0001, 0, camp);
						}


						Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0301, 0, camp);
						Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0302, 0, camp);
						Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a0303, 0, camp);
					}
				}
			}
		}

		// This block runs offline even when the card index was not found in the table: it queues
		// unit clearing and position sorting, then fires trigger a1401.
		if (!StaticVariable.isNet)
		{
			SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance._ClearUnit));
			SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjSimpleMessage(SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort));
			Singleton<SpellManager>.Instance.GenerateTrigger(null, eSpellTrigger.a1401, 0, camp);
		}
	}

	/// <summary>
	/// Flags every hand card in all camps; each CardObject re-evaluates its border on its next
	/// Update.
	/// </summary>
	public void BorderUpdate()
	{
		for (int Index = 0; Index < activeCard.Count; Index++)
		{
			for (int i = 0; i < activeCard[Index].Count; i++)
			{
				activeCard[Index][i].updateBorder = true;
			}
		}
	}

	/// <summary>
	/// Returns null for an unknown index instead of using the table indexer.
	/// </summary>
	public CardTable.CardTuple GetCardTuple(string cardIndex)
	{
		if (Singleton<TableManager>.Instance.cardTable.ContainsKey(cardIndex))
		{
			return Singleton<TableManager>.Instance.cardTable[cardIndex];
		}

		return null;
	}

	//존재여부
	public bool CheckActiveCard(eCamp camp, Predicate<CardObject> match)
	{
		return activeCard[(int)camp].Exists(match);
	}

	// 핸드에 있는 카드
	public CardObject FindCardWithGuid(string guid)
	{
		// Searches every camp's hand, comparing both guids after Trim, so " abc" matches "abc";
		// the first match wins and null means not in any hand.
		for (int i = 0; i < activeCard.Count; i++)
		{
			for (int j = 0; j < activeCard[i].Count; j++)
			{
				var card = activeCard[i][j];
				var trimCardGUID = card.guid.Trim();

				if (guid.Trim().Equals(trimCardGUID))
				{
					return card;
				}
			}
		}

		return null;
	}

	//매칭되는 정보를 반환한다. (team - null : both team, hand - 손패유무, deck - 덱포함유무)
	public List<SpellObject> GetCardList(eTeam? team, bool hand, bool deck)
	{
		List<SpellObject> returnValue = new List<SpellObject>();

		if (hand)
		{
			for (int i = 0; i < activeCard.Count; i++)
			{
				if (team != null)
				{
					// The camp index i is cast to eCamp and mapped to its team for the filter.
					if (ExtensionCamp.GetTeam((eCamp)i) != team && team != null)
					{
						continue;
					}
				}

				for (int j = 0; j < activeCard[i].Count; j++)
				{
					returnValue.Add(activeCard[i][j].spellObject);
				}
			}
		}

		if (deck)
		{
			for (int i = 0; i < Singleton<CampController>.Instance.campObjects.Count; i++)
			{
				if (team != null)
				{
					if (ExtensionCamp.GetTeam((eCamp)i) != team && team != null)
					{
						continue;
					}
				}

				foreach (var unit in Singleton<CampController>.Instance.campObjects[i].unitDeck)
				{
					returnValue.Add(unit);
				}
			}
		}

		return returnValue;
	}

	/// <summary>
	/// True as soon as any card in that camp's hand passes CardObject.IsAvailableCard; an empty
	/// hand gives false.
	/// </summary>
	public bool IsAvailable(int camp)
	{
		for (int Index = 0; Index < activeCard[camp].Count; Index++)
		{
			if (activeCard[camp][Index].IsAvailableCard())
			{
				return true;
			}
		}

		return false;
	}

	// 특정 조건에 맞는 카드 리턴
	public CardTable.CardTuple GetRandomCard(Predicate<CardTable.CardTuple> match)
	{
		// Copies all table values, keeps those matching the predicate and picks one with
		// ExRandom.Range(0, count).
		var innerList = Singleton<TableManager>.Instance.cardTable.Values.ToList().FindAll(match);
		return innerList[ExRandom.Range(0, innerList.Count)];
	}
}
