/*
 * Coordinates the unit and hero managers and owns the scene pivots where characters and field
 * effects are placed. Lifecycle calls fan out to UnitManager and HeroManager in a fixed order.
 * Initialize also instantiates the pivot prefab and caches its named children in per-camp,
 * per-line arrays. The query methods walk UnitManager.unitList (one list per team index) and
 * HeroManager.heros to find characters by guid, by team and liveness, by line, or by predicate. A
 * few helpers reset per-turn counters or sum a value across a team. Initialize must run before any
 * pivot lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterManager : SingletonMonoBehaviour<CharacterManager>
{			
	public GameObject		characterPivotObject;
	public GameObject		centerPicot;
	public GameObject		positionIndicate;
	/// <summary>
	/// Indexed [camp][line]. Both inner arrays have length 2 and are filled by Initialize, so the
	/// camp and line values used here must be 0 or 1.
	/// </summary>
	public GameObject[][]	unitPositionPivot = new GameObject[][]{ new GameObject[2], new GameObject[2] };	// unit가 서는 위치
	public GameObject[]		areaEffectPivot = new GameObject[2];	// 필드 효과가 붙는 위치
	
	/// <summary>
	/// Binds units before heroes; ReleaseComponent undoes this in the reverse order.
	/// </summary>
	public void BindComponent()
	{
		SingletonMonoBehaviour<UnitManager>.Instance.BindComponent();
		SingletonMonoBehaviour<HeroManager>.Instance.BindComponent();
	}
	
	public void ReleaseComponent()
	{
		SingletonMonoBehaviour<HeroManager>.Instance.ReleaseComponent();	
		SingletonMonoBehaviour<UnitManager>.Instance.ReleaseComponent();	
	}
	
	/// <summary>
	/// Manager state is set up before the pivot prefab is instantiated. Every pivot field stays
	/// unset until this runs, so GetUserCampPivot and HeroManager.LoadModel depend on it.
	/// </summary>
	public void Initialize()
	{
		SingletonMonoBehaviour<UnitManager>.Instance.Initialize();
		SingletonMonoBehaviour<HeroManager>.Instance.Initialize();
		
		GameObject prefab = ResourceLoader.Load<GameObject>(string.Empty, "Pivots", "Characters", ResourceLoader.eResourceLocation.Internal);
		GameObject	instance	= Instantiate( prefab ) as GameObject;
				
		characterPivotObject							= instance;
		// Children are looked up by name under the new instance. Camp1 maps to the Ally objects
		// and Camp2 to the Enemy objects, with the second line of each being the air line.
		unitPositionPivot[(int)eCamp.Camp1][(int)eLine.Ground]	= ExObject.FindChild( characterPivotObject, "AllyLine" , false ) ;
		unitPositionPivot[(int)eCamp.Camp1][(int)eLine.Air]		= ExObject.FindChild( characterPivotObject, "AllyLine2" , false ) ;
		unitPositionPivot[(int)eCamp.Camp2][(int)eLine.Ground]	= ExObject.FindChild( characterPivotObject, "EnemyLine" , false ) ;
		unitPositionPivot[(int)eCamp.Camp2][(int)eLine.Air]		= ExObject.FindChild( characterPivotObject, "EnemyLine2" , false ) ;
		areaEffectPivot[(int)eCamp.Camp1]				= ExObject.FindChild( characterPivotObject, "AllyEffectPivot" , false ) ;
		areaEffectPivot[(int)eCamp.Camp2]				= ExObject.FindChild( characterPivotObject, "EnemyEffectPivot" , false ) ;
		centerPicot										= ExObject.FindChild( characterPivotObject, "CenterPivot" , false ) ;
		positionIndicate								= ExObject.FindChild( characterPivotObject, "Position_Indicate" , false ) ;
		
		ExObject.SetActive( positionIndicate, false );
	}
	
	/// <summary>
	/// Tears down in the reverse of Initialize's order, heroes first; the instantiated pivot object
	/// is left in place.
	/// </summary>
	public void DeInitialize()
	{
		SingletonMonoBehaviour<HeroManager>.Instance.DeInitialize();
		SingletonMonoBehaviour<UnitManager>.Instance.DeInitialize();		
	}

	public GameObject GetUserCampPivot( eCamp userCamp, int line )
	{
		// The camp goes through TeamCode() rather than a plain cast, while line is used as a raw
		// index into the inner array of two.
		return unitPositionPivot[userCamp.TeamCode()][line];
	}
	
	/// <summary>
	/// Returns the first character whose guid matches after trimming both sides, so "a1 " matches
	/// "a1". Units are searched team by team before heroes, so a unit wins if both share a guid;
	/// null means no match.
	/// </summary>
	public CharacterObject FindCharacterWithGuid( string guid )
	{
		for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
		{
			for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Count; ++ i )
			{
				if( guid.Trim().Equals( SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].guid.Trim() ) )
				{
					return SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i];	
				}	
			}			
		}
		
		// GetHero casts h to eCamp, so camps are probed as 0 to Count-1; a camp with no hero gives
		// null and is skipped by the check below.
		for( int h = 0; h < SingletonMonoBehaviour<HeroManager>.Instance.heros.Count; ++ h )
		{
			if( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ) != null )
			if( guid.Trim().Equals( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ).guid.Trim() ) )
			{
				return SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h );	
			}	
		}
		
		return null;
	}
	
	/// <summary>
	/// Builds a fresh list of the spellObject of each living (CurHP &gt; 0) character. A null team
	/// takes every team's units and every hero. Otherwise units come from unitList[(int)team] and
	/// heroes are kept only when their camp's team equals it. Both flags false gives an empty list.
	/// </summary>
	public List<SpellObject> GetCharacters( eTeam? team, bool includeUnit, bool includeHero )
	{
		List< SpellObject > retList = new List<SpellObject>();
						
		if( team == null )
		{
			if( includeUnit )
			{
				for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
				{
					for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Count; ++ i )
					{
						if(SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].CurHP >0)
							retList.Add( SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].spellObject );
					}			
				}
			}
			
			if( includeHero )
			{
				for( int h = 0; h < SingletonMonoBehaviour<HeroManager>.Instance.heros.Count; ++ h )
				{
					if( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ) != null )
						if(SingletonMonoBehaviour<HeroManager>.Instance.GetHero(h).CurHP >0)
						retList.Add( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ).spellObject );	
				}
			}
		}
		else
		{
			if( includeUnit )
			{
				// The team's enum value is used directly as the index into unitList.
				int t = (int)team.Value;
				{
					for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Count; ++ i )
					{
						if(SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].CurHP >0)
							retList.Add( SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].spellObject );
					}
				}
			}
			
			if( includeHero )
			{
				for( int h = 0; h < SingletonMonoBehaviour<HeroManager>.Instance.heros.Count; ++ h )
				{
					if( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ) != null )
						if( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ).userCamp.camp.GetTeam() == team &&  team != null )
						if(SingletonMonoBehaviour<HeroManager>.Instance.GetHero(h).CurHP >0)
							retList.Add( SingletonMonoBehaviour<HeroManager>.Instance.GetHero( h ).spellObject );	
				}
			}
		}
		return retList;
	}
	
	/// <summary>
	/// Finds each line of the unit's team that contains the unit and returns the spellObjects of
	/// the other units on it, with the unit itself left out via Equals. A unit on no line yields an
	/// empty list. A unit listed on two lines contributes the neighbours from both lines.
	/// </summary>
	public List<SpellObject> GetLineUnitOfTargetUnit(UnitObject unitObject)
	{
			int t = (int)unitObject.userCamp.camp.GetTeam( );
			List<SpellObject> retList = new List<SpellObject>();
			for( int line  = 0; line < SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[t].Length; ++line )
			{
			if(SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[t][line].Contains( unitObject))
			{
				for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[t][line].Count; ++ i )
				{
					if(!unitObject.Equals( SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[t][line][i] ))
						retList.Add( SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[t][line][i].spellObject );
				}			
			}
			}
			return retList;
	}
	
	/// <summary>
	/// Returns the first unit matching the predicate, or null. With no team, teams are tried in
	/// index order and the search stops at the first team that has a match.
	/// </summary>
	public UnitObject FIndUnit( eTeam? team, System.Predicate<UnitObject> match )
	{
		UnitObject	retMatchedObject	= null;
		
		if( team == null )
		{
			for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
			{
				retMatchedObject = SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Find( match );
				if( retMatchedObject != null )
					break;
			}
		}
		else
		{
			retMatchedObject = SingletonMonoBehaviour<UnitManager>.Instance.unitList[(int)team.Value].Find( match );
		}

		return retMatchedObject;
	}
	
	/// <summary>
	/// With no team, a new list collects matches from every team in index order. With a team, the
	/// list from that team's FindAll is returned as is. Either way, no match gives an empty list,
	/// not null.
	/// </summary>
	public List<UnitObject> FindUnitAll( eTeam? team, System.Predicate<UnitObject> match )
	{
		List<UnitObject> retMatchedObject	= null;
		
		if( team == null )
		{
			retMatchedObject = new List<UnitObject>();
			for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
			{
				retMatchedObject.AddRange(SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].FindAll( match ));
			}
		}
		else
		{
			retMatchedObject = SingletonMonoBehaviour<UnitManager>.Instance.unitList[(int)team.Value].FindAll( match );
		}

		return retMatchedObject;
	}
	
	/// <summary>
	/// Clears the one-turn attack value on every unit where it is positive; zero or negative values
	/// are left unchanged.
	/// </summary>
	public void ReleaseOneOff()
	{
		for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
		{
			for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Count; ++ i )
			{
				if( SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].onlyOneTurnAT > 0 )
				{
					SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].onlyOneTurnAT = 0;
				}
			}	
		}
	}

	/// <summary>
	/// Resets attackCount to zero on every unit of every team, with no liveness check.
	/// </summary>
	public void CleanAttackCount()
	{
		for( int t = 0; t < SingletonMonoBehaviour<UnitManager>.Instance.unitList.Length; ++ t )
		{
			for( int i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[t].Count; ++ i )
			{
				SingletonMonoBehaviour<UnitManager>.Instance.unitList[t][i].attackCount = 0;
			}	
		}
	}

	/// <summary>
	/// Sums teamMagicPower over all units at the given team index, including dead ones since CurHP
	/// is not checked; an empty team gives 0.
	/// </summary>
	public int GetTeamMagicPower(int team)
	{
		int sum=0;
		for( int  i = 0; i < SingletonMonoBehaviour<UnitManager>.Instance.unitList[team].Count; ++ i )
				{	
			sum =sum + SingletonMonoBehaviour<UnitManager>.Instance.unitList[team][i].teamMagicPower;

		}

		return sum;
	}
}
