/*
 * Builds the in-game HUD and hands out pooled HUD elements. Initialize loads the HUD canvas prefab
 * and sets up a camera that draws only the UI_HUD layer. It then creates four pools under HudRoot,
 * one per eHUDType name, and hides the black panel. Initialize must run before any Add, Enable or
 * Show call. Each element type has a pair of calls: one pops an object and places it, the other
 * pushes it back. Damage numbers push themselves back when their tweens end.
 */
using UnityEngine;

public class HUDManager : SingletonMonoBehaviour<HUDManager>
{
	#region temporary code
	enum eHUDType
	{
		UnitStat,
		Damage,
		Message,
		Target,
	}
	#endregion
	public GameObject HudRoot;
	public Canvas hudCanvas;

	Camera hudCamera;

	public ObjectPool<HUDUnitStatObject> unitStatPool = new ObjectPool<HUDUnitStatObject>();

	public ObjectPool<HUDDamage> damageHudPool = new ObjectPool<HUDDamage>();

	public ObjectPool<HUDMessage> messageHudPool = new ObjectPool<HUDMessage>();

	public ObjectPool targetHudPool = new ObjectPool();

	GameObject panelBlackObject;

	public void BindComponent()
	{
	}

	public void ReleaseComponent()
	{
	}

	public void Initialize()
	{
		GameObject hudPrefab = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Canvas_HUD.prefab", ResourceLoader.eResourceLocation.External);
		GameObject hudObject = (GameObject)GameObject.Instantiate(hudPrefab);
		HudRoot = ExObject.FindChild(hudObject, "UI_Canvas_HUD");
		Canvas canvas = HudRoot.GetComponent<Canvas>();

		//UI 카메라 설정
		hudCamera = hudObject.GetComponentInChildren<Camera>();
		// The HUD camera starts from the main camera's settings so both views line up. It then
		// clears depth only, so the HUD is drawn over the scene.
		hudCamera.CopyFrom(Camera.main);
		hudCamera.clearFlags = CameraClearFlags.Depth;
		hudCamera.cullingMask = 1 << LayerMask.NameToLayer("UI_HUD");
		hudCamera.depth = 0;

		canvas.worldCamera = hudCamera;

		//Target Object
		GameObject GameObject_Target = targetHudPool.Init("TargetHudPool", HudRoot);
		// Each pool's container object gets a RectTransform so it can sit under the canvas.
		GameObject_Target.AddComponent<RectTransform>();
		targetHudPool.Prepare(eHUDType.Target.ToString(), "UI", "UI/InGame", "UI_HUD_Target.prefab", null,0);

		//Unit Stat
		GameObject poolObject = unitStatPool.Init("UnitStatPool", HudRoot);
		poolObject.AddComponent<RectTransform>();
		unitStatPool.Prepare( eHUDType.UnitStat.ToString(), "UI", "UI/InGame", "UI_HUD_Unit_Stat.prefab", InitUnitStat );

		//Damage Stat
		GameObject damageHudObject = damageHudPool.Init("DamageHudPool", HudRoot);
		damageHudObject.AddComponent<RectTransform>();
		damageHudPool.Prepare( eHUDType.Damage.ToString(), "UI", "UI/InGame", "UI_HUD_Damage.prefab", InitDamageHUD );

		//Message HUD
		GameObject messageHudObject = messageHudPool.Init("MessageHudPool", HudRoot);
		messageHudObject.AddComponent<RectTransform>();
		messageHudPool.Prepare(eHUDType.Message.ToString(), "UI", "UI/InGame", "UI_HUD_Message.prefab", InitMessageHUD);

		panelBlackObject = ExObject.FindChild(HudRoot, "Panel_Black");
		ExObject.SetActive(panelBlackObject, false);
	}

	public void DeInitialize()
	{
	}

	public void InitUnitStat(HUDUnitStatObject statObject)
	{
		statObject.Init();
	}

	public void Hide()
	{
		ExObject.SetActive(hudCamera.gameObject, false);
	}

	public void Show()
	{
		ExObject.SetActive(hudCamera.gameObject, true);
	}

	public Camera GetHudCamera()
	{
		return hudCamera;
	}

	public HUDUnitStatObject AddHUD(Transform target, eAttackType attackType)
	{
		HUDUnitStatObject statObject = unitStatPool.Pop(eHUDType.UnitStat.ToString());
		// The stat HUD follows the given transform, using the offset set on the popped object.
		statObject.target.targetTrans = target;
		statObject.target.offset = statObject.offset;
		statObject.Prepare(attackType);

		return statObject;
	}

	public void RemoveHUD(HUDUnitStatObject hudObject)
	{
		// Clears the follow target before pooling so a stored HUD does not keep a reference to a
		// removed unit.
		hudObject.target.targetTrans = null;
		hudObject.target.offset = Vector3.zero;
		unitStatPool.Push(hudObject);
	}

	#region Damage HUD

	public void InitDamageHUD(HUDDamage hudObject)
	{
		hudObject.Init();
	}

	public void EnableDamageHUD(int damage, Vector3 position)
	{
		HUDDamage hud = damageHudPool.Pop(eHUDType.Damage.ToString());
		// Turning the object off and on again makes Unity run its disable and enable handlers even
		// if the popped object was already active.
		ExObject.SetActive(hud.gameObject, false);
		ExObject.SetActive(hud.gameObject, true);
		hud.transform.position = position + hud.offset;

		// SetDamage starts the tweens. The object returns itself through DisableDamageHUD once
		// they finish.
		hud.SetDamage(damage);
	}

	public void DisableDamageHUD(HUDDamage damageObject)
	{
		damageHudPool.Push(damageObject);
	}

	#endregion

	#region Message HUD
	public void InitMessageHUD(HUDMessage hudObject)
	{
		hudObject.Init();
	}

	public void EnableMessageHUD(eUnitStatus command, Vector3 position)
	{
		HUDMessage hud = messageHudPool.Pop(eHUDType.Message.ToString());
		ExObject.SetActive(hud.gameObject, false);
		ExObject.SetActive(hud.gameObject, true);
		hud.transform.position = position + hud.offset;

		hud.SetType(command);
	}

	public void DisableMessageHUD(HUDMessage messageObject)
	{
		messageHudPool.Push(messageObject);
	}
	#endregion

	#region target
	public GameObject ShowTargetHUD(Vector3 position)
	{
		GameObject hud = targetHudPool.Pop(eHUDType.Target.ToString());
		
		ExObject.SetActive(hud.gameObject, false);
		ExObject.SetActive(hud.gameObject, true);

		// Rewinds every tweener so a reused marker plays its animation from the start.
		foreach (var item in hud.GetComponentsInChildren<uTools.Tweener>())
		{
			item.ResetToBeginning();
		}

		// Raises the marker 0.8 units above the given position.
		hud.transform.position = position + new Vector3(0f, 0.8f, 0f);
		return hud;
	}

	public void HideTargetHUD(GameObject go)
	{
		targetHudPool.Push(go);
	}
	#endregion

	public void ShowBlack()
	{
		ExObject.SetActive(panelBlackObject, true);
	}

	public void HideBlack()
	{
		ExObject.SetActive(panelBlackObject, false);
	}
}
