/*
 * Builds and drives the in-game arena interface: it instantiates the UI root and its child
 * prefabs, keeps references to the text, tween and panel objects inside them, and exposes show and
 * hide calls that the game flow makes as turns, resources and targeting change. BindComponent must
 * run first, because Initialize looks up objects under uiArena, canvasTop and cardPivots and
 * initializes the mulligan, history and result panels that BindComponent loads. ReleaseComponent
 * undoes BindComponent by destroying the whole root. Several methods share state across calls: the
 * tooltip list, the cached own-camp resource strings, and the targeting message and target
 * markers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

public class ArenaUIMain : SingletonMonoBehaviour<ArenaUIMain>
{
	public enum eUIMode
	{
		Select_Card,
		Arena,
	}
	
	public enum ePoolObjectTypoe
	{
		Hero_Damage,
		Hero_Heal,
	}

	/// <summary>
	/// Root instance of the arena UI prefab. Every other canvas object is found beneath it, so
	/// destroying it in ReleaseComponent removes them all.
	/// </summary>
	private GameObject canvas;
	private GameObject canvasArena;
	private GameObject canvasCamera;
	/* Canvas */
	public GameObject[] uiTurnStart = new GameObject[2];
	public GameObject canvasTop;
	
	public CanvasGroup arenaCanvasGroup;
	public RectTransform uiRectTransform;
	public Camera uiCamera;
	public Canvas uiCanvas;
	
	public GameObject uiArena;
	public UIMulligan uiMulligan;
	public UICardHistory uiCardHistory;
	public UIBattleResult uiBattleResult;
	
	private TextBinder textElixirCount1;
	private TextBinder textManaPoint1;
	
	private TextBinder textElixirCount2;
	private TextBinder textManaPoint2;
	
	/// <summary>
	/// Last formatted strings for the local camp only, kept so the red highlight can be added and
	/// then removed without rebuilding the numbers.
	/// </summary>
	private String elixirCount;
	private String manaCount;
	
	public TextBinder textCurrentTurn;
	public Toggle turnToggle;
	
	private GameObject tooltipLoadedObject;
	private GameObject cardAttackTypeObject;
	
	/// <summary>
	/// Tooltips and attack-type badges share this list. Its count sets each new entry's vertical
	/// offset, and ClearToolTip empties it.
	/// </summary>
	private List<GameObject> tooltipObjects = new List<GameObject>();
	
	public GameObject[] cardViewPivot = new GameObject[2];
	
	public GameObject emotionObject;
	public TextBinder textCardCount;

	public GameObject gameMenu;

	public GameObject cardPivots;
	
	public ObjectPool<UIHeroDamage> heroDamage = new ObjectPool<UIHeroDamage>();
	
	public GameObject observerObject;
	public TextBinder textObserverCount;

	public GameObject uiLimitTurn;
	public TweenPlayerWithPrefab limitTurnTweenPlayer;
	public TextBinder limitTurnDamage;

	//제한시간
	public GameObject uiTurnLimitTime;
	public TextBinder textLimitTime;
	public TextBinder textLimitTimeEffect;
	public TweenPlayerWithPrefab limitTimeTweenPlayer;
	
	//오버 포인트 메시지 표시
	private GameObject objectElixirBox;
	private TextBinder textOverPointMsg;
	private Image imagePointSprite;

	private GameObject targetingMessageObject;
	/// <summary>
	/// Target markers created by ShowSortie, kept so that HideSortie can hand each one back to the
	/// HUD manager.
	/// </summary>
	private List<GameObject> targetingHUD = new List<GameObject>();

	/// <summary>
	/// Loads the UI root and the in-game panels under the top canvas, and it must be called before
	/// Initialize. The tooltip and attack-type prefabs are only loaded here and are cloned later
	/// for each tooltip. The limit-turn banner is parented under uiArena and starts hidden.
	/// </summary>
	public void BindComponent()
	{
		//unity log 메세지 핸들러
		Application.logMessageReceived += HandlerLog;

		SingletonMonoBehaviour<CardManager>.Instance.BindComponent();

		//UI Prefab 초기화
		var uiRootPrefab = ResourceLoader.Load<GameObject>("UI", "UI", "UI_Root_Arena.prefab", ResourceLoader.eResourceLocation.External);
		canvas = Instantiate(uiRootPrefab);
		canvasArena = ExObject.FindChild(canvas, "UI_Canvas_Arena", true);
		canvasCamera = ExObject.FindChild(canvas, "Camera");

		uiRectTransform = canvasArena.GetComponent<RectTransform> ();
		uiCamera = canvasCamera.GetComponent<Camera> ();
		uiCanvas = canvasArena.GetComponent<Canvas>();

		uiArena = ExObject.FindChild(canvasArena, "UI_Arena", true);

		canvasTop = ExObject.FindChild(canvas, "UI_Canvas_Top");
		cardPivots = ExObject.FindChild(canvasTop, "Object_Pivots");

		uiMulligan = ResourceLoader.LoadUI<UIMulligan>("UI", "UI/InGame", "UI_Mulligan.prefab", canvasTop.transform);
		uiCardHistory = ResourceLoader.LoadUI<UICardHistory>("UI", "UI/InGame", "UI_Card_History.prefab", canvasTop.transform);
		uiBattleResult = ResourceLoader.LoadUI<UIBattleResult>("UI", "UI/InGame", "UI_Battle_Result.prefab", canvasTop.transform);
		
		/* 턴 슬라이드 표시 */
		GameObject preTurnStart = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Turn_Start.prefab", ResourceLoader.eResourceLocation.External);
		GameObject turnStart = Instantiate(preTurnStart);
		turnStart.transform.SetParent(canvasTop.transform, false);
		uiTurnStart[0] = ExObject.FindChild(turnStart, "Image_Camp_0");
		uiTurnStart[1] = ExObject.FindChild(turnStart, "Image_Camp_1");
		
		ExObject.SetActive(uiTurnStart[0], false);
		ExObject.SetActive(uiTurnStart[1], false);
		
		/* 투루팁 */
		tooltipLoadedObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_ToolTip.prefab", ResourceLoader.eResourceLocation.External);
		
		/* 카드 공격 타입 */
		cardAttackTypeObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Attack_Type.prefab", ResourceLoader.eResourceLocation.External);
		
		/* Limit Turn */
		var prefabLimitTurn = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Turn_Limit.prefab", ResourceLoader.eResourceLocation.External);
		var objectLimitTurn = GameObject.Instantiate(prefabLimitTurn);
		
		limitTurnDamage = TextBinder.FindObjectByName(objectLimitTurn, "Text_Damage");
		limitTurnTweenPlayer = objectLimitTurn.GetComponent<TweenPlayerWithPrefab>();
		
		limitTurnTweenPlayer.gameObject.transform.SetParent(uiArena.transform, false);
		ExObject.SetActive(limitTurnTweenPlayer.gameObject, false);
	}

	/// <summary>
	/// Reverses BindComponent: it unsubscribes the log handler, releases the card manager and
	/// destroys the canvas root along with every child created under it.
	/// </summary>
	public void ReleaseComponent()
	{
		//unity log 메세지 핸들러
		Application.logMessageReceived -= HandlerLog;
		
		SingletonMonoBehaviour<CardManager>.Instance.ReleaseComponent();
		
		//UI Prefab 제거
		Destroy(canvas);
	}

	/// <summary>
	/// Second setup stage, run after BindComponent. It caches text bindings, wires the buttons,
	/// builds the big-card view with its camera, and fills the hero damage pool.
	/// </summary>
	public void Initialize()
	{
		ExObject.SetActive(canvasArena, true);
		
		arenaCanvasGroup = uiArena.GetComponent<CanvasGroup>();

		//mana system
		var elixirObject1 = ExObject.FindChild(uiArena, "UI_Arena_Mana_0");
		textElixirCount1 = TextBinder.FindObjectByName(elixirObject1, "Text_Elixir");
		textManaPoint1 = TextBinder.FindObjectByName(elixirObject1, "Text_Mana");

		var elixirObject2 = ExObject.FindChild(uiArena, "UI_Arena_Mana_1");
		textElixirCount2 = TextBinder.FindObjectByName(elixirObject2, "Text_Elixir");
		textManaPoint2 = TextBinder.FindObjectByName(elixirObject2, "Text_Mana");

		// 턴
		var textTurn = ExObject.FindChild(uiArena, "Object_Current_Turn");
		textCurrentTurn = TextBinder.FindObjectByName(textTurn, "Text_Turn");

		var turnEnd = ExObject.FindChild(uiArena, "UI_Arena_TurnEnd");

		//Object_Turn_Limit_Time
		uiTurnLimitTime = ExObject.FindChild(turnEnd, "Turn_Limit_Time");
		limitTimeTweenPlayer = uiTurnLimitTime.GetComponent<TweenPlayerWithPrefab>();

		textLimitTime = TextBinder.FindObjectByName(uiTurnLimitTime, "Text_Time");
		textLimitTimeEffect = TextBinder.FindObjectByName(uiTurnLimitTime, "Text_Effect");
		ExObject.SetActive(uiTurnLimitTime, false);
		
		Singleton<TurnManager>.Instance.SetButtonObject(turnEnd);
		
		//카드 뷰어 pivot
		cardViewPivot[0] = ExObject.FindChild(cardPivots, "UI_CardView_Pivot_0");
		cardViewPivot[1] = ExObject.FindChild(cardPivots, "UI_CardView_Pivot_1");

		emotionObject = ExObject.FindChild(uiArena, "Object_Emotion");

		var buttonEmotion = ExObject.FindChild(emotionObject, "Panel");

		UGUIEventListener.Get(buttonEmotion).onClick += SingletonMonoBehaviour<InputManager>.Instance.OnHeroClick;

		var buttonsParent = ExObject.FindChild(emotionObject, "Buttons");
		
		textCardCount = TextBinder.FindObjectByName(emotionObject, "Text_Card_Count");

		textCardCount.text = string.Empty;
		
		// The loop body runs once because of the trailing break. Each emotion button child gets a
		// listener that passes its own child position.
		while (true)
		{
			for (int i = 0; i < buttonsParent.transform.childCount; i++)
			{
				var button = buttonsParent.transform.GetChild(i).GetComponent<UnityEngine.UI.Button>();
				
				// The lambda captures this per-iteration copy, so each button reports its own
				// position instead of the loop variable's final value.
				int index = i;

				button.onClick.AddListener(() =>
				{
					OnButtonEmotion(index);
				});
			}

			break;
		}
		
		ExObject.SetActive(emotionObject, false);

		gameMenu = ExObject.FindChild(uiArena, "Object_Game_Menu");

		// In replays the game menu stays hidden, and the pause and history buttons get no
		// listeners.
		if (StaticVariable.isReplay)
		{
			ExObject.SetActive(gameMenu, false);
		}

		else
		{
			var buttonPause = ExObject.GetComponentInChild<Button>(gameMenu, "Button_Pause");

			buttonPause.onClick.AddListener(() => { OnButtonPause(); });

			var buttonHistory = ExObject.GetComponentInChild<Button>(gameMenu, "Button_History");
			
			buttonHistory.onClick.AddListener(() => { OnButtonHistory(); });
		}

		observerObject = ExObject.FindChild(uiArena, "Observer_Info");

		textObserverCount = TextBinder.FindObjectByName(observerObject, "User_Count");

		ExObject.SetActive(observerObject, false);
		
		//싱글톤
		SingletonMonoBehaviour<CardManager>.Instance.Initialize();

		uiMulligan.Initialize();
		uiCardHistory.Initialize();
		uiBattleResult.Initialize();
		
		/* ui Big Card */
		var prefabBigCard = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Bigcard_Front.prefab", ResourceLoader.eResourceLocation.External);
		var objectBigCard = GameObject.Instantiate(prefabBigCard);
		BigCardObject sbigCard = objectBigCard.AddComponent<BigCardObject>();
		objectBigCard.transform.SetParent(canvasTop.transform, false);
		sbigCard.initialize();
		
		/* card Camera */
		var cameraObject = new GameObject("CardCamera");
		var camera = cameraObject.AddComponent<Camera>();
		camera.fieldOfView = 40.0f;
		
		var cardCamController = cameraObject.AddComponent<CardCameraController>();
		
		var renderTexture = new RenderTexture(1024, 1024, 24);
		camera.targetTexture = renderTexture;
		RawImage raw = objectBigCard.GetComponentInChildren<RawImage>();
		raw.texture = renderTexture;
		cardCamController.initialize();

		ExObject.SetActive(uiArena, true);
		ExObject.SetActive(uiMulligan.gameObject, false);
		
		//엘릭서 오버 포인트 표시, 마나 오버 포인트 표시
		objectElixirBox = ExObject.FindChild(uiArena, "Image_Over_Point_Box");
		textOverPointMsg = TextBinder.FindObjectByName(objectElixirBox, "Text_Message");
		imagePointSprite = ExObject.GetComponentInChild<Image>(objectElixirBox, "Image_Icon");
		ExObject.SetActive(objectElixirBox, false);
		
		// The pool items are prepared under the keys "Hero_Damage" and "Hero_Heal", which match
		// the ePoolObjectTypoe names, and each instance gets Init called on it.
		heroDamage.Init("HeroDamage", uiArena);
		heroDamage.Prepare("Hero_Damage", "UI", "UI/InGame", "UI_Hero_Damage.prefab", (uiHeroDamage) =>
		{
			uiHeroDamage.Init();
		});
		heroDamage.Prepare("Hero_Heal", "UI", "UI/InGame", "UI_Hero_Heal.prefab", (uiHeroDamage) =>
		{
			uiHeroDamage.Init();
		});
	}

	public void DeInitialize()
	{
		SingletonMonoBehaviour<CardManager>.Instance.DeInitialize();
	}

	public GameObject GetRootCanvas()
	{
		return canvas;
	}
	
	public GameObject GetCanvas()
	{
		return canvasArena;
	}

	public GameObject GetCanvasCamera()
	{
		return canvasCamera;
	}

	public void ShowUI()
	{
		// 아레나
		ExObject.SetActive(uiArena, true);

		ExObject.SetActive(SingletonMonoBehaviour<HUDManager>.Instance.HudRoot, true);
	}

	public void HideUI()
	{
		ExObject.SetActive(uiArena, false);

		ExObject.SetActive(SingletonMonoBehaviour<HUDManager>.Instance.HudRoot, false);
	}

	/// <summary>
	/// Builds rich text with the total at 60% size; for example, 3 available of 10 gives
	/// "3/&lt;size=60%&gt;10&lt;/size&gt;". Only the local camp's string is cached, for later
	/// recoloring. Any other camp value writes to the opponent's label.
	/// </summary>
	public void SetElixirUI(eCamp userCamp, int availableManaCount, int totalManaCount)
	{
		var text = string.Format("{0}/<size=60%>{1}</size>", availableManaCount, totalManaCount);

		if(userCamp == CampController.myCamp)
		{
			elixirCount = text;
			textElixirCount1.text = text;
		}

		else
		{
			textElixirCount2.text = text;
		}
	}

	/// <summary>
	/// Restores the cached local string, or prefixes it with an opening red color tag, which colors
	/// the whole value because no closing tag follows.
	/// </summary>
	private void ChangeElixirColorType(bool orgColor)
	{
		if (orgColor == true)
		{
			textElixirCount1.text = elixirCount;
		}
		else
		{
			textElixirCount1.text = "<color=#ff0000ff>" + elixirCount;
		}
	}
	
	/// <summary>
	/// Same formatting and camp split as SetElixirUI, applied to the spell point labels.
	/// </summary>
	public void SetManaUI(eCamp userCamp, int availableSpellPoint, int totalSpellPoint)
	{
		var text = string.Format("{0}/<size=60%>{1}</size>", availableSpellPoint, totalSpellPoint);
		
		if(userCamp == CampController.myCamp)
		{
			manaCount = text;
			
			textManaPoint1.text = text;
		}
		
		else
		{
			textManaPoint2.text = text;
		}
	}
		
	private void ChangeManaColorType(bool orgColor)
	{
		if (orgColor == true)
		{
			textManaPoint1.text = manaCount;
		}
		else
		{
			textManaPoint1.text = "<color=#ff0000ff>" + manaCount;
		}
	}

	/// <summary>
	/// Instantiates an attack-type badge for a card in the card table. Attack types 0 and 1 each
	/// set a localized label and sprite, and any other value keeps whatever the prefab shows.
	/// Placement matches AddToolTip.
	/// </summary>
	public void ShowAttackType(Transform parent, Vector3 offset, float scale, string identity)
	{
		var tooltipObject = GameObject.Instantiate(cardAttackTypeObject);

		TextBinder textAttackType = TextBinder.FindObjectByName(tooltipObject, "Text_Attack_Type");
		Image imageAttackType = ExObject.GetComponentInChild<Image>(tooltipObject, "Image_Attack_Type");
		
		if(Singleton<TableManager>.Instance.cardTable[identity].attackType == 0)
		{
			textAttackType.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_0");
			imageAttackType.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1001.png", ResourceLoader.eResourceLocation.External);
		}
		
		else if(Singleton<TableManager>.Instance.cardTable[identity].attackType == 1)
		{
			textAttackType.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Occupation, "attack_type_1");
			imageAttackType.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_1002.png", ResourceLoader.eResourceLocation.External);
		}
	
		tooltipObject.transform.SetParent(parent, false);
		// Each entry is pushed down by count × 110/scale. With scale 2, the third entry (count 2)
		// sits 110 units lower. The 1/scale local scale cancels the parent's scaling.
		tooltipObject.transform.localPosition = offset + new Vector3(tooltipObject.transform.localPosition.x, tooltipObject.transform.localPosition.y - tooltipObjects.Count * (110.0f / scale), tooltipObject.transform.localPosition.z);
		tooltipObject.transform.localScale = new Vector3(1 / scale, 1 / scale, 1 / scale);
	
		tooltipObjects.Add(tooltipObject);
	}
	
	/// <summary>
	/// Clones the tooltip prefab, attaches a SpellCommandToolTip to set its text, and stacks it
	/// below the tooltips already listed.
	/// </summary>
	public void AddToolTip(Transform parent, Vector3 offset, float scale, string msg)
	{
		var tooltipObject = GameObject.Instantiate(tooltipLoadedObject);
		SpellCommandToolTip tooltip = tooltipObject.AddComponent<SpellCommandToolTip>();
		tooltip.Init();
		tooltip.SetText(msg);
		
		tooltipObject.transform.SetParent(parent, false);
		tooltipObject.transform.localPosition = offset + new Vector3(tooltipObject.transform.localPosition.x, tooltipObject.transform.localPosition.y - tooltipObjects.Count * (110.0f / scale), tooltipObject.transform.localPosition.z);
		tooltipObject.transform.localScale = new Vector3(1 / scale, 1 / scale, 1 / scale);

		tooltipObjects.Add(tooltipObject);
	}
	
	/// <summary>
	/// Destroys every listed tooltip and badge, then clears the list, so the next one starts again
	/// at the base offset.
	/// </summary>
	public void ClearToolTip()
	{
		for(int i=0; i < tooltipObjects.Count; i++)
		{
			Destroy(tooltipObjects[i]);
		}
		
		tooltipObjects.Clear();
	}
	
	public void VisibleTooltip(bool visible)
	{
		for(int i=0; i < tooltipObjects.Count; i++)
		{
			ExObject.SetActive(tooltipObjects[i], visible);
		}
	}
	
	/// <summary>
	/// Shows the turn-start image for camp (0 or 1, the uiTurnStart indices) for one second and
	/// then hides it again.
	/// </summary>
	IEnumerator CoroutineTurnUI(int camp)
	{
		ExObject.SetActive(uiTurnStart[camp], true);
		
		yield return new WaitForSeconds(1.0F);

		ExObject.SetActive(uiTurnStart[camp], false);
	}
	
	public void ShowMyTurn(int camp)
	{
		StartCoroutine(CoroutineTurnUI(camp));
	}
	
	public void OnButtonHistory()
	{
		if (!StaticVariable.isEndGame)
		{
			uiCardHistory.Activation();
		}
	}
	
	/// <summary>
	/// Opens the surrender popup only in networked games that have not ended. Otherwise the call
	/// does nothing.
	/// </summary>
	public void OnButtonPause()
	{
		if (StaticVariable.isNet)
		{
			if (!StaticVariable.isEndGame)
			{
				Surrender.Popup(null);
			}
		}
	}
	
	/// <summary>
	/// Runs the pause handling and reports true whether or not a popup opened.
	/// </summary>
	public bool SurrenderPopup()
	{
		OnButtonPause();

		return true;
	}

	public bool BackButtonBlock()
	{
		return false;
	}

	/// <summary>
	/// First calls the hero click handler with null arguments. Networked games then send the chosen
	/// message index to the room server as a hero message packet. Offline games call ShowMessage
	/// directly on the Camp1 hero with that index and 1.0F.
	/// </summary>
	public void OnButtonEmotion(int index)
	{
		SingletonMonoBehaviour<InputManager>.Instance.OnHeroClick(null, null);
		
		if (StaticVariable.isNet)
		{
			ProtoBufInGame_Hero.ProtoInGame_Hero packet = new ProtoBufInGame_Hero.ProtoInGame_Hero();
			packet.packet_index = (int)ProtoBufInGame_Hero.ProtoInGame_Hero.EnumPacketIndex.eHero_Message;
			packet.proto_hero_message_req = new ProtoBufInGame_Hero.ProtoInGame_Hero.ProtoHeroMessage_Req();
			packet.proto_hero_message_req.message_index = index;
			
			FreeNet.CPacket cpacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Hero, packet);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cpacket);
		}

		else
		{
			SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1).ShowMessage(index, 1.0F);
		}
	}
	
	public void SetTurnCount(int turnCount)
	{
		// Turns a count of half-turns into a turn number: counts 0 and 1 give turn 1, and 5 gives
		// 3. The label turns red once the number exceeds limitTurn; with limitTurn 10, count 20
		// gives 11/10 in red.
		int turn = (turnCount / 2) + 1;
		
		if (turn > SingletonMonoBehaviour<ArenaCommon>.Instance.limitTurn)
		{
			textCurrentTurn.text = string.Format("<color=\"red\"><size=70%>TURN</size>  {0}/{1}</color>", turn, SingletonMonoBehaviour<ArenaCommon>.Instance.limitTurn);
		}
		else
		{
			textCurrentTurn.text = string.Format("<color=\"white\"><size=70%>TURN</size>  {0}/{1}</color>", turn, SingletonMonoBehaviour<ArenaCommon>.Instance.limitTurn);
		}
	}

	/// <summary>
	/// A count of zero hides the observer panel. Any other count shows the panel with that number.
	/// </summary>
	public void SetObserverCount(int count)
	{
		if (count == 0)
		{
			ExObject.SetActive(observerObject, false);
		}

		else
		{
			ExObject.SetActive(observerObject, true);

			textObserverCount.text = count.ToString();
		}
	}
	
	/// <summary>
	/// Activates the limit-turn banner, sets the damage text and plays its tween. HideLimitTurn
	/// resets the tween before deactivating the banner.
	/// </summary>
	public void ShowLimitTurn(int damage)			//제한턴 체력감소 표시
	{
		ExObject.SetActive(limitTurnTweenPlayer.gameObject, true);
		limitTurnDamage.text = damage.ToString();
		limitTurnTweenPlayer.TweenPlay();
	}
	
	public void HideLimitTurn()						//제한턴 체력감소 숨금
	{
		limitTurnTweenPlayer.TweenReset();
		ExObject.SetActive(limitTurnTweenPlayer.gameObject, false);
	}
	
	/// <summary>
	/// Values above 20 hide the timer, and negative values are clamped to 0. At exactly 20 only the
	/// number updates. Below 20 the effect text is switched off and on again, copies the number,
	/// and its tween is reset and replayed on every call.
	/// </summary>
	public void ShowLimitTime(int sec)
	{
		if (sec <= 20)
		{
			if (sec < 0)
			{
				sec = 0;
			}

			ExObject.SetActive(uiTurnLimitTime, true);
			textLimitTime.text = sec.ToString();

			if (sec < 20)
			{
				ExObject.SetActive(textLimitTimeEffect.gameObject, false);
				ExObject.SetActive(textLimitTimeEffect.gameObject, true);
				textLimitTimeEffect.text = textLimitTime.text;

				limitTimeTweenPlayer.TweenReset();
				limitTimeTweenPlayer.TweenPlay();
			}
		}
		else
		{
			ExObject.SetActive(uiTurnLimitTime, false);
		}
	}
	
	public void HideLimitTime()
	{
		ExObject.SetActive(uiTurnLimitTime, false);
	}
	
	/// <summary>
	/// Darkens the screen and shows the targeting message, creating the box only when none exists.
	/// It then adds a target marker for every unit and hero in both camps that reports IsCandidate.
	/// </summary>
	public void ShowSortie(string cardIndex)
	{
		SingletonMonoBehaviour<HUDManager>.Instance.ShowBlack();

		if (targetingMessageObject == null)
		{
			var prefab = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Message_Box2.prefab", ResourceLoader.eResourceLocation.External);
			targetingMessageObject = GameObject.Instantiate(prefab, canvasTop.transform, false);
		}

		TextBinder textMessage = TextBinder.FindObjectByName(targetingMessageObject, "Text_Message");
		TextBinder textDescription = TextBinder.FindObjectByName(targetingMessageObject, "Text_Description");

		textMessage.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_3");

		string description = Singleton<SpellManager>.Instance.MakeSortieString(cardIndex);
		if (string.IsNullOrEmpty(description))
		{
			textDescription.text = string.Empty;
		}
		else
		{
			textDescription.text = description;
		}
		
		for (int campIndex=0; campIndex<2; campIndex++)
		{
			for (int unitIndex=0; unitIndex<SingletonMonoBehaviour<UnitManager>.Instance.unitList[campIndex].Count; unitIndex++)
			{
				if (SingletonMonoBehaviour<UnitManager>.Instance.unitList[campIndex][unitIndex].IsCandidate())
				{
					// Unit markers are placed at the unit's world position.
					targetingHUD.Add(SingletonMonoBehaviour<HUDManager>.Instance.ShowTargetHUD(SingletonMonoBehaviour<UnitManager>.Instance.unitList[campIndex][unitIndex].transform.position));
				}
			}
			
			HeroObject hero = SingletonMonoBehaviour<HeroManager>.Instance.GetHero((eCamp)campIndex);
			
			if (hero.IsCandidate())
			{
				// Hero markers are parented to the hero's damage pivot and sit 20 units above it
				// in local space.
				GameObject targetHUD = SingletonMonoBehaviour<HUDManager>.Instance.ShowTargetHUD(Vector3.zero);
				targetHUD.transform.SetParent(hero.damagePivot.transform, false);
				targetHUD.transform.localPosition = new Vector3(0, 20, 0);
				
				targetingHUD.Add(targetHUD);
			}
		}
	}
	
	/// <summary>
	/// Undoes ShowSortie: it removes the darkening, destroys the message box and nulls the field so
	/// the next ShowSortie builds a new one, then releases and forgets every marker.
	/// </summary>
	public void HideSortie()
	{
		SingletonMonoBehaviour<HUDManager>.Instance.HideBlack();
		
		Destroy(targetingMessageObject.gameObject);
		targetingMessageObject = null;
		
		for (int i=0; i<targetingHUD.Count; i++)
		{
			SingletonMonoBehaviour<HUDManager>.Instance.HideTargetHUD(targetingHUD[i]);
		}
		
		targetingHUD.Clear();
	}

	/// <summary>
	/// Shows the over-point box with the elixir message and icon (true) or the mana message and
	/// icon (false). It also turns the matching local resource text red, using the string cached by
	/// the Set*UI call.
	/// </summary>
	public void ShowPointMassageBox(bool elixir)
	{
		if (elixir)
		{
			textOverPointMsg.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "ingame_info_1");
			imagePointSprite.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_0006.png", ResourceLoader.eResourceLocation.External);
			imagePointSprite.SetNativeSize();
			
			ChangeElixirColorType(false);
		}
		else
		{
			textOverPointMsg.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "ingame_info_3");
			imagePointSprite.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_0202_0005.png", ResourceLoader.eResourceLocation.External);
			imagePointSprite.SetNativeSize();
			
			ChangeManaColorType(false);
		}
		
		ExObject.SetActive(objectElixirBox, true);
	}

	/// <summary>
	/// Hides the box and restores both local resource texts, whichever one was turned red.
	/// </summary>
	public void HidePointMessageBox()
	{
		ExObject.SetActive(objectElixirBox, false);

		ChangeElixirColorType(true);
		ChangeManaColorType(true);
	}
	
	private void HandlerLog( string condition, string stackTrace, LogType type )
	{
	}

	/// <summary>
	/// Hide and Show switch only the UI camera object. The canvas objects keep their active state.
	/// </summary>
	public void Hide()
	{
		ExObject.SetActive(canvasCamera.gameObject, false);
	}

	public void Show()
	{
		ExObject.SetActive(canvasCamera.gameObject, true);
	}
}
