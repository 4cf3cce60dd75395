/*
 * Queued sequence step that summons a unit: the constructor stores every argument and Action hands
 * them to MakeUnitFromCard. That method locks the SequenceManager queue, creates the unit through
 * UnitManager, hides its model and picks one of four reveal paths. The effect and no-effect paths
 * reveal the unit and release the lock in DelayUnitShow after a delay. Grade 5 and higher Camp1
 * summons instead run a directing camera sequence, keeping the unit, its original parent and the
 * DirectingManager in fields so FinishedCamera and CompleteCamera can restore them and release the
 * lock.
 */
using System.Collections;
using UnityEngine;

public class SequenceObjSummonUnit : SequenceInfoBase {

	public SequenceObjSummonUnit (
		string unitIndex,
		string guid,
		eCamp camp,
		int at,
		int hp,
		SpellObject spellObject,
		int positionIndex,
		int line,
		bool applySpell,
		bool showCreateEffect,
		bool isRebirth,
		bool canAttack,
		bool isSelectingMode)
	{
		this.unitIndex = unitIndex;
		this.guid = guid;
		this.camp = camp;
		this.at = at;
		this.hp = hp;
		this.spellObject = spellObject;
		this.positionIndex = positionIndex;
		this.line = line;
		this.applySpell = applySpell;
		this.showCreateEffect = showCreateEffect;
		this.isRebirth = isRebirth;
		this.canAttack = canAttack;
		this.isSelectingMode = isSelectingMode;
	}

	public string unitIndex { get; set; }
	public string guid { get; set; }
	public eCamp camp { get; set; }
	public int at { get; set; }
	public int hp { get; set; }
	public SpellObject spellObject { get; set; }
	public int positionIndex { get; set; }
	public int line { get; set; }
	public bool applySpell { get; set; }
	public bool showCreateEffect { get; set; }
	public bool isRebirth { get; set; }
	public bool canAttack { get; set; }
	public bool isSelectingMode { get; set; }
	
	public override void Action ()
	{
		// applySpell is not passed here; MakeUnitFromCard reads the property directly when it
		// creates the unit.
		MakeUnitFromCard (
			unitIndex,
			guid,
			camp,
			at,
			hp,
			spellObject,
			positionIndex,
			line,
			showCreateEffect,
			isRebirth,
			canAttack,
			isSelectingMode);
	}

	/// <summary>
	/// After time seconds, a unit without a HUD only has its cursors hidden; otherwise the model
	/// appears, plays Victory and the summon sound, takes the effect's material if a changer was
	/// given, and shows its HUD.
	/// </summary>
	private IEnumerator DelayUnitShow (float time, UnitObject unitObject, MaterialChanger materialChanger)
	{
		yield return new WaitForSeconds (time);
		if (unitObject.hudObject == null)
		{
			ExObject.SetActive (unitObject.activeCursor, false);
			if (unitObject.frontLineCursor != null)
			{
				ExObject.SetActive (unitObject.frontLineCursor, false);
			}
		}
		else
		{
			ExObject.SetActive (unitObject.modelPrefab, true);			
			unitObject.PlayAnimation (eUnitAnimation.Victory);						

			SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound (unitObject, SoundManager.UnitSoundType.eSummon);
			
			if (materialChanger != null)
			{
				materialChanger.Init (unitObject.skinnedMeshRenderer, null);
			}

			ExObject.SetActive (unitObject.hudObject.gameObject, true);
		}
		// Both branches end here, so the queue lock taken in MakeUnitFromCard is released whether
		// or not a HUD exists.
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock (false);
	}

	/// <summary>
	/// Returns a pooled effect to EffectManager; ChangeMaterial always waits 3 seconds, independent
	/// of the unit's own reveal delay.
	/// </summary>
	private IEnumerator DelayEffectPush (float time, GameObject effectObject)
	{
		yield return new WaitForSeconds (time);
		SingletonMonoBehaviour<EffectManager>.Instance.PushEffect (effectObject);
	}

