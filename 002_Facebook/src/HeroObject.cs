/*
 * Runs one hero on the battle board. BindComponent must be called first: it finds the child UI
 * objects (HP text, ability gauge pips, ability frame, message box) and hooks up the pointer
 * handlers. Initialize then connects the model, the pivots, the ability spell and the starting
 * stats, and Destroy removes those links again. Every HP change goes through CalcHP, which raises
 * spell triggers, caps heals, shows pooled popups and then assigns CurHP, whose setter updates the
 * text and its tint. Animations, damage flashes and chat bubbles run as coroutines; each keeps a
 * handle in coAni or coroutineMessage, so a newer request stops the older one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System;

using ProtoBufInGame_Hero;

/// <summary>
/// Hero variant of CharacterObject. The unit-attack overrides are empty and IsAvailableAttack
/// returns false, so a hero only takes damage, heals and casts its ability.
/// </summary>
public class HeroObject : CharacterObject 
{

    public HeroInfo.HeroTuple heroInfo;
    
   
    /// <summary>
    /// Highlight image found by BindComponent and hidden there. After that, only SetHighLightColor
    /// shows or hides it.
    /// </summary>
    public Image imageSelectedObject;

    /// <summary>
    /// Card-table key set in Initialize from the unit index. It drives the icon, the loaded spell,
    /// the preview card and IsSelectType.
    /// </summary>
    public string     abilityName;

    /// <summary>
    /// Anchor for hit effects, damage and heal popups and the death effect. Each of these is placed
    /// at its local origin. It stays null until BindComponent runs.
    /// </summary>
    private GameObject _damagePivot;
    public GameObject damagePivot                   { get { return _damagePivot;    } }

    /// <summary>
    /// Stores the value only; nothing on screen changes when attack changes.
    /// </summary>
    public override int CurAT
    {
        get { return curAT; }
        set
        { 
            curAT = value;            
        }
    }

    /// <summary>
    /// Does nothing when the value is unchanged. Otherwise it rewrites the HP text and fades it to
    /// red when the value differs from maxHP, or to white when it equals it. Example: maxHP 30,
    /// value 30 gives white; value 22 gives red.
    /// </summary>
    public override int CurHP
    {
        get { return curHP; }
        set 
        { 
            if( curHP != value ) 
            {
                curHP = value;
                textHP.text = curHP.ToString();
                if( curHP != maxHP )
                    uTools.TweenColor.Begin( objectHP, textHP.color, Color.red, 0.3f, 0f );

                else 
                    uTools.TweenColor.Begin( objectHP, textHP.color, Color.white, 0.3f, 0f );

            }            
        }
    }

    /// <summary>
    /// Changing MaxHP alone does not retint the HP text; the tint is only checked on the next CurHP
    /// change.
    /// </summary>
    public override int MaxHP
    {
        get { return maxHP; }
        set { maxHP = value; }
    }


    /// <summary>
    /// Filled in Initialize from the model. Their materials are switched to the rim shader with
    /// emission enabled, so the _EmissionColor writes in SetMeshRendererColor show up.
    /// </summary>
    public SkinnedMeshRenderer[] skinnedMeshRenderer;

    public GameObject modelPrefab;
    public GameObject model;
    public GameObject dummyObject;

    private GameObject  objectHP;
    private TextBinder  textHP;
    private TextBinder  textUserName;    

    /// <summary>
    /// One pip per child of Image_Ability_Frame, kept in child order. SetAbilityGauge turns on pips
    /// from the front of this list.
    /// </summary>
    public List<GameObject>     abilityGaugeObject;   
    public GameObject           abilityCardPivot;
    public Image                imageAbilityIcon;
    /// <summary>
    /// CheckAbilityButton shows the border only when abilityGauge is at least 4 and abilityCount is
    /// 0.
    /// </summary>
    public int                  abilityGauge;
    public int                  abilityCount;
    
    /// <summary>
    /// Optional border. While it is active in the hierarchy, CheckAbility treats the ability as
    /// usable, so its visibility also serves as the usable flag.
    /// </summary>
    public GameObject      heroAbilityBorder;
    /// <summary>
    /// Preview card shown while the ability frame is pressed. It is created on press and removed on
    /// drag or release.
    /// </summary>
    private CardObject      heroAbilityCardObject;

    private UGUIEventListener       abilityObjectListener;
    

    private GameObject objectMessageBox;
    private TextBinder textMessage;

    /// <summary>
    /// Set by DieEffect; once true, CheckIdleAnimation stops rescheduling itself.
    /// </summary>
    public bool isDie;
    /// <summary>
    /// Picks the hero-specific chat string and sound set in ShowMessage.
    /// </summary>
    public int  job;
    public int skin;

    /// <summary>
    /// Must run before Initialize, because Initialize writes textUserName and
    /// imageAbilityIcon.sprite, which are found here.
    /// </summary>
    public void BindComponent()
    {
        imageSelectedObject = ExObject.GetComponentInChild<Image>( gameObject, "Image_Selected");
        ExObject.SetActive(imageSelectedObject.gameObject, false);

        _damagePivot = ExObject.FindChild(gameObject, "Damage_Pivot" );

        objectHP    = ExObject.FindChild( gameObject, "HP" );
        textHP      = TextBinder.FindObjectInChildren( objectHP );

        textUserName = TextBinder.FindObjectByName( gameObject, "Text_UserName" );

        GameObject  objectAbilityGroup  = ExObject.FindChild( gameObject, "Object_Ability");

        abilityGaugeObject= new List<GameObject>();   
        
        GameObject  objectFrame     = ExObject.FindChild( objectAbilityGroup, "Image_Ability_Frame" );
        // Each direct child of the frame must have at least one child; that first grandchild is
        // the pip. All pips start hidden.
        for (int i = 0; i < objectFrame.transform.childCount; i++)
        {
            GameObject  objectGauge = objectFrame.transform.GetChild( i ).GetChild(0).gameObject;
            abilityGaugeObject.Add( objectGauge );
            ExObject.SetActive( objectGauge, false );
        }

        abilityCardPivot        = ExObject.FindChild( objectAbilityGroup, "Pivot_Ability" );

        heroAbilityBorder = ExObject.FindChild( objectAbilityGroup, "Image_Border" );

        // The border may be missing. CheckAbility and CheckAbilityButton both allow for a null
        // border, so a hero without one never shows its ability as usable.
        if( heroAbilityBorder != null )
        {
            ExObject.SetActive(heroAbilityBorder, false);   
        }
     
        // Press, release and drag on the whole ability group go to the three handlers below. The
        // hero is also stored under "HeroObject" in the listener's table, which Destroy clears.
        abilityObjectListener        = UGUIEventListener.Get(objectAbilityGroup);
        abilityObjectListener.onDown = OnDownButtonMagic;
        abilityObjectListener.onUp   = OnUpButtonMagic;
        abilityObjectListener.onDrag = OnDragButtonMagic;
        abilityObjectListener.hashParam.Add("HeroObject", this);
        imageAbilityIcon    = objectAbilityGroup.GetComponent<Image>();    

        objectMessageBox    = ExObject.FindChild( gameObject, "Image_Message");
        textMessage         = TextBinder.FindObjectByName( gameObject, "Text_Message" );
        // Hidden until ShowMessage starts CoroutineMessage.
        ExObject.SetActive( objectMessageBox, false );
    }

	/// <summary>
	/// Animation comes from modelPrefab, renderers from model, and pivots from dummyObject. The
	/// other references come from the singletons, so those must already be set up.
	/// </summary>
	public void Initialize( UnitTable.UnitTuple unitEntity, GameObject model, eCamp camp, string guid, GameObject modelPrefab, GameObject dummyObject, int hp, string userName)
	{
        this.model          = model;
        this.modelPrefab    = modelPrefab;
        this.dummyObject    = dummyObject;

		this.unitEntity		= unitEntity;

        textUserName.text   = userName;
		spellObject 		= new SpellObject();

        userCamp            = CampController.Instance.GetUserCamp( camp );

		animationComponent = modelPrefab.GetComponent<Animation>();

        // Reading .material gives each renderer its own material instance. The shader swap and
        // later emission changes therefore touch only this hero.
        skinnedMeshRenderer                 = model.GetComponentsInChildren<SkinnedMeshRenderer>();
        for( int index = 0; index < skinnedMeshRenderer.Length; ++index )
        {
            skinnedMeshRenderer[index].material.EnableKeyword( "_EMISSION" );
            skinnedMeshRenderer[index].material.shader      = Shader.Find( "Custom/Rim" );
        }

		pivots = new Dictionary<ePivot, GameObject>();
        
        // Every ePivot value is searched for by its string value under dummyObject. Values with no
        // matching child are skipped, so pivots may hold only some of the enum's values.
        ePivot[]    pivotArray  = ExEnum.GetEnumValues< ePivot >();

        for( int index = 0; index < pivotArray.Length; ++index )
        {
            GameObject  findObject  = ExObject.FindChild(dummyObject, pivotArray[index].GetStringValue());

            if( findObject != null )
            {
                ePivot  ePivot  = pivotArray[index];                
                pivots.Add( ePivot, findObject );
            }
        }
        
        #region Load Spell

        abilityName     = StaticVariable.AbilityName( unitEntity.unitIndex );

        // The same table entry supplies the ability icon here and the preview card in
        // OnDownButtonMagic.
        CardTable.CardTuple     cardEntity  = TableManager.Instance.cardTable[ abilityName ];        

        imageAbilityIcon.sprite = ResourceLoader.Load<Sprite>(cardEntity.bundle, cardEntity.path, cardEntity.name, ResourceLoader.eResourceLocation.External);

        spellObject.guid            = guid;
        spellObject.identity        = unitEntity.unitIndex;
        spellObject.entity          = CardManager.Instance.GetCardTuple( abilityName );
        spellObject.own	            = this;        
        // The spell's guid, identity, entity and owner are all set before SpellLoad runs.
        spellObject.SpellLoad( abilityName );
        
        #endregion

        #region Load Effect Module

        // Added to modelPrefab, not to this object. Destroy de-initializes and removes it.
        unitEvent			= modelPrefab.AddComponent<UnitEventControl>() as UnitEventControl;
		unitEvent.Initialize( this );

        #endregion

		// MaxHP is set before CurHP, so the CurHP setter compares against the new maximum and the
		// text starts white.
		CurAT               = 0;
		MaxHP               = hp;
		CurHP               = hp;
        onlyOneTurnAT       = 0;

        isDie               = false;

        // The random idle cycle starts here only when not networked.
        if( StaticVariable.isNet == false  )
            CheckIdleAnimation();

	}    
	
	/// <summary>
	/// Releases what Initialize and BindComponent set up. The inner Destroy(unitEvent) takes an
	/// argument, so it resolves to Unity's Object.Destroy on that component, not to this method.
	/// The listener callbacks are cleared so later presses no longer reach this hero.
	/// </summary>
	public void Destroy()
	{
        unitEvent.DeInitialize();
        Destroy( unitEvent );
        unitEvent           = null;

        spellObject.DestroySpell();
        spellObject         = null;

		pivots.Clear();
		pivots              = null;
        abilityGaugeObject.Clear();
        abilityGaugeObject  = null;

        abilityObjectListener.onDown    = null;
        abilityObjectListener.onUp      = null;
        abilityObjectListener.onDrag    = null;
        abilityObjectListener.hashParam.Clear();
        abilityObjectListener           = null;
	}       

    #region Commit Command

    /// <summary>
    /// When isWriteError is true, the error slot is first reset to Success, so a true result leaves
    /// Success behind. A missing attacker, spell or entity, or an attacker with status c0321,
    /// returns false without writing an error.
    /// </summary>
    public override bool PosibleBeAttacked(eCamp camp, bool isWriteError = true)
    {
        if (isWriteError == true)
        {
            ErrorController.Instance.Set(ErrorController.eMessageType.Success);
        }

        bool isAvailableAttack  = true;

        // Attacker Unit State Check
        if (InputManager.Instance.attackCharacter == null ||
            InputManager.Instance.attackCharacter.spellObject == null ||
            InputManager.Instance.attackCharacter.spellObject.entity == null)
        {
            return false;
        }

        bool b  = InputManager.Instance.attackCharacter.CheckStatus(eSpellCommand.c0321);

        // 소환수는 고유 능력으로 공격이 불가능하다.
        if( b == true )
        {
            return false;
        }

        // Only short-distance attackers are checked against the attack line of this hero's team.
        // The first unit in that line without status c0303 blocks the attack and records
        // Error_2001. Example: two units where only the second lacks c0303 gives false at index 1.
        if( InputManager.Instance.attackCharacter.spellObject.entity.attackType == (int)eAttackType.ShortDistance )
        {
            // 상대 진영의 공격 유닛이 남아 있는지 체크한다.
            for (int index = 0; 
                 index < UnitManager.Instance.unitLineInfo[(int)userCamp.camp.GetTeam()][(int)eUnitLineType.Attack].Count; 
                 ++index)
            {
                bool c  = UnitManager.Instance.unitLineInfo[(int)userCamp.camp.GetTeam()][(int)eUnitLineType.Attack][index].CheckStatus(eSpellCommand.c0303);

                if(         c == false  )
                {
                    if (isWriteError == true)
                    {
                        ErrorController.Instance.Set(ErrorController.eMessageType.Error_2001);
                    }

                    isAvailableAttack = false;
                    break;
                }
            }
        }

        return isAvailableAttack;
    }

    #endregion Commit Command

    /// <summary>
    /// Picks one of the two idle variants and plays it with isAutoAnimation true. PlayAnimation
    /// therefore skips it unless the base idle Ani_00_01 is playing, so actions are not cut short.
    /// </summary>
    public void CheckIdleAnimation()
    {
        if( isDie == true || StaticVariable.isEndGame == true )
        {
            return;
        }


        eHeroAnimation[] animation  = new eHeroAnimation[] 
        { 
            eHeroAnimation.Ani_00_02, 
            eHeroAnimation.Ani_00_03 
        };

        // 영웅 및 게임 종료 컷신 재생시 Idle 애니메이션은 재생 시키지 않는다.
        PlayAnimation( animation[ ExRandom.Range( 0, animation.Length ) ].GetStringValue(), true, null, true );

        float time = ExRandom.Range( 5f, 15f );
        // Invoke looks the method up by name, so renaming CheckIdleAnimation would silently end
        // the cycle. Each run schedules the next one 5 to 15 seconds later.
        Invoke("CheckIdleAnimation", time );
    }

    #region Unit Attack

    /// <summary>
    /// Left empty: a hero never carries out unit attacks itself, and these overrides only satisfy
    /// the base class.
    /// </summary>
    public override void AttackToTarget(CharacterObject targetUnit, System.Action onComplete)
    {

    }

    #endregion

    #region Damaged

    public override void AttackToHero(CharacterObject targetUnit, System.Action onComplete)
    {

    }

    public override void AttackImmediately( CharacterObject targetUnit, Action onComplete )
    {

    }

    /// <summary>
    /// value is the signed HP change (negative for damage, positive for heal). orgValue only
    /// decides whether the hit effect plays. Zero takes the heal branch: it raises the heal-side
    /// triggers but shows no popup.
    /// </summary>
    public override void CalcHP(int value, int orgValue, bool isNormalAttack)
    {
        #region Outline of Damage

        if ( orgValue > 0 )
        {
            // 피해량 묘사
            // 영웅이 받을 피해량(명중률)
            GameObject  go    = EffectManager.Instance.PopEffect(EffectManager.eEffectCategory.Hero, "eff_06_0005");            
            // false keeps local values on reparenting, and the position is then reset to the
            // pivot's origin.
            go.transform.SetParent( damagePivot.transform, false );
            go.transform.localPosition  = new Vector3( 0, 0, 0 );
            
            ExObject.SetLayer(go, LayerMask.NameToLayer( "UI" ) );
            // Started by name so that the effect can be passed as the single object argument. It
            // goes back to the pool after 2 seconds.
            StartCoroutine( "DelayDamageEffectDisable", go );
        }

        #endregion

        #region Calc Heal Point

        if( value < 0 )
        {
            // If the team has buff c0335 active, all damage is cancelled: value becomes 0, no
            // popup shows and HP is unchanged.
            if (UnitManager.Instance.CheckActiveBuff(ExtensionCamp.GetTeam(userCamp.camp), eSpellCommand.c0335) == true)
            {
                value   = 0;
            }
            else
            {
                SpellManager.Instance.GenerateTrigger(null, eSpellTrigger.a0705, 0, userCamp.camp);
                SpellManager.Instance.GenerateTrigger(null, eSpellTrigger.a0706, 0, userCamp.camp);

            }
        }
        else
        {
            SpellManager.Instance.GenerateTrigger(null, eSpellTrigger.a0604, 0, userCamp.camp);
            SpellManager.Instance.GenerateTrigger(null, eSpellTrigger.a0605, 0, userCamp.camp);
            SpellManager.Instance.GenerateTrigger(null, eSpellTrigger.a0606, 0, userCamp.camp);

            // Heals are capped at MaxHP. Example: CurHP 25, MaxHP 30, value +10 becomes +5, the
            // popup shows 5 and CurHP ends at 30.
            if( (CurHP + value) > MaxHP )
            {
                value   = MaxHP - CurHP;
            }
        }

        #endregion

        #region Information of Heal Point

        if( value < 0 )
        {
            // 영웅 피해 상세
            UIHeroDamage    heroDamage  = ArenaUIMain.Instance.heroDamage.Pop( ArenaUIMain.ePoolObjectTypoe.Hero_Damage.ToString() );
            // Turning the pooled popup off and on re-runs OnEnable on its components, so its
            // enable-time behaviour restarts even if the pool handed it back already active.
            ExObject.SetActive( heroDamage.gameObject, false );
            ExObject.SetActive( heroDamage.gameObject, true );
            heroDamage.SetDamage( value );

            heroDamage.transform.SetParent(damagePivot.transform, false);
            heroDamage.transform.localPosition  = new Vector3(0, 0, 0);

            ExObject.SetLayer(heroDamage.gameObject, LayerMask.NameToLayer("UI"));
            StartCoroutine( DelayPushHeroHUD( heroDamage ) );
        }
        else if( value > 0 )
        {
            UIHeroDamage    heroDamage  = ArenaUIMain.Instance.heroDamage.Pop( ArenaUIMain.ePoolObjectTypoe.Hero_Heal.ToString() );
            ExObject.SetActive( heroDamage.gameObject, false );
            ExObject.SetActive( heroDamage.gameObject, true );
            heroDamage.SetDamage( value );

            heroDamage.transform.SetParent(damagePivot.transform, false);
            heroDamage.transform.localPosition  = new Vector3(0, 0, 0);

            ExObject.SetLayer(heroDamage.gameObject, LayerMask.NameToLayer("UI"));
            StartCoroutine( DelayPushHeroHUD( heroDamage ) );
        }

        #endregion

        // Applied last, so the CurHP setter sees the final, possibly capped or cancelled, value.
        CurHP   += value;

        
    }

    

    /// <summary>
    /// Returns a damage or heal popup to its pool one second after it appeared.
    /// </summary>
    private IEnumerator DelayPushHeroHUD(UIHeroDamage go)
    {
        yield return new WaitForSeconds(1.0f);

        ArenaUIMain.Instance.heroDamage.Push( go );
    }

    public override void PostBeAttacked(int damage)
    {
    
    }
    
    public override void PostAttack(CharacterObject targetUnit)
    {

    }

   
    private   IEnumerator DelayDamageEffectDisable( object effectObject )
    {
        yield return new WaitForSeconds(2.0f);
        
        // The layer is set back to Default before pushing, so the pooled effect does not keep the
        // UI layer it was given.
        ExObject.SetLayer( (GameObject) effectObject , LayerMask.NameToLayer( "Default" ) );
        EffectManager.Instance.PushEffect( (GameObject) effectObject );
    }
    

    /// <summary>
    /// Visual reaction only: hit effect, emission flash, shake, hurt animation and an optional
    /// camera shake chosen by at. HP is changed only in CalcHP.
    /// </summary>
    public override void DamagedAction(int at, string damageName)
    {
        
        GameObject      go              = EffectManager.Instance.PopEffect( EffectManager.eEffectCategory.Hero, "eff_06_0001" );

        go.transform.SetParent( damagePivot.transform, false );
        go.transform.localPosition      = new Vector3( 0, 0, 0 );

        ExObject.SetLayer( go, LayerMask.NameToLayer( "UI" ) );
        StartCoroutine( "DelayDamageEffectDisable", go );
		

        SetDamagedColor();
		iTween.ShakePosition(gameObject, iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0.0f), "time", 0.3f));

        PlayAnimation(eHeroAnimation.Ani_02_02.GetStringValue(), true, null, false );

        // A null id means no camera shake for this amount.
        string  damageCameraShakeID  = EffectManager.Instance.GetDamageCameraShakeID( at );
        if( damageCameraShakeID != null )
        {
            CameraManager.Instance.CameraShake( damageCameraShakeID );
        }
    }

    /// <summary>
    /// Same pattern as DelayDamageEffectDisable, but the death effect is held for 5 seconds.
    /// </summary>
    IEnumerator DelayDieEffectDisable(object effectObject)
    {
        yield return new WaitForSeconds(5.0f);
        
        ExObject.SetLayer( (GameObject) effectObject , LayerMask.NameToLayer( "Default" ) );
        EffectManager.Instance.PushEffect( (GameObject) effectObject );
    }

    public void DieEffect()
    {
        GameObject go = EffectManager.Instance.PopEffect( EffectManager.eEffectCategory.Hero, "eff_06_0101" );
        go.transform.SetParent(damagePivot.transform, false);
        go.transform.localPosition = new Vector3(0, 0, 0);
        
        ExObject.SetLayer( go , LayerMask.NameToLayer( "UI" ) );
        ExObject.SetActive( go, false );
        ExObject.SetActive( go, true );
        StartCoroutine( "DelayDieEffectDisable", go );

        // Message 51 makes ShowMessage play eSound_09 and keep the bubble up for 3 seconds.
        HeroManager.Instance.GetHero( userCamp.camp ).ShowMessage( 51, 3.0f );
        // Set last. The next scheduled CheckIdleAnimation then returns without rescheduling.
        isDie   = true;
    }

    #endregion

    public override bool IsAvailableAttack()
    {       
        return false;
    }

    #region Special Status

    /// <summary>
    /// Heroes ignore special statuses: apply, remove and show all do nothing.
    /// </summary>
    public override void ApplySpecialStatus(eSpellCommand command, string sender, bool applyBuffInfo = true)
    {
        
    }

    public override void RemoveSpecialStatus(eSpellCommand command)
    {
        
    }

    public override void ShowSpecialStatus(eSpellCommand command)
    {
     
    }

    /// <summary>
    /// Writes _EmissionColor on every renderer. This depends on the _EMISSION keyword enabled in
    /// Initialize.
    /// </summary>
    void SetMeshRendererColor(Color color)
    {
		for( int index = 0; index < skinnedMeshRenderer.Length; ++index )
		{
			skinnedMeshRenderer[index].material.SetColor("_EmissionColor", color);
		}
    }

    /// <summary>
    /// Jumps to colorTo, then eases back to colorFrom with SmoothStep. Example: duration 0.3 at
    /// timer 0.15 gives t 0.5, halfway between the two. The final write sets exactly colorFrom,
    /// because the last loop step stops short of t 1.
    /// </summary>
    IEnumerator CoroutineSetDamagedColor(Color colorFrom, Color colorTo, float duration)
    {
        float timer = 0.0f;
        
        SetMeshRendererColor(colorTo);
        while (timer < duration)
        {
            Color colorValue = Color.Lerp(colorTo, colorFrom, Mathf.SmoothStep(0.0f, 1.0f, timer / duration));
            timer += Time.deltaTime;

			SetMeshRendererColor(colorValue);
            yield return null;
        }

		SetMeshRendererColor(colorFrom);
    }

    /// <summary>
    /// Grey emission flash that fades to black over 0.3 seconds. Repeated hits start separate
    /// coroutines, and each one ends by writing black.
    /// </summary>
    public void SetDamagedColor()
    {
        StartCoroutine(CoroutineSetDamagedColor(Color.black, new Color(0.5f, 0.5f, 0.5f), 0.3f));
    }

    #endregion

	/// <summary>
	/// A missing clip returns silently. The previous NextAnimation is stopped on
	/// ExCoroutine.Instance, the same runner that started it, because coroutines must be stopped on
	/// the object that runs them.
	/// </summary>
	public void PlayAnimation(string aniName, bool useNextIdleAnimation = true, string idleAnimation = null, bool isAutoAnimation = false )
	{
		if (animationComponent[aniName] == null)
		{
			// Animation Clip isn't exists.
			return;
        }

        if( isAutoAnimation  && animationComponent.IsPlaying( eHeroAnimation.Ani_00_01.GetStringValue() ) == false )
        {
            return;
        }

		if (coAni != null)
		{
			ExCoroutine.Instance.StopCoroutine(coAni);
		}
		coAni = ExCoroutine.Instance.StartCoroutine(NextAnimation(aniName, useNextIdleAnimation, idleAnimation));
    }

	private Coroutine coAni;
	/// <summary>
	/// Cross-fades in over 0.3 seconds, then waits the clip length minus 0.3, so the next
	/// cross-fade starts as the clip ends. Example: a 1.5 second clip waits 1.2 seconds. Looping
	/// clips are left playing; others fall back to idleAnimation, or to Ani_00_01 when none is
	/// given.
	/// </summary>
	IEnumerator NextAnimation(string aniName, bool useNextIdleAnimation, string idleAnimation)
    {
		animationComponent.CrossFade(aniName, 0.3f);
		yield return new WaitForSeconds(animationComponent[aniName].length - 0.3f);
		if (animationComponent[aniName].wrapMode != WrapMode.Loop)
		{
			if (useNextIdleAnimation)
			{
				if (idleAnimation != null)
				{
					animationComponent.CrossFade(idleAnimation, 0.3f);
				}
				else
				{
					animationComponent.CrossFade(eHeroAnimation.Ani_00_01.GetStringValue(), 0.3f);
				}
			}
		}
        coAni = null;
    }


    /// <summary>
    /// Does nothing when the type is unchanged. None hides the image; each listed type shows it,
    /// using the colour at the index one below the type's numeric value. Types that are not listed
    /// still get recorded.
    /// </summary>
    public override void SetHighLightColor(eHighLightType highLightType)
	{
        if( this.highLightType != highLightType)
        {            
            switch (highLightType)
            {
                case eHighLightType.None:
                    ExObject.SetActive(imageSelectedObject.gameObject, false);
                break;

                case eHighLightType.Ready:
                case eHighLightType.Selected:
                case eHighLightType.Candidate:
                case eHighLightType.Targeted:
                case eHighLightType.Gesture:

                    ExObject.SetActive(imageSelectedObject.gameObject, true);

                    imageSelectedObject.color    = PreferencesHandle.Instance.preferences.unitHighLightColors[ (int) highLightType - 1 ];
                    
                break;
            }

            this.highLightType = highLightType;
        }
    }

    #region Hero Ability

    /// <summary>
    /// Hides every pip, then shows the first min(gauge, pip count). Example: 5 pips and gauge 3
    /// show pips 0 to 2; zero or a negative gauge shows none.
    /// </summary>
    public void SetAbilityGauge(int gauge)
    {
        abilityGauge    = gauge;

        for (int index = 0; index < abilityGaugeObject.Count; index++)
        {
            ExObject.SetActive(abilityGaugeObject[index], false);
        }

        for (int index = 0; index < abilityGaugeObject.Count && index < gauge; index++)
        {
            ExObject.SetActive( abilityGaugeObject[index], true );
        }

        CheckAbilityButton();
    }

    public bool CheckAbility()
    {
        return (heroAbilityBorder != null && heroAbilityBorder.activeInHierarchy);
    }

    /// <summary>
    /// The border shows only when there are no pending uses, the gauge is at least 4, the spell is
    /// available with no target, and it is this player's turn. Example: gauge 3 keeps it hidden.
    /// </summary>
    public void CheckAbilityButton()
    {
        if( heroAbilityBorder != null )
        {
            if (this.abilityCount > 0 ||
                abilityGauge < 4 ||
                Singleton<SpellManager>.Instance.AvailableSpell( spellObject, null ) == false ||
                Singleton<TurnManager>.Instance.myTurn     == false)
            {
                ExObject.SetActive(heroAbilityBorder, false);
            }
            else
            {
                ExObject.SetActive(heroAbilityBorder, true);
            }
        }
    }

    public bool IsSelectType()
    {
        return Singleton<SpellManager>.Instance.IsSelectType( abilityName );
    }

    /// <summary>
    /// Records in HeroManager whether the ability is usable at press time, which the release and
    /// drag handlers check. It also replaces any old preview card with a fresh one placed under
    /// abilityCardPivot.
    /// </summary>
    public void OnDownButtonMagic(GameObject argObj, PointerEventData argEventData)
    {   
        HeroManager.Instance.availableHeroAbility    = true;

        if (CheckAbility() == false)
        {
            HeroManager.Instance.availableHeroAbility    = false;
        }

        InputManager.Instance.selectedCharacter      = this;        

        if (heroAbilityCardObject != null)
        {
            CardManager.Instance.RemoveCard(heroAbilityCardObject);
        }
        
        CardTable.CardTuple     cardEntity  = TableManager.Instance.cardTable[abilityName];
        heroAbilityCardObject               = CardManager.Instance.CreateCardShape(cardEntity);
        heroAbilityCardObject.DescriptionActivation( true );
        heroAbilityCardObject.DisableBorder();
        heroAbilityCardObject.Initialize( cardEntity,
                                          cardEntity.at,
                                          cardEntity.hp,
                                          cardEntity.cost);
		heroAbilityCardObject.transform.SetParent( abilityCardPivot.transform, false );        
    }

    /// <summary>
    /// Always removes the preview and clears the selection. The availableHeroAbility flag is
    /// cleared right after it is checked, so one press can cast at most once.
    /// </summary>
    public void OnUpButtonMagic(GameObject argObj, PointerEventData argEventData)
    {
        if (heroAbilityCardObject != null)
        {
            CardManager.Instance.RemoveCard(heroAbilityCardObject);
            heroAbilityCardObject   = null; 
        }

        InputManager.Instance.selectedCharacter   = null;

		// It's not processing when character is moved.
        if( HeroManager.Instance.availableHeroAbility == false )
        {
            return;
        }
        HeroManager.Instance.availableHeroAbility = false;

        if( StaticVariable.isReplay == true  ||
            StaticVariable.isReplay == true )
        {
            return;
        }

        // Mouse in Ability Button
        if( argEventData.pointerEnter != null && argEventData.pointerEnter.name == "Image_Ability_Frame" )
        {
            return;
        }

        // The spell is checked against whatever character is under the pointer. The error is shown
        // only when a character was hit but is not a valid target.
        CharacterObject     target  = InputManager.Instance.GetCharacterAtPoint( argEventData.position );

        // Be exists target unit
        if( Singleton<SpellManager>.Instance.AvailableSpell( spellObject, target ) == false )
        {
            if( target != null )
            { 
                ErrorController.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2005);
            }

            return;
        }

        // Online, the cast is sent as a packet with the target's guid, or an empty string for no
        // target. Offline, trigger a0099 is raised locally with the target's spell.
        if( StaticVariable.isNet == true )
        {
            ProtoInGame_Hero    casting = new ProtoInGame_Hero();
            casting.packet_index		= (int)ProtoInGame_Hero.EnumPacketIndex.eHero_Ability;
            casting.proto_hero_ability_req = new ProtoInGame_Hero.ProtoHeroAbility_Req();

            if( target == null  )
            {
                casting.proto_hero_ability_req.target_uuid = string.Empty;
            }
            else
            {
                casting.proto_hero_ability_req.target_uuid = target.guid.ToString();
            }

			FreeNet.CPacket msg = ProtocolUtility.MakePacket( (ProtoHeaderPackage.EnumPacketGroup) 2060001, casting );
			CNetworkManager.Instance.send( CNetworkManager.eServer.RoomServer, msg );
        }
        else
        {
            SpellObject Spell = null;
            if (target != null)
            {
                Spell = target.spellObject;
            }
            
            SpellManager.Instance.GenerateTrigger( spellObject, eSpellTrigger.a0099, 0, userCamp.camp, Spell );
        }        
    }
    
    /// <summary>
    /// The first drag off the frame removes the preview card. This happens before the availability
    /// check, so the card is removed even when the ability cannot be used.
    /// </summary>
    public void OnDragButtonMagic(GameObject argObj, PointerEventData argEventData)
    {
        if (StaticVariable.isReplay == true  ||
            StaticVariable.isReplay == true )
        {
            return;
        }

        // Mouse in Ability Button
        if( argEventData.pointerEnter != null && argEventData.pointerEnter.name == "Image_Ability_Frame" )
        {
            return;
        }

        if (heroAbilityCardObject != null)
        {
            CardManager.Instance.RemoveCard(heroAbilityCardObject);
            heroAbilityCardObject   = null;
        }

        if( HeroManager.Instance.availableHeroAbility == false )
        {
            return;
        }
        
        // Only select-type abilities draw aiming feedback. Over a character, the arrow points at
        // it and the cursor shows whether it is a valid target. Otherwise the arrow follows the
        // map under the pointer and selectedTarget is cleared.
        if( SpellManager.Instance.IsSelectType(abilityName) )
        {
            CharacterObject    target  = InputManager.Instance.GetCharacterAtPoint(argEventData.position);

            if( target == null )
            {
                RaycastHit  hit;

                // Turns the layer index into a bit mask, so the ray only hits Layer_Map within 100
                // units.
                int                 characterLayer 	= 1 << LayerMask.NameToLayer( "Layer_Map" );
                Ray 				ray				= Camera.main.ScreenPointToRay(argEventData.position);

				if( Physics.Raycast( ray, out hit, 100.0f, characterLayer ) )
				{
					InputManager.Instance.ShowArrowIndicate( this, hit.point );
				}

                InputManager.Instance.HideTargetCursor();
                InputManager.Instance.selectedTarget  = null;
            }
            else
            {
				InputManager.Instance.ShowArrowIndicate(this, target);

				InputManager.Instance.ShowTargetCursor(target, Singleton<SpellManager>.Instance.AvailableSpell( spellObject, target ) );
                InputManager.Instance.selectedTarget  = target;
            }            
        }
    }

    #endregion

    #region Hero Message

    /// <summary>
    /// Builds the chat id from a two-digit index and a four-digit job, for example index 3 and job
    /// 12 give "chat_03_0012". Any running bubble timer is restarted. Indexes 0 to 5 also play clip
    /// "01_0N" with N = index + 1, and sound index + 3. Indexes 50 and 51 only play a sound; all
    /// others show text only.
    /// </summary>
    public void ShowMessage( int messageIndex, float time = 1.0f )
    {
        string  msgId   = string.Format( "chat_{0:00}_{1:0000}", messageIndex, job );
        textMessage.text    = LanguageController.Instance.GetString( eLanguageGroup.HeroChat, msgId );

        if( coroutineMessage != null )
        {
            StopCoroutine( coroutineMessage );
        }
        coroutineMessage    = StartCoroutine( CoroutineMessage( time ) );

        switch( messageIndex )
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                PlayAnimation(string.Format("01_{0:00}", messageIndex + 1 ), true, null, false );
                SoundManager.Instance.PlayHeroSound( job, (eHeroSound) (messageIndex + 3), 0.0f );
                break;

            case 50:
                SoundManager.Instance.PlayHeroSound( job, eHeroSound.eSound_02, 0.0f );
                break;

            case 51:
                SoundManager.Instance.PlayHeroSound( job, eHeroSound.eSound_09, 0.0f );
                break;
        }
    }

    private Coroutine   coroutineMessage  = null;


    /// <summary>
    /// Shows the bubble for the given time, then hides it and clears the handle, so ShowMessage
    /// knows nothing is left to stop.
    /// </summary>
    private IEnumerator CoroutineMessage( float time )
    {
        ExObject.SetActive( objectMessageBox, true );
        yield return new WaitForSeconds( time );        
        ExObject.SetActive( objectMessageBox, false );
        coroutineMessage  = null;
    }

    #endregion

}
