/*
 * A pooled UI card that shows one card table entry: face art, name, description, cost, AT, HP,
 * tribe, grade and attack type, plus a highlight border. BindComponent must run first, since it
 * looks up the child objects and text binders and saves where the description panel sits. The
 * Initialize overloads then fill those parts from table data or from a SpellObject. Cost, AT and
 * HP read from and write through the attached spellObject, and IsAvailableCard decides whether the
 * card can be played now. Each frame, Update re-evaluates the border only when updateBorder has
 * been set.
 */
using System.Diagnostics;
using System;
using System.Timers;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using uTools;

public class CardObject : EntityBase
{
	public Image unitImage;
	public ChangeCardFrontSide cardFaceControl;

	public TextBinder textCardTribe;

	public string cardIndex;
	public GameObject cardShapeFront;
	public GameObject cardShapeBack;
	public GameObject cardBorder;
	public GameObject cardBorder2;
	public GameObject tribeGameObject;

	public Image imageCardGrade;
	public Image imgaeAttackType;

	public CanvasGroup canvasGroup;

	/// <summary>
	/// Read by IsAvailableCard only in network mode; this class never sets it.
	/// </summary>
	public bool isAvailable = false;

	/// <summary>
	/// Set on the first BindComponent so later calls skip the child lookups.
	/// </summary>
	private bool isInit;

	public class CardDecription
	{
		public GameObject descriptionGameObject { get; set; }
		public TextBinder textCardName { get; set; }
		public TextBinder textDescription { get; set; }
		public TextBinder textDepartment { get; set; }
	}

	protected CardDecription cardDescription = new CardDecription();
	/// <summary>
	/// Read from the attached spellObject's table entry, so it needs a card set up through
	/// Initialize(SpellObject).
	/// </summary>
	public eCardType type
	{
		get { return (eCardType)this.spellObject.entity.type; }
	}

	public int cost
	{
		get
		{
			return this.spellObject.cost;
		}
		set
		{
			// The cost text fades over 0.3 s toward white when the new value equals the table
			// cost, red above it and green below it: with a table cost of 4, setting 2 turns it
			// green and shows "2".
			if (value == this.entity.cost)
			{
				uTools.TweenColor.Begin(textCost.gameObject, textCost.color, Color.white, 0.3f, 0.0f);
			}
			else if (value > this.entity.cost)
			{
				uTools.TweenColor.Begin(textCost.gameObject, textCost.color, Color.red, 0.3f, 0.0f);
			}
			else if (value < this.entity.cost)
			{
				uTools.TweenColor.Begin(textCost.gameObject, textCost.color, Color.green, 0.3f, 0.0f);
			}

			this.spellObject.cost = value;
			this.textCost.text = value.ToString();
		}
	}

	public int baseAT
	{
		get
		{
			return this.spellObject.baseAT;
		}
		set
		{
			this.spellObject.baseAT = value;
			this.textAT.text = value.ToString();
		}
	}

	public int baseHP
	{
		get
		{
			return this.spellObject.baseHP;
		}
		set
		{
			this.spellObject.baseHP = value;
			this.textHP.text = value.ToString();
		}
	}

	public int buffCost { get; set; }

	private TextBinder textCost { get; set; }
	private TextBinder textAT { get; set; }
	private TextBinder textHP { get; set; }

	public TextBinder description
	{
		get
		{
			return cardDescription.textDescription;
		}
	}

	/// <summary>
	/// Must run before any Initialize, because those fill the binders and images found here;
	/// optional parts like tribe, grade and the borders may be null on some prefabs and are checked
	/// before use.
	/// </summary>
	public void BindComponent()
	{
		if (isInit)
		{
			return;
		}

		isInit = true;
		cardShapeFront = ExObject.FindChild(gameObject, "UI_Card_Front", true);
		cardShapeBack = ExObject.FindChild(gameObject, "UI_Card_Back", true);

		var objImageBase = ExObject.FindChild(cardShapeFront, "Image_Base");
		imgaeAttackType = ExObject.GetComponentInChild<Image>(objImageBase, "Image_Attack_Type");
		textCost = TextBinder.FindObjectByName(objImageBase, "Text_Cost");
		textAT = TextBinder.FindObjectByName(objImageBase, "Text_AT", true);
		textHP = TextBinder.FindObjectByName(objImageBase, "Text_HP", true);

		imageCardGrade = ExObject.GetComponentInChild<Image>(gameObject, "Image_Grade");

		tribeGameObject = ExObject.FindChild(gameObject, "Image_Tribe", true);
		if (tribeGameObject != null)
		{
			textCardTribe = TextBinder.FindObjectByName(tribeGameObject, "Text_Tribe");
		}

		unitImage = ExObject.GetComponentInChild<Image>(cardShapeFront, "Image_Unit");

		cardDescription.descriptionGameObject = ExObject.FindChild(cardShapeFront, "Image_Description");
		cardDescription.textCardName = TextBinder.FindObjectByName(cardDescription.descriptionGameObject, "Text_Name");
		cardDescription.textDescription = TextBinder.FindObjectByName(cardDescription.descriptionGameObject, "Text_Description");
		cardDescription.textDepartment = TextBinder.FindObjectByName(cardDescription.descriptionGameObject, "Text_Department");
		// The panel's starting position is saved so DescriptionActivation can bring it back after
		// moving it away.
		cardDescriptionPosition = cardDescription.descriptionGameObject.transform.localPosition;

		cardBorder = ExObject.FindChild(gameObject, "Image_Border", true);
		cardBorder2 = ExObject.FindChild(gameObject, "Image_Border2", true);
		canvasGroup = ExObject.GetComponent<CanvasGroup>(gameObject);
	}

