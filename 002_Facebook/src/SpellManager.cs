/*
 * Reads the spell rows for a card or hero ability from TableManager's spellTable and answers rule
 * questions about them. It can tell whether a spell needs a chosen target, whether it can be cast
 * at all, whether a trigger or condition matches, and which objects it hits. Entries are keyed by
 * identity: a HeroObject's abilityName, or otherwise the SpellObject's own identity. CollectTarget
 * and CheckSpell pass a shared wholeTarget list. Each spell row appends the target list it
 * collected, so later rows can read the first row's list through wholeTarget[0]. Target lists come
 * from UnitManager, CharacterManager, CardManager and HeroManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 스펠매니저. 모든 스펠을 관리하는 일을 한다.
/// </summary>
public class SpellManager : Singleton<SpellManager>
{
	public Dictionary<string, SpellObject> entitySpellStore = new Dictionary<string, SpellObject>();

	public SpellManager()
	{
	}


	/// <summary>
	/// 초기화
	/// </summary>
	public void Initialize()
	{
	}

	/// <summary>
	/// 초기화 제거
	/// </summary>
	public void DeInitialize()
	{
	}


	/// <summary>
	/// Returns the table's row list itself, or null when spellIndex has no entry, so callers must
	/// check for null.
	/// </summary>
	public List<SpellTable.SpellTuple> GetCardSpell(string spellIndex)
	{
		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(spellIndex))
		{
			return Singleton<TableManager>.Instance.spellTable[spellIndex];
		}
		else
		{
			return null;
		}
	}


	/// <summary>
	/// A missing spellIndex gives null, but a spellOrder outside the row list makes the List
	/// indexer throw ArgumentOutOfRangeException.
	/// </summary>
	public SpellTable.SpellTuple GetSpellTuple(string spellIndex, int spellOrder)
	{
		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(spellIndex))
		{
			return Singleton<TableManager>.Instance.spellTable[spellIndex][spellOrder];
		}
		else
		{
			return null;
		}
	}


	/// <summary>
	/// Builds a comma-joined tooltip from every row whose trigger is a0101. Each row looks up
	/// "sortie_" plus its command name in the SpellToolTip language group and fills its three
	/// command params into that text. Rows whose text is null or empty are skipped, and the result
	/// is string.Empty when nothing matches.
	/// </summary>
	public string MakeSortieString(string spellIndex)
	{
		var sortieString = string.Empty;
		var spells = GetCardSpell(spellIndex);
		if (spells != null)
		{
			for (int i = 0; i < spells.Count; i++)
			{
				if (spells[i].trigger == eSpellTrigger.a0101)
				{
					// The text is used as a format string, so its {0}, {1} and {2} placeholders
					// receive commandParam1 to commandParam3.
					string sortieStr = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("sortie_{0}", spells[i].command.ToString()));
					if (!string.IsNullOrEmpty(sortieStr))
					{
						string param = string.Format(sortieStr, spells[i].commandParam1, spells[i].commandParam2, spells[i].commandParam3);

						// The first piece is taken as is and later ones are joined with ", ", so
						// pieces "A" and "B" give "A, B".
						if (sortieString == string.Empty)
							sortieString = param;
						else
							sortieString = string.Format("{0}, {1}", sortieString, param);
					}
				}
			}
		}
		return sortieString;
	}


	/// <summary>
	/// Runs the spell only when StaticVariable.isNet is false, so in that state this call does
	/// nothing beyond the null check.
	/// </summary>
	public void GenerateTrigger(SpellObject ownSpellObject, eSpellTrigger trigger, int triggerParam1, eCamp paramCamp, SpellObject targetObject = null, bool increaseAttackCount = false)
	{
		if (ownSpellObject == null) return;

		if (StaticVariable.isNet == false)
		{
			ownSpellObject.UseSpell(trigger, triggerParam1, paramCamp, targetObject, increaseAttackCount);
		}
	}

	/// <summary>
	/// True when any row for the identity is a select type; an identity absent from the table gives
	/// false.
	/// </summary>
	public bool IsSelectType(string identity)
	{
		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(identity))
		{
			List<SpellTable.SpellTuple> spells = Singleton<TableManager>.Instance.spellTable[identity];
			for (int i = 0; i < spells.Count; i++)
			{
				if (IsSelectType(spells[i]))
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Heroes are looked up by abilityName rather than by their spell object's identity; the same
	/// identity choice is repeated in the methods below.
	/// </summary>
	public bool IsSelectType(SpellObject ownSpellObject)
	{
		string identity;
		if (ownSpellObject.own is HeroObject)
			identity = (ownSpellObject.own as HeroObject).abilityName;
		else
			identity = ownSpellObject.identity;

		return IsSelectType(identity);
	}

	/// <summary>
	/// Only targetCategory4 values whose int is 3007 or 3008 pass the strict bounds.
	/// </summary>
	public bool IsSelectType(SpellTable.SpellTuple entity)
	{
		if (((int)entity.targetCategory4) > 3006 && ((int)entity.targetCategory4) < 3009)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when no row targets a Unit, and also when the identity has no table entry at all.
	/// </summary>
	public bool IsNoneUnitTargetType(SpellObject ownSpellObject)
	{
		string identity;
		if (ownSpellObject.own is HeroObject)
			identity = (ownSpellObject.own as HeroObject).abilityName;
		else
			identity = ownSpellObject.identity;

		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(identity))
		{
			List<SpellTable.SpellTuple> spells = Singleton<TableManager>.Instance.spellTable[identity];
			for (int i = 0; i < spells.Count; i++)
			{
				if (spells[i].targetType == eSpellTargetType.Unit)
					return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Checks the row's condition first and returns false without touching wholeTarget when it
	/// fails. Otherwise it collects targets, appends them to wholeTarget, and judges them by the
	/// row's kind of target range.
	/// </summary>
	private bool CheckSpell(SpellObject ownSpellObject, SpellObject targetSpellObject, SpellTable.SpellTuple spell, List<List<SpellObject>> wholeTarget)
	{
		if (!CheckCondition(spell, ownSpellObject))
			return false;

		List<SpellObject> targets = new List<SpellObject>();
		List<SpellObject> candidates = new List<SpellObject>();
		// The targets list created above is replaced by the out parameter.
		CollectTarget(spell, ownSpellObject, targetSpellObject, wholeTarget, out targets, candidates);
		// Appended before the outcome is decided, so a later row with range d07 sees this list
		// even when this row fails.
		wholeTarget.Add(targets);

		// A select-type row passes only if the chosen object is among its collected targets, so a
		// null selection fails.
		if (IsSelectType(spell)) // 필드에서만 선택가능한 경우
		{
			if (targets.Contains(targetSpellObject))
			{
				return true;
			}
		}
		else if (spell.targetCategory4 == eSpellTargetRange.g03)
		{
			// For g03, exactly one collected target is required; g04 below requires exactly two.
			if (targets.Count == 1)
			{
				return true;
			}
		}
		else if (spell.targetCategory4 == eSpellTargetRange.g04)
		{
			if (targets.Count == 2)
			{
				return true;
			}
		}
		else if ((int)spell.targetType != 0)
		{
			// Any other row with a nonzero target type passes once it has at least one target; a
			// zero target type passes with none.
			if (targets.Count > 0)
			{
				return true;
			}
		}
		else if ((int)spell.targetType == 0)
		{
			return true;
		}

		return false;
	}


	/// <summary>
	/// Only select-type rows are considered. Rows whose target type is 0 or Card pass right away
	/// without any condition check, and other rows go through CheckSpell with the selected
	/// character's spell object. The first passing row gives true, and no passing row gives false.
	/// </summary>
	public bool AvailableSelectTypeSpell(SpellObject ownSpellObject, CharacterObject selectedObject)
	{
		SpellObject targetSpellObject = null;
		if (selectedObject != null)
			targetSpellObject = selectedObject.spellObject;

		string identity;
		if (ownSpellObject.own is HeroObject)
			identity = (ownSpellObject.own as HeroObject).abilityName;
		else
			identity = ownSpellObject.identity;

		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(identity))
		{
			List<SpellTable.SpellTuple> spells = Singleton<TableManager>.Instance.spellTable[identity];
			List<List<SpellObject>> wholeTarget = new List<List<SpellObject>>();
			for (int i = 0; i < spells.Count; i++)
			{
				if (IsSelectType(spells[i])) // 필드에서만 선택가능한 경우
				{
					// This early return happens before CheckSpell, so these rows never add
					// anything to wholeTarget.
					if (((int)spells[i].targetType == 0) || (spells[i].targetType == eSpellTargetType.Card))
						return true;

					if (CheckSpell(ownSpellObject, targetSpellObject, spells[i], wholeTarget))
						return true;
				}
			}
		}
		
		return false;
	}


	/// <summary>
	/// Spells without any Unit-target row give false here. Otherwise every unit in unitList[0] and
	/// unitList[1] is tried, and then the hero of each camp is tried, with the loop index cast to
	/// eCamp. The first valid target ends the search.
	/// </summary>
	public bool AvailableSelectTypeSpell(SpellObject ownSpellObject)
	{
		if (IsNoneUnitTargetType(ownSpellObject))
		{
			return false;
		}
		else
		{
			// The bound of 2 matches the two unit lists and the two camps indexed here.
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < SingletonMonoBehaviour<UnitManager>.Instance.unitList[i].Count; j++)
				{
					if (AvailableSelectTypeSpell(ownSpellObject, SingletonMonoBehaviour<UnitManager>.Instance.unitList[i][j]))
						return true;
				}

				if (AvailableSelectTypeSpell(ownSpellObject, (SingletonMonoBehaviour<HeroManager>.Instance.GetHero((eCamp)i))))
					return true;
			}

			return false;
		}
	}


	/// <summary>
	/// Every Unit-target row must pass CheckSpell for the given selection, and non-Unit rows are
	/// ignored. An identity with no table entry, or no Unit rows, gives true.
	/// </summary>
	public bool AvailableSpell(SpellObject ownSpellObject, CharacterObject selectedObject)
	{
		SpellObject targetSpellObject = null;
		if (selectedObject != null)
			targetSpellObject = selectedObject.spellObject;

		string identity;
		if (ownSpellObject.own is HeroObject)
			identity = (ownSpellObject.own as HeroObject).abilityName;
		else
			identity = ownSpellObject.identity;

		if (Singleton<TableManager>.Instance.spellTable.ContainsKey(identity))
		{
			List<SpellTable.SpellTuple> spells = Singleton<TableManager>.Instance.spellTable[identity];
			// One wholeTarget list is shared across the rows, so a d07 row reuses the first
			// collected list, as in real casting.
			List<List<SpellObject>> wholeTarget = new List<List<SpellObject>>();
			for (int i = 0; i < spells.Count; i++)
			{
				// The && stops evaluation early, so CheckSpell (and its random conditions) runs
				// only for Unit rows.
				if ((spells[i].targetType == eSpellTargetType.Unit) && !CheckSpell(ownSpellObject, targetSpellObject, spells[i], wholeTarget))
					return false;
			}
		}

		return true;
	}


	/// <summary>
	/// The reverse default of AvailableSelectTypeSpell: spells with no Unit-target row are always
	/// castable. Others need at least one unit or hero for which every Unit row succeeds.
	/// </summary>
	public bool AvailableSpell(SpellObject ownSpellObject)
	{
		if (IsNoneUnitTargetType(ownSpellObject))
		{
			return true;
		}
		else
		{
			for (int i = 0; i < 2; i++)
			{
				for (int j = 0; j < SingletonMonoBehaviour<UnitManager>.Instance.unitList[i].Count; j++)
				{
					if (AvailableSpell(ownSpellObject, SingletonMonoBehaviour<UnitManager>.Instance.unitList[i][j]))
						return true;
				}

				if (AvailableSpell(ownSpellObject, (SingletonMonoBehaviour<HeroManager>.Instance.GetHero((eCamp)i))))
					return true;
			}

			return false;
		}
	}


	/// <summary>
	/// targetObjects always starts empty and stays empty for None or for any range combination that
	/// finds nothing. Card rows choose a team or the caster, fetch cards from CardManager and
	/// filter them by type or tribe. Unit rows narrow in four stages: team or shortcut, field list,
	/// attribute filter, then final pick.
	/// </summary>
	public void CollectTarget(SpellTable.SpellTuple entity, SpellObject ownSpellObject, SpellObject selectedObject, List<List<SpellObject>> wholeTarget, out List<SpellObject> targetObjects, List<SpellObject> candidate = null)
	{
		targetObjects = new List<SpellObject>();
		targetObjects.Clear();

		eTeam? team = null;

		
		// A target type with no case here leaves targetObjects empty.
		switch (entity.targetType)
		{
			case eSpellTargetType.None:
				{
					return;
				}
			case eSpellTargetType.Card:
				{
					// For Card rows, i01 leaves team null, i02 and i03 set the caster's team or
					// the opposing team, and i04 returns the caster alone.
					switch (entity.targetCategory1)
					{
						case eSpellTargetRange.i01:
							{
								break;
							}
						case eSpellTargetRange.i02:
							{
								team = ownSpellObject.userCamp.camp.GetTeam();
								break;
							}
						case eSpellTargetRange.i03:
							{
								team = ownSpellObject.userCamp.camp.GetOpposingTeam();
								break;
							}
						case eSpellTargetRange.i04:
							{
								targetObjects.Add(ownSpellObject);
								return;
							}

					}


					// Only j02 fetches a card list; any other value leaves the list empty, so the
					// filters below have nothing to act on.
					switch (entity.targetCategory2)
					{
						case eSpellTargetRange.j02:
							{
								targetObjects = SingletonMonoBehaviour<CardManager>.Instance.GetCardList(team, true, false);
								break;
							}
					}


					switch (entity.targetCategory3)
					{
						case eSpellTargetRange.k02:
							{
								break;
							}
						case eSpellTargetRange.k03:
							{
								targetObjects = targetObjects.FindAll(delegate (SpellObject compareCard)
									{
										return (compareCard.entity.type == (int)eCardType.UnitCard);
									});
								break;
							}
						case eSpellTargetRange.k04:
							{
								targetObjects = targetObjects.FindAll(delegate (SpellObject compareCard)
									{
										return (compareCard.entity.type == (int)eCardType.SpellCard);
									});
								break;
							}
						case eSpellTargetRange.k05:
							{
								targetObjects = targetObjects.FindAll(delegate (SpellObject compareCard)
									{
										// paramTargetCategory3 is parsed with int.Parse for each
										// card, which throws FormatException if the text is not an
										// integer.
										return (compareCard.entity.tribe == int.Parse(entity.paramTargetCategory3));
									});
								break;
							}
					}

					break;
				}
			// Unit rows collect into targetObjectsInField first; only the final targetCategory4
			// step moves entries into targetObjects.
			case eSpellTargetType.Unit:
				{
					List<SpellObject> targetObjectsInField = new List<SpellObject>();
					switch (entity.targetCategory1)
					{
						case eSpellTargetRange.d02:
							{
								team = null;
								break;
							}
						case eSpellTargetRange.d03:
							{
								// d03 targets the caster only while its owner's CurHP is above 0,
								// and returns before any other filtering.
								if ((ownSpellObject.own as CharacterObject).CurHP > 0)
								{
									targetObjects.Add(ownSpellObject);
								}
								return;
							}
						case eSpellTargetRange.d04:
							{
								List<SpellObject> selfLines = SingletonMonoBehaviour<CharacterManager>.Instance.GetLineUnitOfTargetUnit((ownSpellObject.own as UnitObject));
								targetObjects.AddRange(selfLines);
								return;
							}
						case eSpellTargetRange.d05:
							{
								team = ownSpellObject.userCamp.camp.GetTeam();
								break;
							}
						case eSpellTargetRange.d06:
							{
								team = ownSpellObject.userCamp.camp.GetOpposingTeam();
								break;
							}
						case eSpellTargetRange.d07:
							{
								// d07 reuses the first list in wholeTarget, so an earlier row must
								// have added one, or the indexer throws.
								targetObjects.AddRange(wholeTarget[0]);
								return;
							}
						default:
							{
								Debug.LogError("Undefined Target Category 1> " + entity.targetCategory1);
								break;
							}
					}

					// An undefined category logs an error but keeps going, leaving team or the
					// field list at its current value.
					switch (entity.targetCategory2)
					{
						case eSpellTargetRange.e02:
							{
								targetObjectsInField = SingletonMonoBehaviour<CharacterManager>.Instance.GetCharacters(team, true, true);
								break;
							}
						case eSpellTargetRange.e03:
							{
								targetObjectsInField = SingletonMonoBehaviour<CharacterManager>.Instance.GetCharacters(team, false, true);
								break;
							}
						case eSpellTargetRange.e04:
							{
								targetObjectsInField = SingletonMonoBehaviour<CharacterManager>.Instance.GetCharacters(team, true, false);
								break;
							}
						default:
							{
								Debug.LogError("Undefined Target Category 2> " + entity.targetCategory2);
								break;
							}
					}


					// f03 to f08 keep objects whose owner is exactly UnitObject (checked with
					// GetType, so subclasses drop out) and compare against paramTargetCategory3.
					// f03 keeps CurAT at or above it, f04 CurAT at or below it, f05 the same
					// tribe, f06 another tribe, f07 CurHP at or above it, and f08 CurHP at or
					// below it.
					switch (entity.targetCategory3)
					{
						case eSpellTargetRange.f02:
							{
								break;
							}
						case eSpellTargetRange.f03:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										// With a param of 3, units with CurAT 2, 3 and 4 give
										// false, true and true, because the test is "not less
										// than".
										return (compareObject.own.GetType() == typeof(UnitObject)) && !((compareObject.own as UnitObject).CurAT < int.Parse(entity.paramTargetCategory3));
									});
								break;
							}
						case eSpellTargetRange.f04:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										return (compareObject.own.GetType() == typeof(UnitObject)) && !((compareObject.own as UnitObject).CurAT > int.Parse(entity.paramTargetCategory3));
									});
								break;
							}
						case eSpellTargetRange.f05:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										return (compareObject.own.GetType() == typeof(UnitObject)) && (((compareObject.own as UnitObject).spellObject.entity.tribe == int.Parse(entity.paramTargetCategory3)));
									});
								break;
							}
						case eSpellTargetRange.f06:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										return (compareObject.own.GetType() == typeof(UnitObject)) && !(((compareObject.own as UnitObject).spellObject.entity.tribe == int.Parse(entity.paramTargetCategory3)));
									});
								break;
							}
						case eSpellTargetRange.f07:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										return (compareObject.own.GetType() == typeof(UnitObject)) && !((compareObject.own as UnitObject).CurHP < int.Parse(entity.paramTargetCategory3));
									});
								break;
							}
						case eSpellTargetRange.f08:
							{
								targetObjectsInField = targetObjectsInField.FindAll(delegate (SpellObject compareObject)
									{
										return (compareObject.own.GetType() == typeof(UnitObject)) && !((compareObject.own as UnitObject).CurHP > int.Parse(entity.paramTargetCategory3));
									});
								break;
							}
						case eSpellTargetRange.f09:
							{
								// f09 reads the param as an eSpellCommand name via Enum.Parse,
								// which throws ArgumentException for an unknown name, and keeps
								// units whose CheckStatus reports that status.
								var enumStatus = (eSpellCommand)Enum.Parse(typeof(eSpellCommand), entity.paramTargetCategory3);

								targetObjectsInField = targetObjectsInField.FindAll(delegate(SpellObject compareObject)
									{
										if (compareObject.own.GetType() == typeof(UnitObject))
										{
											var unit = compareObject.own as UnitObject;
											return unit.CheckStatus(enumStatus);
										}
										return false;
									});
								break;
							}
						default:
							{
								Debug.LogError("Undefined Target Category 3> " + entity.targetCategory3);
								break;
							}
					}

					// The candidate list receives the filtered field list before the final pick
					// removes anything from it.
					if (candidate != null)
						candidate.AddRange(targetObjectsInField);

					// g02 takes all filtered objects, caster included, and g09 takes them all
					// without the caster. The remaining cases pick from the list after removing
					// the caster.
					switch (entity.targetCategory4)
					{
						case eSpellTargetRange.g02:
							{
								targetObjects = targetObjectsInField;
								return;
							}
						// g03 and g05 draw one random object; when nothing remains, targetObjects
						// stays empty.
						case eSpellTargetRange.g03:
						case eSpellTargetRange.g05:
							{
								targetObjectsInField.Remove(ownSpellObject);
								if (targetObjectsInField.Count > 0)
								{
									int ranIdx = ExRandom.Range(0, targetObjectsInField.Count);
									targetObjects.Add(targetObjectsInField[ranIdx]);
									targetObjectsInField.RemoveAt(ranIdx);

									return;
								}
								break;
							}
						// g04 needs at least two objects besides the caster and draws two
						// different ones by removing each pick; with fewer, it returns none.
						case eSpellTargetRange.g04:
							{
								targetObjectsInField.Remove(ownSpellObject);
								if (targetObjectsInField.Count > 1)
								{
									for (int i = 0; i < 2; i++)
									{
										int ranIdx = ExRandom.Range(0, targetObjectsInField.Count);
										targetObjects.Add(targetObjectsInField[ranIdx]);
										targetObjectsInField.RemoveAt(ranIdx);
									}

									return;
								}

								break;
							}
						// g07 and g08 accept only the selected object, and only if it survived the
						// filters. The caster is removed first only for trigger a0101.
						case eSpellTargetRange.g07:
						case eSpellTargetRange.g08:
							{
								if (entity.trigger == eSpellTrigger.a0101)
								{
									targetObjectsInField.Remove(ownSpellObject);
								}

								if (targetObjectsInField.Count > 0)
								{
									if (selectedObject != null)
									{
										var unitObj = selectedObject.own as UnitObject;
										// A selected unit that IsAvailableTargeting refuses for
										// the caster's camp ends the search with no targets.
										if (unitObj != null && !unitObj.IsAvailableTargeting(ownSpellObject.userCamp.camp))
										{
											return;
										}
									}

									if (targetObjectsInField.Contains(selectedObject))
									{
										targetObjects.Add(selectedObject);
										// g08 also adds the units CharacterManager returns as the
										// selected unit's line.
										if (entity.targetCategory4 == eSpellTargetRange.g08)
										{
											var lines = SingletonMonoBehaviour<CharacterManager>.Instance.GetLineUnitOfTargetUnit((selectedObject.own as UnitObject));
											targetObjects.AddRange(lines);
										}

										return;
									}
								}
								break;
							}
						// The filtered list itself becomes the result here, so removing the caster
						// changes that list too.
						case eSpellTargetRange.g09:
							{
								targetObjects = targetObjectsInField;
								targetObjects.Remove(ownSpellObject);
								break;
							}
						// g10 finds the highest CurHP among the others and picks one object at
						// that value at random. For HPs 3, 5 and 5, maxVal becomes 5 and one of
						// the two objects with 5 is chosen.
						case eSpellTargetRange.g10:
							{
								targetObjectsInField.Remove(ownSpellObject);
								if (targetObjectsInField.Count == 0)
								{
									return;
								}

								// maxVal starts at 0, so only positive CurHP values raise it;
								// maxCount serves only as the loop index.
								int maxVal = 0;
								int maxCount = 0;

								for (maxCount = 0; maxCount < targetObjectsInField.Count; maxCount++)
								{
									if ((targetObjectsInField[maxCount].own as CharacterObject).CurHP > maxVal)
									{
										maxVal = (targetObjectsInField[maxCount].own as CharacterObject).CurHP;
									}
								}

								List<SpellObject> finalTargetObjects = new List<SpellObject>();

								for (int i = 0; i < targetObjectsInField.Count; i++)
								{
									if ((targetObjectsInField[i].own as CharacterObject).CurHP == maxVal)
									{
										finalTargetObjects.Add(targetObjectsInField[i]);
									}
								}

								// ExRandom.Range over the tied list breaks ties among equal-HP
								// objects.
								targetObjects.Add(finalTargetObjects[ExRandom.Range(0, finalTargetObjects.Count)]);
								break;
							}
						// g11 mirrors g10 with the lowest CurHP. minVal starts at int.MaxValue, so
						// the first object always sets it; HPs 4, 2 and 2 pick one of the two
						// objects with 2.
						case eSpellTargetRange.g11:
							{
								targetObjectsInField.Remove(ownSpellObject);
								if (targetObjectsInField.Count == 0)
								{
									return;
								}

								int minVal = int.MaxValue;
								int minCount = 0;

								for (minCount = 0; minCount < targetObjectsInField.Count; minCount++)
								{
									if ((targetObjectsInField[minCount].own as CharacterObject).CurHP < minVal)
									{
										minVal = (targetObjectsInField[minCount].own as CharacterObject).CurHP;
									}
								}

								List<SpellObject> finalTargetObjects = new List<SpellObject>();

								for (int i = 0; i < targetObjectsInField.Count; i++)
								{
									if ((targetObjectsInField[i].own as CharacterObject).CurHP == minVal)
									{
										finalTargetObjects.Add(targetObjectsInField[i]);
									}
								}

								targetObjects.Add(finalTargetObjects[ExRandom.Range(0, finalTargetObjects.Count)]);
								break;
							}
						default:
							{
								Debug.LogError("Undefined Target Category 4> " + entity.targetCategory4);
								break;
							}
					}

					break;
				}
		}
	}


	/// <summary>
	/// Returns false unless the row's trigger equals the fired trigger. The camp-checking triggers
	/// compare the owner's camp with paramCamp, matching it for some and requiring a mismatch for
	/// others. a0401 to a0503 also compare triggerParam1, parsed as an int, with param1.
	/// </summary>
	public bool CheckTrigger(SpellTable.SpellTuple entity, SpellObject ownSpellObject, eSpellTrigger trigger, System.Object param1, eCamp paramCamp)
	{
		// Only reached with equal triggers, so the switch below examines just the one trigger
		// value that was fired.
		if (entity.trigger == trigger)
		{
			switch (entity.trigger)
			{
				case eSpellTrigger.a0001:
				case eSpellTrigger.a0002:
				case eSpellTrigger.a0099:
				{
					return true;
				}
				case eSpellTrigger.a0003:
				case eSpellTrigger.a0101:
				case eSpellTrigger.a0102:
				{
					return true;
				}
				case eSpellTrigger.a0201:
				case eSpellTrigger.a0202:
				{
					// a0201 and a0202 fire only when the event's camp is the owner's own camp.
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0203:
				case eSpellTrigger.a0204:
				{
					return true;
				}
				case eSpellTrigger.a0301:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0302:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0303:
				{
					return true;
				}
				case eSpellTrigger.a0404:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0405:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0406:
				{
					return true;
				}
				case eSpellTrigger.a0504:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0505:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0506:
				{
					return true;
				}
				case eSpellTrigger.a0601:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0602:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0603:
				{
					return true;
				}
				case eSpellTrigger.a0606:
				{
					return true;
				}
				case eSpellTrigger.a0701:
				{
					return true;
				}
				case eSpellTrigger.a0702:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0703:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0704:
				{
					return true;
				}
				case eSpellTrigger.a0705:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0706:
				{
					return !(ownSpellObject.own.userCamp.camp == paramCamp);
				}
				case eSpellTrigger.a0801:
				case eSpellTrigger.a0802:
				case eSpellTrigger.a1001:
				{
					return true;
				}
				case eSpellTrigger.a1401:
				{
					return true;
				}
				// param1 is unboxed with (int), which throws InvalidCastException unless it holds
				// a boxed int.
				case eSpellTrigger.a0401:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp) && int.Parse(entity.triggerParam1) == (int)param1;
				}
				case eSpellTrigger.a0402:
				{
					return (ownSpellObject.own.userCamp.camp != paramCamp) && int.Parse(entity.triggerParam1) == (int)param1;
				}
				case eSpellTrigger.a0403:
				{
					return int.Parse(entity.triggerParam1) == (int)param1;
				}
				case eSpellTrigger.a0501:
				{
					return (ownSpellObject.own.userCamp.camp == paramCamp) && int.Parse(entity.triggerParam1) == (int)param1;
				}
				case eSpellTrigger.a0502:
				{
					return (ownSpellObject.own.userCamp.camp != paramCamp) && int.Parse(entity.triggerParam1) == (int)param1;
				}
				case eSpellTrigger.a0503:
				{
					return int.Parse(entity.triggerParam1) == (int)param1;
				}
			}

			// A matching trigger that has no case above logs this error and falls through to
			// false.
			Debug.LogError("Undefined Trigger > " + entity.trigger.ToString());
		}

		return false;
	}


	/// <summary>
	/// Decides whether a row's condition currently holds. Count conditions compare unit counts with
	/// conditionParam1, tribe conditions look for some other unit or active card of that tribe, and
	/// hero conditions read the owner's hero. An undefined condition logs an error and gives false.
	/// </summary>
	public bool CheckCondition(SpellTable.SpellTuple entity, SpellObject ownSpellObject)
	{
		switch (entity.condition)
		{
			case eSpellCondition.b0001:
			{
				return true;
			}
			case eSpellCondition.b0102:
			{
				// Returns true when the number drawn by ExRandom.Range(1, 11) is below 6.
				int ranNum = ExRandom.Range(1, 11);
				return (ranNum < 6) ? true : false;
			}
			case eSpellCondition.b0201:
			{
				// Copies unitList[0] so that removing the caster's own unit leaves UnitManager's
				// list unchanged. For example, 3 units there including the caster plus 2 in
				// unitList[1] give 2 + 2 = 4, which meets a param of 4.
				List<UnitObject> enemyUnits = new List<UnitObject>(SingletonMonoBehaviour<UnitManager>.Instance.unitList[0]);
				if (ownSpellObject.own is UnitObject)
					enemyUnits.Remove(ownSpellObject.own as UnitObject);
				int field = enemyUnits.Count + SingletonMonoBehaviour<UnitManager>.Instance.unitList[1].Count;

				return field >= int.Parse(entity.conditionParam1);
			}
			case eSpellCondition.b0202:
			{
				// Despite the variable name, this counts the caster's own team, minus the caster's
				// unit when it has one.
				List<UnitObject> enemyUnits = new List<UnitObject>(SingletonMonoBehaviour<UnitManager>.Instance.unitList[((int)ownSpellObject.own.userCamp.camp.GetTeam())]);
				if (ownSpellObject.own is UnitObject)
					enemyUnits.Remove(ownSpellObject.own as UnitObject);
				int field = enemyUnits.Count;

				return field >= int.Parse(entity.conditionParam1);
			}
			case eSpellCondition.b0203:
			{
				int field = SingletonMonoBehaviour<UnitManager>.Instance.unitList[((int)ownSpellObject.own.userCamp.camp.GetOpposingTeam())].Count;

				return field >= int.Parse(entity.conditionParam1);
			}
			case eSpellCondition.b0301:
			{
				// b0301 checks every team's list in turn and succeeds on the first team holding a
				// unit of that tribe other than the caster.
				for (int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; i++)
				{
					if (SingletonMonoBehaviour<UnitManager>.Instance.CheckTeamUnit((eTeam)i, delegate(UnitObject unitObject)
					 {
						 return (unitObject.spellObject != ownSpellObject) && (unitObject.entity.tribe == int.Parse(entity.conditionParam1));
					 }))
					{
						return true;
					}
				}
				return false;
			}
			case eSpellCondition.b0302:         // 아군 유닛 
			{
				return SingletonMonoBehaviour<UnitManager>.Instance.CheckTeamUnit(ownSpellObject.own.userCamp.camp.GetTeam(), delegate(UnitObject unitObject)
					 {
						 return (unitObject.spellObject != ownSpellObject) && (unitObject.entity.tribe == int.Parse(entity.conditionParam1));
					 });
			}
			case eSpellCondition.b0303:         // 적팀 유닛 
			{
				return SingletonMonoBehaviour<UnitManager>.Instance.CheckTeamUnit(ownSpellObject.own.userCamp.camp.GetOpposingTeam(), delegate(UnitObject unitObject)
					 {
						 return (unitObject.spellObject != ownSpellObject) && (unitObject.entity.tribe == int.Parse(entity.conditionParam1));
					 });
			}
			case eSpellCondition.b0401:
			{
				return SingletonMonoBehaviour<CardManager>.Instance.CheckActiveCard(ownSpellObject.own.userCamp.camp, delegate(CardObject cardObject)
					 {
						 return (cardObject.entity.tribe == int.Parse(entity.conditionParam1));
					 });
			}
			case eSpellCondition.b0501:
			{
				// b0501 holds while the owner's hero has CurHP at or below the param.
				return (SingletonMonoBehaviour<HeroManager>.Instance.GetHero(ownSpellObject.own.userCamp.camp).CurHP <= int.Parse(entity.conditionParam1));
			}

			case eSpellCondition.b1001:
			{
				// b1001 holds when the caster's unit is in row 1 of its camp's unitLineInfo, the
				// camp being mapped to an index by ExtensionCamp.Code.
				return SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[ExtensionCamp.Code(ownSpellObject.own.userCamp.camp)][1].Contains(ownSpellObject.own as UnitObject);
			}

			case eSpellCondition.b1101:
			{
				return (SingletonMonoBehaviour<HeroManager>.Instance.GetHero(ownSpellObject.own.userCamp.camp).heroInfo.job == int.Parse(entity.conditionParam1));
			}
		}


		// Reached only by conditions with no case above.
		Debug.LogError("Undefined Condition> " + entity.condition.ToString());
		return false;
	}
}
