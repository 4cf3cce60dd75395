/*
 * Loads a unit's animation event data from an XML text asset and sets up the effects and callbacks
 * it describes. It creates the listed effect prefabs and adds Unity AnimationEvents to the
 * character's clips, so each clip calls one of the AnimationEvent* methods below by name at the
 * given time. Initialize must run first, because those callbacks read unitObject and look up
 * effects in effectObjects by the event's stringParameter. Effect events show a pooled effect at a
 * pivot and hide it three seconds later; attack events apply the attacker's damage to its target
 * and splash units. DeInitialize destroys the created effect instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UnitEventControl : MonoBehaviour
{
	/// <summary>
	/// Set by Initialize; every animation callback dereferences it.
	/// </summary>
	private  CharacterObject         unitObject   = null;
    private	 UnitAnimationEvent      unitEvent    = null;
	/// <summary>
	/// Type-1 default effects and animation effects are keyed by bare name, and other default
	/// effects by "name;PivotName". Dictionary.Add throws on a repeated key, so these keys must be
	/// unique across both lists.
	/// </summary>
	private  Dictionary<string, GameObject>	effectObjects= new Dictionary<string, GameObject>();
	/// <summary>
	/// Holds one pending disable coroutine per effect instance, so a repeated trigger can cancel
	/// the earlier timer.
	/// </summary>
	private  Dictionary<GameObject, Coroutine>	effectCoroutines = new Dictionary<GameObject, Coroutine>();

	/// <summary>
	/// Pairs a unit with the HP amount to apply to it in AnimationEventAttack.
	/// </summary>
	public class UnitDamageInfo
	{
		public UnitDamageInfo()
		{

		}

		public CharacterObject characterObject { get; set; }
		public int damage { get; set; }
	}

	public UnitAnimationEvent getUnitAnimationEvent()
	{
		return unitEvent;
	}

	public void Initialize( CharacterObject characterObject )
	{
		unitObject = characterObject;

        // If the asset is not found, unitEvent stays null and no effects or events are set up.
        TextAsset textAsset = ResourceLoader.Load<TextAsset>(characterObject.unitEntity.unitBundle, characterObject.unitEntity.unitPath, characterObject.unitEntity.eventName, ResourceLoader.eResourceLocation.External);
		if ( textAsset != null )
		{
            unitEvent = XmlLoader.ReadClass<UnitAnimationEvent>(textAsset.bytes);

			for ( int i=0; i<unitEvent.defaultEffect.Count; i++ )
			{
				GameObject	effect     = ResourceLoader.Load<GameObject>( "Effect", unitEvent.defaultEffect[i].path, unitEvent.defaultEffect[i].name + ".prefab", ResourceLoader.eResourceLocation.External );
				GameObject	effectItem = Instantiate( effect ) as GameObject;
				GameObject	pivot      =  characterObject.pivots[ (ePivot)unitEvent.defaultEffect[i].pivot ];

				effectItem.transform.SetParent( pivot.transform, false );

                // Type 1 is handled as a weapon trail and keyed by bare name so that
                // AnimationEventTrail can find it through stringParameter.
                if (unitEvent.defaultEffect[i].type == 1)
				{
                    WeaponTrailUtil weaponTrailUtil = effectItem.GetComponent<WeaponTrailUtil>();
                    if (weaponTrailUtil != null)
                    {
                        weaponTrailUtil.Init();
                    }

					effectObjects.Add( unitEvent.defaultEffect[i].name, effectItem );
				}
				else
				{
					// The pivot name is added to the key, so one effect placed on two pivots gets
					// two separate entries.
					string effectNamePivot = unitEvent.defaultEffect[i].name + ";" + ((ePivot)unitEvent.defaultEffect[i].pivot).ToString();
					effectObjects.Add( effectNamePivot, effectItem );
				}
			}
				
			for ( int i=0; i<unitEvent.animationEffect.Count; i++ )
			{
				GameObject	effect     = ResourceLoader.Load<GameObject>( "Effect", unitEvent.animationEffect[i].path, unitEvent.animationEffect[i].name + ".prefab", ResourceLoader.eResourceLocation.External );
				GameObject	effectItem = Instantiate( effect ) as GameObject;
				
				// Parked under this object and kept inactive until AnimationEventEffect moves it
				// to a pivot.
				effectItem.transform.SetParent( this.gameObject.transform, false );
				ExObject.SetActive(effectItem, false);
				effectObjects.Add( unitEvent.animationEffect[i].name, effectItem );
			}

		    for ( int i=0; i<unitEvent.unitEvent.Count; i++ )
		    {
                AnimationEvent animationEvent = new AnimationEvent();
                // functionName chooses which method of this component the clip calls when it
                // reaches eventTime.
                animationEvent.functionName    = unitEvent.unitEvent[i].functionName;
                animationEvent.time            = unitEvent.unitEvent[i].eventTime;
                
                animationEvent.floatParameter  = unitEvent.unitEvent[i].floatParameter;
                animationEvent.intParameter    = unitEvent.unitEvent[i].intParameter;            
                animationEvent.stringParameter = unitEvent.unitEvent[i].stringParameter;

				string animationName = ExEnum.GetStringValue( (eUnitAnimation)unitEvent.unitEvent[i].animationType );
				// Animation's string indexer returns null for a missing state, so events for
				// animations the character lacks are skipped.
				if ( characterObject.animationComponent[animationName] != null )
				{
					characterObject.animationComponent[animationName].clip.AddEvent( animationEvent );
				}
		    }
        }
	}

	public void DeInitialize()
	{
		foreach( KeyValuePair<string, GameObject> item in effectObjects )	Destroy( item.Value );
		effectObjects.Clear();
	}

    /// <summary>
    /// Waits three seconds of scaled game time, then deactivates the effect.
    /// </summary>
    IEnumerator DelayEffectDisable(object effectObject)
    {
        yield return new WaitForSeconds(3.0f);
        ExObject.SetActive((GameObject)effectObject, false);
    }

	/// <summary>
	/// stringParameter names the effect and intParameter gives the pivot.
	/// </summary>
	private void	AnimationEventEffect( AnimationEvent animationEvent )
	{
        GameObject pivot = unitObject.pivots[(ePivot)animationEvent.intParameter];
        effectObjects[animationEvent.stringParameter].transform.SetParent(pivot.transform, false);

		// Turning the effect off and then on again restarts it even if it is already active.
		ExObject.SetActive(effectObjects[animationEvent.stringParameter], false);
		ExObject.SetActive(effectObjects[animationEvent.stringParameter], true);

        GameObject effectItem = effectObjects[animationEvent.stringParameter];
        Coroutine running;
        // Cancels the earlier timer, so the effect stays visible for three seconds after the
        // latest trigger.
        if (effectCoroutines.TryGetValue(effectItem, out running) && running != null)
            StopCoroutine(running);
        effectCoroutines[effectItem] = StartCoroutine(DelayEffectDisable(effectItem));
    }

	/// <summary>
	/// Marks the attack as complete even when there is no target.
	/// </summary>
	public		void	AnimationEventAttack( AnimationEvent animationEvent )
	{
        int recoverHP = 0;  // 마령은 시전자에게 회복효과
		unitObject.isAttackComplete = true;

        // This is an exact type check, so a subclass of HeroObject does not get the recovery
        // bonus.
        if (unitObject.GetType() == typeof(HeroObject))
        {
            recoverHP = 2;
        }

		if ( unitObject.targeObject == null )
		{
			return;
		}
        StopCoroutine("DelayDamageEffectDisable");
		
		// A HeroObject target takes only the main hit, with no splash damage and a null string
		// passed to DamagedAction.
		if ( unitObject.targeObject.GetType() == typeof(HeroObject) )
        {
            // For example, with realAT 10 and a HeroObject attacker, this calls CalcHP(10, 10,
            // true) and then DamagedAction(-8, null).
            int setHP = unitObject.realAT;

            unitObject.targeObject.CalcHP(setHP, setHP, true);
            unitObject.targeObject.DamagedAction(-setHP + recoverHP, null);
        }
        else
        {
            // The main target comes first with realAT as its damage, followed by each splash unit
            // with its own unitValue.
            List<UnitDamageInfo> damageInfo = new List<UnitDamageInfo>();

            UnitDamageInfo targetHoldDamageInfo = new UnitDamageInfo();
            targetHoldDamageInfo.characterObject = unitObject.targeObject;
            targetHoldDamageInfo.damage          = unitObject.realAT;

            damageInfo.Add(targetHoldDamageInfo);

            if (unitObject.splashDamagedUnit != null)
            {
                for (int i = 0; i < unitObject.splashDamagedUnit.Count; i++)
                {
                    UnitDamageInfo splashInfo = new UnitDamageInfo();

                    splashInfo.characterObject = unitObject.splashDamagedUnit[i].unitObject;
                    splashInfo.damage = unitObject.splashDamagedUnit[i].unitValue;

                    damageInfo.Add(splashInfo);
                }
            }

            for (int i = 0; i < damageInfo.Count; i++)
            {
                UnitObject characterObject = damageInfo[i].characterObject as UnitObject;
                int setHP = damageInfo[i].damage;

                characterObject.CalcHP(setHP, setHP, true);

                characterObject.DamagedAction(-setHP + recoverHP, animationEvent.stringParameter);

                // Status icons are shown only when StaticVariable.isNet is false. The first two
                // checks read the attacker's spells and the third reads the target's spells.
                if(StaticVariable.isNet == false)
                {
                    if (unitObject.spellObject.CheckCommand(eSpellCommand.c0349) == true)
                    {
                        characterObject.ShowSpecialStatus(eSpellCommand.c0349);
                    }

                    if (unitObject.spellObject.CheckCommand(eSpellCommand.c0350) == true)
                    {
                        characterObject.ShowSpecialStatus(eSpellCommand.c0350);
                    }

                    if (characterObject.spellObject.CheckCommand(eSpellCommand.c0351) == true)
                    {
                        characterObject.ShowSpecialStatus(eSpellCommand.c0351);
                    }
                }
            }
        }
	}

	void AnimationEventCameraShake(AnimationEvent animationEvent)
	{
	}

    /// <summary>
    /// The effect must be a type-1 default effect, because those are keyed by bare name.
    /// </summary>
    void AnimationEventTrail(AnimationEvent animationEvent)
    {
        WeaponTrailUtil weaponTrailUtil = effectObjects[animationEvent.stringParameter].GetComponent<WeaponTrailUtil>();

        if (weaponTrailUtil != null)
        {
            // The trail length is floatParameter minus the event time. For example, an end value
            // of 0.8 at time 0.3 gives 0.5.
            WeaponTrailManager.weaponTrailManager.ShowTrail( weaponTrailUtil, animationEvent.floatParameter - animationEvent.time, animationEvent );
        }
    }
}
