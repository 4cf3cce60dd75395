/*
 * Holds the spell rows of one card or character, keeping each table row with a back reference in a
 * SpellExtention. When a trigger fires, it runs the matching rows in table order and queues each
 * as a sequence. SpellLoad fills the list from SpellManager, while DestroySpell and RemoveSpell
 * empty it.
 */
using System.Collections.Generic;

/// <summary>
/// 스펠오브젝트. 스펠의 메인이되는 오브젝트.
/// </summary>
public class SpellObject
{
	public string guid;
	public string identity;
	public string spellIndex;
	public CampObject userCamp;
	public List<SpellExtention> spell = new List<SpellExtention>();

	public List<string> spellParam;
	public int damage;
	
	public enum eUseFor
	{
		CardDown = 0,
		CardDrag,
		CharacterCollect,
	}

	public EntityBase own;

	public int baseAT { get; set; }
	public int baseHP { get; set; }
	public int cost { get; set; }
	public int teamMagicPower { get; set; }

	public CardTable.CardTuple entity { get; set; }


	/// <summary>
	/// 스펠 초기화
	/// </summary>
	public void InitSpell(EntityBase own)
	{
		// The identity is read from the owner's spell object, which must already be set on own
		// before this call.
		this.own = own;

		SpellLoad(own.spellObject.identity);
	}

	
	/// <summary>
	/// 스펠을 제거한다.
	/// </summary>
	public void DestroySpell()
	{
		this.own = null;
		spell.Clear();
	}


	/// <summary>
	/// 스펠을 로딩한다.
	/// </summary>
	/// <param name="spellIndex"></param>
	public void SpellLoad(string spellIndex)
	{
		// Appends one SpellExtention per table row to the current list without clearing it; an
		// unknown index leaves the list unchanged.
		this.spellIndex = spellIndex;

		List<SpellTable.SpellTuple> spells = SpellManager.Instance.GetCardSpell(spellIndex);
		if (spells != null)
		{
			for (int i = 0; i < spells.Count; i++)
			{
				spell.Add(new SpellExtention() { _ownSpellObject = this, _entity = spells[i] });
			}
		}
	}

	/// <summary>
	/// Static lookup against the table, so it works without any loaded SpellObject; an unknown
	/// identity gives false.
	/// </summary>
	public static bool HasCommand(string identity, eSpellCommand command)
	{
		if(TableManager.Instance.spellTable.ContainsKey(identity))
		{
			List<SpellTable.SpellTuple> spells = TableManager.Instance.spellTable[identity];
			for(int i = 0; i < spells.Count; i++)
			{
				if(spells[i].command == command)
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool CheckCommand(eSpellCommand command)
	{
		return HasCommand(identity, command);
	}

	/// <summary>
	/// 선택타입의 스펠효과인지?
	/// </summary>
	/// <returns></returns>
	public bool IsUnitSelectType()
	{
		return SpellManager.Instance.IsSelectType(this);
	}

	
	/// <summary>
	/// 스펠을 제거한다.
	/// </summary>
	public void RemoveSpell()
	{
		spell.Clear();
	}


	/// <summary>
	/// 트리거에 따른 스펠을 사용한다.
	/// </summary>
	/// <param name="trigger"></param>
	/// <param name="triggerParam1"></param>
	/// <param name="paramCamp"></param>
	/// <param name="targetCharacter"></param>
	/// <param name="increaseAttackCount"></param>
	public void UseSpell(eSpellTrigger trigger, int triggerParam1, eCamp paramCamp, SpellObject targetCharacter, bool increaseAttackCount = false)
    {
		// The attack count grows only when the caller asks for it and at least one row ran; own
		// must then be a UnitObject.
		bool isRunned = ExeSpell(trigger, triggerParam1, paramCamp, targetCharacter);

        if (increaseAttackCount)
        {
            if (isRunned)
            {
                (own as UnitObject).attackCount++;
            }
        }
	}
	

	/// <summary>
	/// 스펠을 실행한다.
	/// </summary>
	public bool ExeSpell(eSpellTrigger trigger, int triggerParam1, eCamp paramCamp, SpellObject targetCharacter)
	{
		bool isRunned = false;
		string orgProjectileName = spellIndex;
		// Shared by all rows of this run so that a later d07 row can reuse the first collected
		// target list.
		List<List<SpellObject>> wholeTarget = new List<List<SpellObject>>();
		for (int i = 0; i < spell.Count; i++)
		{
			// Rows whose trigger does not match add nothing to wholeTarget, so wholeTarget[0]
			// belongs to the first row that passed.
			if (!spell[i].CheckTrigger(trigger, triggerParam1, paramCamp))
				continue;

			if (spell[i].CheckCondition())
			{
				isRunned = true;

				List<SpellObject> targets;
				spell[i].CollectTarget(targetCharacter, wholeTarget, out targets);
				
				// Added after collecting, so a row never sees its own targets in wholeTarget.
				wholeTarget.Add(targets);

				// The last flag is true only for the row at index 0 of the list, not for the first
				// row that actually ran.
				SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence(new SequenceObjContainer(orgProjectileName, targets, spell[i], (i == 0) ? true : false), 0, -1);
			}
		}
		return isRunned;
	}
}
