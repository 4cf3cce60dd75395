/*
 * Defines the shared base for on-field characters, units and heroes alike, holding combat stats,
 * status lists, animation and highlight state. Each frame, Update calls CheckHighLightColor. That
 * method reads the turn flag and the InputManager selection, picks a highlight type and passes it
 * to the subclass's SetHighLightColor. IsCandidate decides whether a pending spell card,
 * unit-select card or hero ability may target this character. Attacking, damage, HP and status
 * effects are abstract for subclasses to supply. WaitForAttack is a coroutine helper that plays an
 * attack animation and then calls PostAttack.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using static GameDefine;


public abstract class CharacterObject : EntityBase
{
	protected UnitEventControl 				unitEvent;
	public UnitTable.UnitTuple				unitEntity;
	public eHighLightType					highLightType;
	/// <summary>
	/// Backing values for the abstract CurAT, MaxHP and CurHP properties that subclasses implement.
	/// </summary>
	protected int							curAT, maxHP, curHP;
	public int 								realAT;
	/// <summary>
	/// CharacterManager.ReleaseOneOff sets this back to zero when it is positive.
	/// </summary>
	public int								onlyOneTurnAT;
	public UnityEngine.Animation			animationComponent;
	public Dictionary<ePivot, GameObject>	pivots;
	public List<SequenceObjNormalAttack.UnitInfo> splashDamagedUnit = new List<SequenceObjNormalAttack.UnitInfo>();

	protected bool				isAvailable;
			
	public CharacterObject		targeObject;
	public bool					isAttackComplete;
	public int					aliveTurn;
	public bool					gesture								= false;
	public bool					isPlayingSound;

	/// <summary>
	/// Active special statuses. CheckStatus scans this list by command, and nothing here stops two
	/// entries from sharing a command.
	/// </summary>
	public List<InnerStatusInfo>	status	= new List<InnerStatusInfo>();
	public List<StatusChangeInfo>	statusChanges = new List<StatusChangeInfo>();
	
	
	public enum eHighLightType
	{
		None,
		Ready,
		Selected,
		Candidate,
		Targeted,
		Gesture,
	}

	public class InnerStatusInfo
	{
		public eSpellCommand command
		{
			get;
			set;
		}
		
		public string sender
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Linear scan that returns true at the first entry with the command, and false for an empty
	/// list.
	/// </summary>
	public bool CheckStatus( eSpellCommand command )
	{
		for( int i = 0; i < status.Count; ++ i )
		{
			if( status[i].command == command )
			{
				return true;	
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Plays the attack clip with no blend and waits its full length, scaled by Time.timeScale as
	/// WaitForSeconds is. It then switches to the follow-up clip before PostAttack and the optional
	/// callback run, so the callback sees the post-attack state. It must be started as a coroutine.
	/// </summary>
	protected IEnumerator WaitForAttack( string animationName, string nextAnimationName, CharacterObject targetUnit, Action callback )
	{
		animationComponent.CrossFade( animationName, 0.0f );
		yield return new WaitForSeconds( animationComponent[animationName].length );
		animationComponent.CrossFade( nextAnimationName, 0.0f );
		
		PostAttack( targetUnit );
		if( callback != null )
			callback();
	}
	
	/// <summary>
	/// There are three independent ways to be a candidate, checked in order. First, a selected
	/// spell card of a select type that targets units and accepts this character. Second, a
	/// unit-select card whose spell guid differs from this character's guid and accepts it. Third,
	/// a selected hero whose ability is available, is of select type and accepts this character.
	/// </summary>
	public bool IsCandidate()
	{
		if( SingletonMonoBehaviour<InputManager>.Instance.cardObject != null && SingletonMonoBehaviour<InputManager>.Instance.cardObject.entity.type == (int)eCardType.SpellCard &&
			Singleton<SpellManager>.Instance.IsSelectType( SingletonMonoBehaviour<InputManager>.Instance.cardObject.spellObject ) &&
			!Singleton<SpellManager>.Instance.IsNoneUnitTargetType( SingletonMonoBehaviour<InputManager>.Instance.cardObject.spellObject ) &&
			Singleton<SpellManager>.Instance.AvailableSpell( SingletonMonoBehaviour<InputManager>.Instance.cardObject.spellObject, this ) )
		{
			return true;	
		}

		if( SingletonMonoBehaviour<InputManager>.Instance.unitSelectTypeCard != null && SingletonMonoBehaviour<InputManager>.Instance.unitSelectTypeCard.spellObject.guid != guid &&
			Singleton<SpellManager>.Instance.AvailableSelectTypeSpell( SingletonMonoBehaviour<InputManager>.Instance.unitSelectTypeCard.spellObject, this ) )
		{
			return true;
		}
		
		if( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter != null && SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter is HeroObject &&
			SingletonMonoBehaviour<HeroManager>.Instance.availableHeroAbility && ( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter as HeroObject ).IsSelectType() &&
			Singleton<SpellManager>.Instance.AvailableSpell( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter.spellObject, this ) )
		{
			return true;	
		}

		return false;
	}
	
//-------------------SkillObject 대신 색상처리를 boolean 에서 type 으로 변환
	public virtual void CheckHighLightColor()
	{
		// Picks one highlight in priority order. On our turn, a Camp1 character goes Selected,
		// Candidate, Ready, then None. Any other camp goes Selected, Candidate, then Targeted or
		// attackable Candidate only while a character is selected. Off turn, the order is
		// Selected, Gesture, Ready, then None.
		if( Singleton<TurnManager>.Instance.myTurn )
		{
			if( userCamp.camp == eCamp.Camp1 )
			{
				// Because && binds tighter than ||, this reads as: the selected non-hero character
				// is this one, or the selected target is this one. A selected hero therefore does
				// not mark itself Selected through the first half.
				if( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter == this && SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter != null && !( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter is HeroObject ) || 
				( SingletonMonoBehaviour<InputManager>.Instance.selectedTarget == this ) )
				{
					SetHighLightColor( eHighLightType.Selected );	
				}
				else if( IsCandidate() )
				{
					SetHighLightColor( eHighLightType.Candidate );	
				}
				else if( IsAvailableAttack() )
				{
					SetHighLightColor( eHighLightType.Ready );	
				}
				else
				{
					SetHighLightColor( eHighLightType.None );	
				}	
			}
			else
			{
				if( SingletonMonoBehaviour<InputManager>.Instance.selectedTarget == this )
				{
					SetHighLightColor( eHighLightType.Selected );
				}
				else if( IsCandidate() )
				{
					SetHighLightColor( eHighLightType.Candidate );	
				}
				else if( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter != null  )
				{
					if( SingletonMonoBehaviour<InputManager>.Instance.targetCharacter == this )
					{
						SetHighLightColor( eHighLightType.Targeted );
					}
					else if( PosibleBeAttacked( eCamp.Camp1, false ) )
					{
						SetHighLightColor( eHighLightType.Candidate );
					}
					else
					{
						SetHighLightColor( eHighLightType.None );	
					}
				}
				else
				{
					SetHighLightColor( eHighLightType.None );	
				}
			}
		}
		else
		{
			if( SingletonMonoBehaviour<InputManager>.Instance.selectedCharacter == this )
			{
				SetHighLightColor( eHighLightType.Selected );
			}
			else if( gesture )
			{
				SetHighLightColor( eHighLightType.Gesture );	
			}
			else if( IsAvailableAttack() )
			{
				SetHighLightColor( eHighLightType.Ready );	
			}
			else
			{
				SetHighLightColor( eHighLightType.None );	
			}	
		}
	}
	
	/// <summary>
	/// Runs every frame, so the highlight reflects input changes by the next frame.
	/// </summary>
	void Update ()
	{
		CheckHighLightColor();
	}
	
	/// <summary>
	/// isWriteError defaults to true; the highlight check passes false.
	/// </summary>
	public abstract bool			PosibleBeAttacked( eCamp camp, bool isWriteError=true );

	public abstract void			AttackToTarget( CharacterObject targetUnit, Action onComplete );
	public abstract void			AttackToHero( CharacterObject targetUnit, Action onComplete );
	public abstract void			AttackImmediately( CharacterObject targetUnit, Action onComplete );
	public abstract void			CalcHP( int value, int orgValue, bool isNormalAttack=false);
	public abstract void			PostBeAttacked( int damage );
	public abstract void			PostAttack( CharacterObject targetUnit );
	
	public abstract void			DamagedAction(int at, string damageName );
		
	public abstract bool			IsAvailableAttack();
	
	public abstract void			ApplySpecialStatus( eSpellCommand command, string sender, bool applyBuffInfo=true );
	public abstract void			RemoveSpecialStatus( eSpellCommand command );
	public abstract void			ShowSpecialStatus( eSpellCommand command );
	
	public abstract int				CurAT { get; set; }
	public abstract int				MaxHP { get; set; }
	public abstract int				CurHP { get; set; }
	
	public abstract	 void 			SetHighLightColor( eHighLightType highLightType );
}