	public void ReleaseComponent()
	{
	}

	/// <summary>
	/// Shared setup for all overloads. It clears spellObject, so a card set up only from table data
	/// has no spell object until Initialize(SpellObject) sets one.
	/// </summary>
	public void Initialize(CardTable.CardTuple cardEntity, int at, int hp, int cost)
	{	
		cardIndex = cardEntity.cardIndex;
		spellObject = null;

		if (textAT != null)
		{
			textAT.text = at.ToString();
			textHP.text = hp.ToString();
		}

		if (textCost != null)
		{
			textCost.text = cost.ToString();
		}

		if (cardDescription.textCardName != null)
		{
			cardDescription.textCardName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardName, cardEntity.cardIndex);
		}

		if (tribeGameObject != null)
		{
			// A tribe of 0 hides the tribe badge; any other value shows it with the text for key
			// "tribe_" plus the number.
			if (cardEntity.tribe == 0)
			{
				ExObject.SetActive(tribeGameObject, false);
			}
			else
			{
				ExObject.SetActive(tribeGameObject, true);
				if (cardEntity.tribe != 0)
				{
					var tribeIndex = string.Format("tribe_{0}", cardEntity.tribe);
					var message = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, tribeIndex);
					textCardTribe.text = message;
				}
			}
		}

		// 계급
		var jobIndex = string.Format("job_{0:0000}", cardEntity.department);
		var countryMessage = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, jobIndex);
		cardDescription.textDepartment.text = countryMessage;

		//속성	       
		if(imgaeAttackType != null)
		{
			// The attack type is shifted by one and padded to two digits, so attackType 0 loads
			// "sprite_0102_1101.png".
			imgaeAttackType.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite",
			string.Format("sprite_0102_11{0:00}.png", cardEntity.attackType + 1), ResourceLoader.eResourceLocation.External);		
		}

		//멘트
		cardDescription.textDescription.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardDescription, cardEntity.cardIndex);

		//일러스트
		unitImage.sprite = ResourceLoader.Load<Sprite>(cardEntity.bundle, cardEntity.path,
			cardEntity.name, ResourceLoader.eResourceLocation.External);

		//등급
		if (imageCardGrade != null)
		{
			// The grade is padded to two digits, so grade 3 loads "sprite_0102_1003.png".
			imageCardGrade.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite",
				string.Format("sprite_0102_10{0:00}.png", cardEntity.grade), ResourceLoader.eResourceLocation.External);
		}

		//카드 움직임		
		cardFaceControl = this.GetComponent<ChangeCardFrontSide>();

		if (cardFaceControl != null)
		{
			cardFaceControl.Init(cardShapeFront, cardShapeBack, this);
		}

		// The second border always starts hidden after setup.
		if (cardBorder2 != null)
		{
			ExObject.SetActive(cardBorder2, false);
		}
	}

	/// <summary>
	/// Rebuilds the description text; spell cards with any of the five listed commands get one
	/// extra green line showing the team's magic power, but only when that power is above zero.
	/// </summary>
	public void CheckDescription(int camp)
	{
		var message = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardDescription, cardIndex);
		var entity = Singleton<TableManager>.Instance.cardTable[cardIndex];

		if (entity.type == (int)eCardType.SpellCard)
		{
			if (SpellObject.HasCommand(cardIndex, eSpellCommand.c0201) ||
				SpellObject.HasCommand(cardIndex, eSpellCommand.c0202) ||
				SpellObject.HasCommand(cardIndex, eSpellCommand.c0217) ||
				SpellObject.HasCommand(cardIndex, eSpellCommand.c1005) ||
				SpellObject.HasCommand(cardIndex, eSpellCommand.c1006))
			{
				var power = SingletonMonoBehaviour<CharacterManager>.Instance.GetTeamMagicPower(camp);
				if (power > 0)
				{
					message += string.Format("\n<color=#00ff00>(*{0} : +{1})</color>", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_6"), SingletonMonoBehaviour<CharacterManager>.Instance.GetTeamMagicPower(camp));
				}
			}
		}

		cardDescription.textDescription.text = message;
	}

	public void Initialize(CardTable.CardTuple cardEntity)
	{
		Initialize(cardEntity, cardEntity.at, cardEntity.hp, cardEntity.cost);
	}

	/// <summary>
	/// The shared setup runs first and clears spellObject, so the spell object has to be assigned
	/// after it.
	/// </summary>
	public void Initialize(SpellObject spellBase)
	{
		Initialize(spellBase.entity, spellBase.baseAT, spellBase.baseHP, spellBase.cost);
		this.spellObject = spellBase;
	}

	public void DeInitialize()
	{
		if (cardFaceControl != null)
		{
			cardFaceControl.DeInit();
		}
	}

	/// <summary>
	/// Shows or hides both faces together and turns the face-switching component on or off with
	/// them.
	/// </summary>
	public void SetVisible(bool visible)
	{
		if (cardFaceControl != null)
		{
			cardFaceControl.enabled = visible;
		}

		if (cardShapeFront != null)
		{
			ExObject.SetActive(cardShapeFront, visible);
		}

		if (cardShapeBack != null)
		{
			ExObject.SetActive(cardShapeBack, visible);
		}
	}

	private Vector3 cardDescriptionPosition;
	/// <summary>
	/// Hiding moves the panel far off to x = 100000 instead of deactivating it; showing puts it
	/// back at the position saved in BindComponent.
	/// </summary>
	public void DescriptionActivation(bool activation)
	{
		if (activation)
		{
			cardDescription.descriptionGameObject.transform.localPosition = cardDescriptionPosition;
		}
		else
		{
			cardDescription.descriptionGameObject.transform.localPosition = new Vector3(100000, 0, 0);
		}
	}

	public GameObject DescriptionObject()
	{
		return cardDescription.descriptionGameObject;
	}

	//전개 가능한 카드인지 체크한다.
	public bool IsAvailableCard()
	{
		// In network mode the answer is just the isAvailable field; the rules below apply only
		// offline.
		if (StaticVariable.isNet)
		{
			return isAvailable;
		}
		else
		{
			if (type == eCardType.SpellCard)
			{
				// Offline spell cards need enough mana for their cost and must pass
				// SpellManager.AvailableSpell.
				if (cost <= Singleton<CampController>.Instance.GetUserCamp(CampController.myCamp).availableMana)
				{
					if (Singleton<SpellManager>.Instance.AvailableSpell(spellObject))
					{
						return true;
					}
				}

				return false;
			}
			else
			{
				if (cost <= Singleton<CampController>.Instance.GetUserCamp(CampController.myCamp).availableElixir)
				{
					if (SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[(int)CampController.myCamp][0].Count < UnitManager.unitMaxCount[0])
					{
						return true;
					}
					else if (SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[(int)CampController.myCamp][1].Count < UnitManager.unitMaxCount[1])
					{
						if (cost + 1 <= Singleton<CampController>.Instance.GetUserCamp(CampController.myCamp).availableElixir)
						{
							return true;
						}
					}
				}
				return false;
			}
		}
	}

	// 카드 테두리 끄기 (현재 플레이하고 있는 카드 or 가이드 바닥 띄우고 있는 카드)
	public void DisableBorder()
	{
		// Clearing the flag also cancels any pending border refresh until the next BorderUpdate.
		updateBorder = false;
		if (cardBorder != null)
		{
			ExObject.SetActive(cardBorder, false);
			ExObject.SetActive(cardBorder2, false);
		}
	}


	//카드 테두리 컬러 업데이트
	public bool updateBorder = true;
	/// <summary>
	/// Runs at most once per request: the flag is cleared at once, so the border is re-evaluated
	/// again only after CardManager.BorderUpdate sets it. The border shows only when it is our turn
	/// or in network mode, the card is available, and it is not the card InputManager is currently
	/// holding.
	/// </summary>
	private void UpdateBorderColor()
	{
		if (!updateBorder)
		{
			return;
		}

		updateBorder = false;

		// Cards with no spellObject, such as preview cards, always have their border turned off.
		if (spellObject != null)
		{
			if (Singleton<TurnManager>.Instance.myTurn || StaticVariable.isNet)
			{
				if (IsAvailableCard() && SingletonMonoBehaviour<InputManager>.Instance.cardObject != this)
				{
					if (!cardBorder.activeSelf)
					{
						ExObject.SetActive(cardBorder, true);
					}
				}
				else if (cardBorder.activeSelf)
				{
					ExObject.SetActive(cardBorder, false);
				}
			}
			else if (cardBorder.activeSelf)
			{
				ExObject.SetActive(cardBorder, false);
			}
		}
		else if (cardBorder.activeSelf)
		{
			ExObject.SetActive(cardBorder, false);
		}
	}

	private void Update()
	{
		UpdateBorderColor();
	}
}