	/// <summary>
	/// 유닛 소환 
	/// </summary>
	/// <param name="unitIndex">유닛 인덱스</param>
	/// <param name="guid">guid</param>
	/// <param name="camp">진영</param>
	/// <param name="at">공격력</param>
	/// <param name="hp">체력</param>
	/// <param name="spellObject">스펠 오브젝트</param>
	/// <param name="positionIndex">위치</param>
	/// <param name="line">라인</param>
	/// <param name="showCreateEffect">생성 이펙트 표시 여부</param>
	private UnitObject MakeUnitFromCard (
		string unitIndex,
		string guid,
		eCamp camp,
		int at,
		int hp,
		SpellObject spellObject,
		int positionIndex,
		int line,
		bool showCreateEffect,
		bool isRebirth,
		bool canAttack,
		bool isSelectingMode)
	{	
		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock (true);	

		// The card row supplies the grade that chooses the reveal path below and is passed into
		// CreateUnit.
		CardTable.CardTuple unitCardTuple = Singleton<TableManager>.Instance.cardTable[unitIndex];

		UnitObject unitObject = SingletonMonoBehaviour<UnitManager>.Instance.CreateUnit (
			unitIndex,
			guid,
			camp,
			at,
			hp,
			spellObject,
			unitCardTuple,
			positionIndex,
			line,		
			applySpell,
			canAttack,
			isSelectingMode);
		unitObject.animationComponent.Play ();

		// The model stays hidden until a reveal path turns it back on.
		ExObject.SetActive (unitObject.modelPrefab, false);

		// Rebirth is checked before grade, so a grade 6 rebirth still gets the rebirth effect with
		// a 1 second delay, while a grade 3 unit gets the basic effect with 0.3 seconds.
		if (showCreateEffect)
		{						
			if (isRebirth)
			{
				GameObject effectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect (EffectManager.eEffectCategory.Basic, "eff_01_0005");				
				
				ChangeMaterial (unitObject, effectObject, 1f);												
			}
			else if (unitCardTuple.grade >= 5)
			{	
				if (camp == eCamp.Camp1)
				{
					// The camera path never goes through DelayUnitShow, so the model is shown here
					// instead.
					ExObject.SetActive (unitObject.modelPrefab, true);
					_unitObject = unitObject;
					// The parent is saved because the unit is moved under the directing target
					// below, and FinishedCamera puts it back.
					parentTransform = _unitObject.transform.parent;						

					GameObject 			original 			= ResourceLoader.Load<GameObject>(string.Empty, "Directing", "Directing_Summon", ResourceLoader.eResourceLocation.External);
					GameObject 			col			 		= (GameObject) GameObject.Instantiate(original, unitObject.transform.position, Quaternion.identity);
					directingManager	= col.GetComponent<DirectingManager>();
					directingManager.Init();
					_unitObject.transform.parent = directingManager.targetObject.transform;

					directingManager.SetCameraLastPosition();

					SingletonMonoBehaviour<HUDManager>.Instance.Hide();
					SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound (unitObject, SoundManager.UnitSoundType.eSummon);

					// FinishedCamera is handed to PlayEvent as its callback; the queue stays
					// locked until CompleteCamera runs.
					directingManager.PlayEvent (FinishedCamera);
				}
				else
				{
					GameObject effectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect (EffectManager.eEffectCategory.Basic, "eff_01_0002");				
				
					ChangeMaterial (unitObject, effectObject, 1f);				
				}							
			}
			else
			{
				GameObject effectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect (EffectManager.eEffectCategory.Basic, "eff_01_0001");				
				
				ChangeMaterial (unitObject, effectObject, .3f);
			}			
		}
		else
		{
			// No effect is shown, so the unit appears after 0.1 seconds with no material change.
			float showDelayTime = .1f;			
			MaterialChanger materialChanger = null;
			ExCoroutine.Instance.StartCoroutine (DelayUnitShow (showDelayTime, unitObject, materialChanger));
		}	

		return unitObject;
	}

	/// <summary>
	/// 이펙트에서 머테리얼 정보를 가져와서 유닛에게 바꿔줌.
	/// </summary>
	/// <returns>The material changer of the effect.</returns>
	/// <param name="unitObject">Unit object.</param>
	/// <param name="poolInstantObject">Pool instant object.</param>
	private MaterialChanger ChangeMaterial (UnitObject unitObject, GameObject poolInstantObject, float showDelayTime)
	{
		MaterialChanger materialChanger = poolInstantObject.GetComponent<MaterialChanger>();

		ExCoroutine.Instance.StartCoroutine (DelayEffectPush (3f, poolInstantObject));

		// The inverse scale cancels the unit's own scale once parented with worldPositionStays
		// false; a unit scaled 2 gives 0.5, and 0.5 times 2 is 1.
		poolInstantObject.transform.localScale = new Vector3(
			1f / unitObject.transform.localScale.x,
			1f / unitObject.transform.localScale.y,
			1f / unitObject.transform.localScale.z);
		poolInstantObject.transform.SetParent (unitObject.gameObject.transform, false);
		
		ExCoroutine.Instance.StartCoroutine (DelayUnitShow (showDelayTime, unitObject, materialChanger));

		return materialChanger;
	}

	/// <summary>
	/// These three fields hold the camera-path state between MakeUnitFromCard and its callbacks.
	/// </summary>
	private DirectingManager directingManager;
	private UnitObject _unitObject;
	private Transform parentTransform;

	/// <summary>
	/// Same HUD and cursor handling as DelayUnitShow, without showing the model, animation or
	/// sound.
	/// </summary>
	private void ShowHUD (UnitObject unitObject)
	{
		if (unitObject.hudObject == null)
		{
			ExObject.SetActive (unitObject.activeCursor, false);
			if (unitObject.frontLineCursor != null)
			{
				ExObject.SetActive (unitObject.frontLineCursor, false);
			}
		}
		else
		{
			ExObject.SetActive (unitObject.hudObject.gameObject, true);
		}
	}

	/// <summary>
	/// Restores the saved parent, asks the main camera to update with CompleteCamera as the
	/// follow-up, then destroys the directing object.
	/// </summary>
	private void FinishedCamera ()
	{						
		_unitObject.transform.parent = parentTransform;
		SingletonMonoBehaviour<MainCameraManager>.Instance.UpdateTransform (CompleteCamera, .01f);

		GameObject.Destroy (directingManager.gameObject);		
	}

	/// <summary>
	/// Brings back the HUD hidden before the camera sequence, shows the unit's own HUD and finally
	/// releases the queue lock.
	/// </summary>
	private void CompleteCamera ()
	{			
		SingletonMonoBehaviour<HUDManager>.Instance.Show ();
		ShowHUD (_unitObject);

		SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock (false);
	}
}
