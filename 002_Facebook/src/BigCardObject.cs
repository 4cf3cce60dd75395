using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BigCardObject : MonoBehaviour
{
	/// <summary>
	/// 싱글톤에 대한 필드이다 이 객체를 생성은 하지만 어떤 클래스에서 현재 객체를 참조할 수 없다면 기존에 코드들이 굳이 싱글톤을 사용하지 않고 이 객체를 사용 할 수 있게 하진 위한 필드이다.
	/// </summary>
	public static BigCardObject bigCardObject;

	/// <summary>
	/// BigCard의 UI에 대한 X값을 넣어주는 변수이다.
	/// </summary>
	private float curX;

	/// <summary>
	/// BigCard의 UI에 대한 Y값을 넣어주는 변수이다.
	/// </summary>
	private float curY;

	/// <summary>
	/// BigCard의 UI에 대한 Scale값을 넣어주는 변수이다.
	/// </summary>
	private float curScale;

	/// <summary>
	/// BigCard의 UI Scale값등을 이동 시키기 위한 변수이다. 현제 Scale가 targetScale보다 작다면 BigCard는 출력중 이다.
	/// </summary>
	public static float DEFAULT_TARGET_SCALE = 4f;
	private float targetScale;

	public CardCameraController cameraController;

	private GameObject cardUnitLightObject;

	/// <summary>
	/// 현재 Card에서 출력되고 있는 유닛이다.
	/// </summary>
	private UnitObject curUnitObj;

	/// <summary>
	/// BigCard UI에서 출력할 이미지를 가지고 있는 이미지 오브젝트 이다.
	/// </summary>
	GameObject imageInValidity;

	float unitAniTime;

	/// <summary>
	/// uniti마다 tribe 값을 들어가있는 Description안에 있는 값을 보여주게 하기위한 변수이다.
	/// </summary>
	GameObject tribeNameTag;
	TextBinder textTribe;

	/// <summary>
	/// 유닛마다 grade값이 들어가있는 Description안에 있는 값을 보여주게 하기위한 변수이다.
	/// </summary>
	Image imageGrage;

	/// <summary>
	/// 유닛마다 attackType값이 들어가있는 Description안에 있는 값을 보여주게 하기위한 변수이다.
	/// </summary>
	Image imageAttackType;

	public class BuffDescription
	{
		public GameObject descriptionGameObject { get; set; }
		public Image thumbPortrait { get; set; }
		public TextBinder description { get; set; }
	}
	List<BuffDescription> buffDescription = new List<BuffDescription>();

	int _mana;
	int _at;
	int _hp;

	public void initialize()
	{
		bigCardObject = this;

		/// buff_info 버프에 대한 정보를 가지고 있는 오브젝트를 찾는다.
		GameObject buffInfoObject = ExObject.FindChild(gameObject, string.Format("Buff_Info"), false);
		BuffDescription description = new BuffDescription();
		description.descriptionGameObject = buffInfoObject;
		buffDescription.Add(description);

		for (int i = 0; i < 3; i++)
		{
			 //버프 정보를 출력하는 UI를 추가적으로 타운주기
			//해야하는 이유는 여러개의 버프가 걸려있기 때문이다.
			description = new BuffDescription();
			description.descriptionGameObject = Object.Instantiate(buffInfoObject) as GameObject;
			buffDescription.Add(description);
			//원래 위치를 기준으로 추가로 만들어질 버프 UI의 위치는 -= 30.0의 값이 된다.
			description.descriptionGameObject.transform.SetParent(buffInfoObject.transform.parent, false);
			description.descriptionGameObject.transform.localPosition = new Vector3(buffInfoObject.transform.localPosition.x, buffInfoObject.transform.localPosition.y - (i + 1) * 30, buffInfoObject.transform.localPosition.z);
			// 추가로 만들어질 버프 UI의 Sibling Index를 원본 뒤로 차례대로 지정해준다.
			description.descriptionGameObject.transform.SetSiblingIndex(buffInfoObject.transform.GetSiblingIndex() + i + 1);
		}

		for (int i = 0; i < buffDescription.Count; ++i)
		{
			//출력할 버프 이미지 및 출력할 버프 설명글을 Prefab에서 찾아서 Description형식으로 추가
			buffDescription[i].thumbPortrait = ExObject.GetComponentInChild<Image>(buffDescription[i].descriptionGameObject, "Image_Portrait", false);
			buffDescription[i].description = TextBinder.FindObjectByName(buffDescription[i].descriptionGameObject, "Text_Buff", false);
			//모두 정보를 출력하지 않는 상태로 초기화
			ExObject.SetActive(buffDescription[i].descriptionGameObject, false);
		}

		//Prefab에서 출력되는 유닛에 대한 cost값을 받아온다.
		textMana = TextBinder.FindObjectByName(gameObject, "Text_Cost", false);
		//"Text_AT".prefab에서 출력되는 유닛에 대한 AT(Attack) 값을 받아온다.
		textAT = TextBinder.FindObjectByName(gameObject, "Text_AT", false);
		//Prefab에서 출력되는 유닛에 대한 HP값을 받아온다.
		textHP = TextBinder.FindObjectByName(gameObject, "Text_HP", false);
		//Prefab에서 출력되는 유닛에 대한 Name값을 받아온다.
		textName = TextBinder.FindObjectByName(gameObject, "Text_Name", false);
		//Prefab에서 출력되는 유닛에 대한 Department값을 받아온다.
		textDepartment = TextBinder.FindObjectByName(gameObject, "Text_Department", false);
		//Prefab에서 출력되는 유닛에 대한 Description값을 받아온다.
		textDescription = TextBinder.FindObjectByName(gameObject, "Text_Description", false);
		//Prefab에서 출력되는 유닛에 대한  tribeNameTag을 받아온다.
		tribeNameTag = ExObject.FindChild(gameObject, "Image_Tribe", false);
		//Prefab에서 출력되는 유닛에 대한 Tribe에 대한 값을 받아온다.
		textTribe = TextBinder.FindObjectByName(tribeNameTag, "Text_Tribe", false);


		GameObject imageBaseObject = ExObject.FindChild(gameObject, "Image_Base", false);
		//Prefab에서 출력되는 유닛에 대한 Grade값을 받아온다.
		imageGrage = ExObject.GetComponentInChild<UnityEngine.UI.Image>(imageBaseObject, "Image_Grade", false);
		//Prefab에서 출력되는 유닛에 대한 AttackType 값을 받아온다.
		imageAttackType = ExObject.GetComponentInChild<UnityEngine.UI.Image>(imageBaseObject, "Image_Attack_Type", false);
		//Prefab에서 출력되는 유닛에 대한 Invalidity값을 받아온다.
		imageInValidity = ExObject.FindChild(gameObject, "Image_Invalidity", false);
		//처음에 무효화상태가 아님으로 비활성화 처리해준다.
		ExObject.SetActive(imageInValidity, false);

		targetScale = 0f;
		curScale = 0f;
		transform.localScale = new Vector3(curScale, curScale, curScale);

		//유닛의 BigCard에 대한 Light를 설정해준다.
		cardUnitLightObject = new GameObject("CardUnitLight");
		Light light = cardUnitLightObject.AddComponent<Light>();
		light.type = LightType.Directional;
		light.cullingMask = 1 << LayerMask.NameToLayer("Layer_Unit_Bigcard");
		light.shadows = LightShadows.Hard;
		light.color = new Color(84.0f / 256.0f, 84.0f / 256.0f, 84.0f / 256.0f);
		cardUnitLightObject.transform.rotation = Quaternion.Euler(20f, 330f, 180f);
		cardUnitLightObject.SetActive(false);
		gameObject.SetActive(false);
	}

	/// <summary>
	/// BigCard UI가 출력 됬는지 체크하기위한 함수이다.
	/// </summary>
	/// <returns></returns>
	public bool isShowing()
	{
		return targetScale > 0f;
	}

	/// <summary>
	/// BigCard가 시작되자 마자 자연스럽게 출력되는 Scale값에 의해 중간에 호출되는 가능성을 확인하기 위한 함수이다.
	/// </summary>
	/// <returns></returns>
	public bool isShowingCompletely()
	{
		curScale = transform.localScale.x;
		return targetScale > 0f && curScale == targetScale;
	}

	public string unitIndex { get; set; }

	/// <summary>
	/// BigCard UI에 유닛 정보를 출력하는 함수이다.
	/// </summary>
	/// <param name="unitObj"></param>
	public void showBigCard(UnitObject unitObj)
	{
		//BigCard UI대한 게임오브젝트를 활성화 시킨다.
		gameObject.SetActive(true);

		//해당 Sub 유닛에 대한 정보를 가지고 있는 변수를 설정
		SpellObject spellObject = unitObj.spellObject;
		//Sub유닛에 Mana값을 BigCard UI의 Text_Cost.prefab오브젝트에 mana Property로 값을 넣는다.
		mana = spellObject.entity.cost;
		//Sub유닛에 AT(Attack) 값을 BigCard UI의 "Text_AT".prefab오브젝트에 at Property로 값을 넣는다.
		at = spellObject.entity.at;
		//Sub유닛에 hp값을 BigCard UI의 Text_HP.prefab오브젝트에 hp Property로 값을 넣는다.
		hp = spellObject.entity.hp;

		//서브 유닛의 설명 몹에 대한 이름을 지정한다.
		textName.text = LanguageController.Instance.GetString(eLanguageGroup.CardName, spellObject.identity);

		string tribe;
		if(spellObject.entity.tribe == 0)
		{
			ExObject.SetActive(tribeNameTag, false);
		}
		else
		{
			ExObject.SetActive(tribeNameTag, true);
			if (spellObject.entity.tribe != 0)
			{
				tribe = string.Format("tribe_{0}", spellObject.entity.tribe);
				string tribeName = LanguageController.Instance.GetString(eLanguageGroup.Occupation, tribe);
				textTribe.text = tribeName;
			}
		}

		string department = string.Format("job_{0:0000}", spellObject.entity.department);
		// LanguageController를 사용하여 occupation XML에 키값에 문자열을 Get해온다..
		string departmentName = LanguageController.Instance.GetString(eLanguageGroup.Occupation, department);
		//문자열 출력
		textDepartment.text = departmentName;
		imageGrage.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0102_10{0:00}.png", spellObject.entity.grade), ResourceLoader.eResourceLocation.External);
		imageAttackType.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_0102_11{0:00}.png", spellObject.entity.attackType + 1), ResourceLoader.eResourceLocation.External);

		//BigCard에 대한 설명글을 출력한다.
		textDescription.text = LanguageController.Instance.GetString(eLanguageGroup.CardDescription, spellObject.identity);


		if (unitObj.hudObject.isSpellInvalidity)
		{
			ExObject.SetActive(imageInValidity, true);
		}
		else
		{
			ExObject.SetActive(imageInValidity, false);
		}

		cardUnitLightObject.SetActive(true);

		if (isShowing() && curUnitObj == unitObj)
		{
			return;
		}

		removeCurUnit();

		curUnitObj = unitObj;
		//unity layer값을 Layer_Unit_Bigcard으로 변경한다.
		ExObject.SetLayer(curUnitObj.transform.gameObject, LayerMask.NameToLayer("Layer_Unit_Bigcard"));
		//Bigcart에 출력될 유닛카메라를 촬영시킨다.
		CardCameraController.controller.SetFocus(curUnitObj);
		CardCameraController.controller.SetActive(true);
		unitAniTime = 0f;

		float xPos = 0;
		float xDesPos = 0;
		float xBuffPos = 0f;
		//BigCard에 대한 기본 Scale에 대한 정보를 지정한다.
		if (targetScale == 0f)
		{
			targetScale = DEFAULT_TARGET_SCALE;
			if (spellObject.userCamp.camp == eCamp.Camp1)
			{
				curX = 390f;
				xPos = -73f;
				xDesPos = -130f;
			}
			else
			{
				curX = -390f;
				xPos = 73f;
				xDesPos = 130f;
			}
			transform.localPosition = new Vector3(curX, transform.localPosition.y, transform.localPosition.z);
		}

		//BigCard에 대한 시간 지연효과로 Scale줄때 걸리는 시간과 중단지점에 대한 정보를 지정한다.
		iTween.ScaleTo(gameObject, iTween.Hash(new object[]
		{
			"scale",
			new Vector3(targetScale, targetScale, targetScale),
			"time",
			0.2f,
			"easetype",
			"easeOutQuint",
			"ignoretimescale",
			true
		}));
		for (int i = 0; i < buffDescription.Count; i++)
		{
			ExObject.SetActive(buffDescription[i].descriptionGameObject, false);
		}
		int j = 0;
		int buffIndex = 0;
		while (buffIndex < unitObj.buffInfo.Count && j < 4)
		{
			if (unitObj.buffInfo[buffIndex].commandyList.Count > 0)
			{
				ExObject.SetActive(buffDescription[j].descriptionGameObject, true);
				buffDescription[j].descriptionGameObject.transform.localPosition = new Vector3(xPos, buffDescription[j].descriptionGameObject.transform.localPosition.y, buffDescription[j].descriptionGameObject.transform.localPosition.z);

				CardTable.CardTuple cardTuple = CardManager.Instance.GetCardTuple(unitObj.buffInfo[buffIndex].senderUnitIndex);
				if (cardTuple == null)
				{
					buffDescription[j].thumbPortrait.sprite = null;
				}
				else
				{
					buffDescription[j].thumbPortrait.sprite = ResourceLoader.Load<Sprite>(cardTuple.bundle, cardTuple.path, cardTuple.name, ResourceLoader.eResourceLocation.External);
				}
				buffDescription[j].description.text = string.Empty;

				for (int k = 0; k < unitObj.buffInfo[buffIndex].commandyList.Count; ++k)
				{
					string buffFormat = LanguageController.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("buff_{0}", unitObj.buffInfo[buffIndex].commandyList[k].command));
					if (!string.IsNullOrEmpty(buffFormat))
					{
						buffDescription[j].description.text += string.Format(buffFormat, unitObj.buffInfo[buffIndex].commandyList[k].param1, unitObj.buffInfo[buffIndex].commandyList[k].param2, unitObj.buffInfo[buffIndex].commandyList[k].param3);
						buffDescription[j].description.text += "\n";
					}
				}
				j++;
			}
			buffIndex++;
		}

		ArenaUIMain.Instance.ClearToolTip();

		List<eSpellCommand> commandList = new List<eSpellCommand>();
		List<eSpellTrigger> triggerList = new List<eSpellTrigger>();
		List<eSpellCondition> conditionList = new List<eSpellCondition>();

		List<SpellTable.SpellTuple> cardSpells = SpellManager.Instance.GetCardSpell(unitObj.identity);
		if (cardSpells != null)
		{
			for (int k = 0; k < cardSpells.Count; k++)
			{
				if (!commandList.Contains(cardSpells[k].command))
				{
					commandList.Add(cardSpells[k].command);
				}
				if (!triggerList.Contains(cardSpells[k].trigger))
				{
					triggerList.Add(cardSpells[k].trigger);
				}
				if (!conditionList.Contains(cardSpells[k].condition))
				{
					conditionList.Add(cardSpells[k].condition);
				}
			}
		}

		for (int k = 0; k < unitObj.status.Count; k++)
		{
			if (!commandList.Contains(unitObj.status[k].command))
			{
				commandList.Add(unitObj.status[k].command);
			}
		}

		//관련 유닛에 대한 정보
		ArenaUIMain.Instance.ShowAttackType(transform, new Vector3(xDesPos, 60f, 0f), DEFAULT_TARGET_SCALE, spellObject.entity.cardIndex);

		for (int k = 0; k < triggerList.Count; k++)
		{
			string tooltipText = LanguageController.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", triggerList[k].ToString()));
			if (!string.IsNullOrEmpty(tooltipText))
			{
				ArenaUIMain.Instance.AddToolTip(transform, new Vector3(xDesPos, 65f, 0f), DEFAULT_TARGET_SCALE, tooltipText);
			}
		}

		for (int k = 0; k < conditionList.Count; k++)
		{
			string tooltipText = LanguageController.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", conditionList[k].ToString()));
			if (!string.IsNullOrEmpty(tooltipText))
			{
				ArenaUIMain.Instance.AddToolTip(transform, new Vector3(xDesPos, 65f, 0f), DEFAULT_TARGET_SCALE, tooltipText);
			}
		}

		for (int k = 0; k < commandList.Count; k++)
		{

			string tooltipText = LanguageController.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", commandList[k].ToString()));
			if (!string.IsNullOrEmpty(tooltipText))
			{
				ArenaUIMain.Instance.AddToolTip(transform, new Vector3(xDesPos, 65f, 0f), DEFAULT_TARGET_SCALE, tooltipText);
			}
		}
	}

	/// <summary>
	/// Card UI를 마우스 커서에 대해 Hover(올라감)상태일때 보이는 유닛카메라를 숨기도록 호출하는 기능을하는 함수이다.
	/// </summary>
	public void hideBigCard()
	{
		if (targetScale > 0f)
		{
			targetScale = 0f;
			curScale = 0f;
			transform.localScale = new Vector3(curScale, curScale, curScale);
			iTween.ScaleTo(gameObject, iTween.Hash(new object[]
			{
				"scale",
				new Vector3(0f, 0f, 0f),
				"time",
				0f,
				"easetype",
				"easeOutQuint"
			}));
		}
		gameObject.SetActive(false);
		cardUnitLightObject.SetActive(false);
		CardCameraController.controller.SetActive(false);
	}

	private void removeCurUnit()
	{
		if (curUnitObj != null)
		{
			ExObject.SetLayer(curUnitObj.transform.gameObject, LayerMask.NameToLayer("Layer_Unit"));
			curUnitObj = null;
		}
	}

	private void Update()
	{
		curScale = transform.localScale.x;
		if (targetScale == 0f && curScale < 0.1f && curUnitObj != null)
		{
			removeCurUnit();
		}
		if (isShowingCompletely())
		{
			CardCameraController.controller.StartMoving();
			if (unitAniTime <= 0f)
			{
				unitAniTime = 5f + (float)ExRandom.Range(0, 4);
				if (curUnitObj != null)
				{
					curUnitObj.PlayAnimation(eUnitAnimation.Victory, null);
				}
			}
			unitAniTime -= Time.deltaTime;
		}
	}

	#region componentAccessor
	TextBinder textMana { get; set; }
	TextBinder textName { get; set; }
	TextBinder textAT { get; set; }
	TextBinder textHP { get; set; }
	TextBinder textDescription { get; set; }
	TextBinder textDepartment { get; set; }

	public int mana
	{
		get { return _mana; }
		set { _mana = value; textMana.text = value.ToString(); }
	}

	public int at
	{
		get { return _at; }
		set { _at = value; textAT.text = value.ToString(); }
	}

	public int hp
	{
		get { return _hp; }
		set { _hp = value; textHP.text = value.ToString(); }
	}
	#endregion
}
