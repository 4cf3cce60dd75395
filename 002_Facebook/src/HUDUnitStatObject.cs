/*
 * Drives one unit's floating stat panel: attack and HP text, attack-type icon, ability icon with a
 * flash effect, a border, and a row of status-effect slots. Init finds the child objects, adds a
 * UFollowTarget with the configured offset and collects each child of State_Pivot as a slot.
 * Prepare resets the panel for a new unit. SetUnitStateIcon and RemoveUnitStateIcon fill and free
 * slots, with unitSpecialStatus mapping each status to the slot image it occupies.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class HUDUnitStatObject : MonoBehaviour {
	
	public GameObject textGameObjectAT;
	public GameObject textGameObjectHP;
	public Vector3 offset;
	public Image imageBorder;

	/// <summary>
	/// Slots in child order under State_Pivot; an inactive slot counts as free.
	/// </summary>
	public List<Image> imageUnitState = new List<Image>();

	/// <summary>
	/// Status to the slot image showing it; Prepare clears it and RemoveUnitStateIcon removes
	/// single entries.
	/// </summary>
	public Dictionary<eUnitStatus, Image> unitSpecialStatus = new Dictionary<eUnitStatus, Image>();
	
	public HudTweenPlayer hudTweenPlayer;

	/// <summary>
	/// Set only by SetAbilityIcon(101); Init and Prepare reset it to false.
	/// </summary>
	public bool isSpellInvalidity = false;

	/// <summary>
	/// Must run before the other methods, since they use the references found here.
	/// </summary>
	public void Init() {
		textGameObjectAT = ExObject.FindChild(gameObject, "Text_AT", false);
		textGameObjectHP = ExObject.FindChild(gameObject, "Text_HP", false);
		imageAT = ExObject.GetComponentInChild<Image>(gameObject, "Image_AT", false);
		
		textAT = TextBinder.Find(textGameObjectAT);
		textHP = TextBinder.Find(textGameObjectHP);
		
		target = gameObject.AddComponent<UFollowTarget>();
		target.offset = offset;
		
		imageBorder = ExObject.GetComponentInChild<Image>(gameObject, "Image_Border", false);
		ExObject.SetActive(imageBorder.gameObject, false);
		
		GameObject go = ExObject.FindChild(gameObject, "Image_Ability_Icon1", false);
		imageAbilityIcon = go.GetComponent<Image>();
		imageAbilityIcon.enabled = false;

		iconEffect = ExObject.FindChild(gameObject, "eff_Ability", true);
		ExObject.SetActive(iconEffect, false);
		
		GameObject pivot = ExObject.FindChild(gameObject, "State_Pivot", true);
		Image state;
		for(int i=0; i<pivot.transform.childCount; i++) {
			state = pivot.transform.GetChild(i).GetComponent<Image>();
			imageUnitState.Add(state);
		}

		hudTweenPlayer = gameObject.GetComponent<HudTweenPlayer>();
		hudTweenPlayer.Initialize();

		isSpellInvalidity = false;
	}

	public UFollowTarget target {
		get ;set;
	}
	public TextBinder textAT {
		get ;set;
	}
	public TextBinder textHP {
		get ;set;
	}
	public Image imageAbilityIcon  {
		get ;set;
	}
	public Image imageAT  {
		get ;set;
	}
	public GameObject iconEffect {
		get ;set;
	}

	public void Prepare(eAttackType attackType) {
		SetAbilityIcon(0);
		isSpellInvalidity = false;

		for(int i=0; i<imageUnitState.Count; i++) {
			ExObject.SetActive(imageUnitState[i].gameObject, false);
		}
		unitSpecialStatus.Clear();

		textAT.color = Color.white;
		textHP.color = Color.white;

		ExObject.SetActive(imageBorder.gameObject, false);

		// The attack type is offset by one and padded to two digits; for example, value 0 gives
		// "sprite_0202_1001.png".
		imageAT.sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0202_10{0:00}.png", (int)(attackType+1)) );
	}

	/// <summary>
	/// Type 0 hides the icon; any other type is padded to three digits, so 5 loads
	/// "sprite_0201_1005.png".
	/// </summary>
	public void SetAbilityIcon(int type) {
		if(type == 0) {
			imageAbilityIcon.enabled = false;
		} else {
			imageAbilityIcon.enabled = true;
			imageAbilityIcon.sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0201_1{0:000}.png", type) );
			if(type == 101) {
				isSpellInvalidity = true;
			}
		}
	}

	public void TwinkleAbilityIcon() {
		ExObject.SetActive(iconEffect, true);
		StartCoroutine(DelayDeactivate());
	}

	/// <summary>
	/// Hides the flash effect 2 s later; each TwinkleAbilityIcon call starts its own timer.
	/// </summary>
	IEnumerator DelayDeactivate() {
		yield return new WaitForSeconds(2f);

		ExObject.SetActive(iconEffect, false);
	}

	public void SetUnitStateIcon(eUnitStatus state) {
		// Takes the first inactive slot; if every slot is active, index stays 0 and the first slot
		// is reused.
		int index = 0;
		for(int i=0; i<imageUnitState.Count; i++) {
			if(imageUnitState[i].gameObject.activeSelf == false) {
				index = i;
				break;
			}
		}
		// A status outside these five still activates the slot with whatever sprite it already
		// holds.
		switch(state) {
		case eUnitStatus.Bleeding:
			imageUnitState[index].sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0204_1003.psd") );
			break;
		case eUnitStatus.Poison:
			imageUnitState[index].sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0204_1001.psd") );
			break;
		case eUnitStatus.DotHeal:
			imageUnitState[index].sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0204_1002.psd") );
			break;
		case eUnitStatus.DFIncrease:
			imageUnitState[index].sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0204_1004.psd") );
			break;
		case eUnitStatus.DFDecrease:
			imageUnitState[index].sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", string.Format("sprite_0204_1005.psd") );
			break;
		}

		ExObject.SetActive(imageUnitState[index].gameObject, true);

		// For a status already in the map, the mapping to its earlier slot is kept.
		if(!unitSpecialStatus.ContainsKey(state)) {
			unitSpecialStatus.Add(state, imageUnitState[index]);
		}
	}

	/// <summary>
	/// The status must be in the map, or the dictionary indexer throws KeyNotFoundException; the
	/// hidden slot becomes free for SetUnitStateIcon.
	/// </summary>
	public void RemoveUnitStateIcon(eUnitStatus state) {
		ExObject.SetActive(unitSpecialStatus[state].gameObject, false);
		unitSpecialStatus.Remove(state);
	}

}
