/*
 * Holds one pending in-game result code and turns it into localized text shown in UI message
 * boxes. Initialize loads a message-box prefab and a description prefab, places one lasting
 * instance of each under the top canvas and hides both. It must run before ShowMessage,
 * HideMessage or the description methods touch those instances. ShowErrorMessage instead spawns a
 * short-lived copy of the box prefab, fills it through GetErrorMessage and clears the code.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class ErrorController : SingletonMonoBehaviour<ErrorController>
{
	public enum eMessageType
	{
		Success = 1,			//성공.

		Error_2001 = -2001,		//맵의 몹이 모두 죽임.
		Error_2002 = -2002,		//기슬 쿨다운 중.
		Error_2003 = -2003,		//죽은 카드.
		Error_2004 = -2004,		//카드 구매시 재화 부족.
		Error_2005 = -2005,		//스킬 사용시 재료 부족.
		Error_2006 = -2006,		//스킬 사용시 위치 부족.
		Error_2007 = -2007,		//상점 구매시 재화 부족.
		Error_2008 = -2008,		//상점 구매시 캐시 부족.
		Error_2009 = -2009,		//상점 구매시 소지수량 초과.

		Error_3001 = -3001,		//알수없는 이유.
	}

	/// <summary>
	/// Pending result code; Success means there is nothing to report, and any other value makes
	/// IsSuccess false.
	/// </summary>
	public eMessageType errorIndex = eMessageType.Success;

	/// <summary>
	/// The loaded prefab is kept so that ShowErrorMessage can spawn new copies of it after
	/// Initialize.
	/// </summary>
	GameObject errorBoxObject;
	GameObject instatiatedObject;
	GameObject instatiatedMessageObject;
	private TextMeshProUGUI textMesh;
	private TextMeshProUGUI textMeshDesc;

	//	ErrorController 초기화.
	public void Initialize()
	{
		// 객체 보관.
		errorBoxObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Message_Box.prefab", ResourceLoader.eResourceLocation.External);
		instatiatedObject = (GameObject)Instantiate( errorBoxObject );
		instatiatedObject.transform.SetParent(ArenaUIMain.Instance.canvasTop.transform, false);
		textMesh = instatiatedObject.GetComponentInChild<TextMeshProUGUI>("Text_Message");

		// The lasting box sits 320 units above its parent's centre, so the description below ends
		// up at y = 270.
		instatiatedObject.transform.localPosition = new Vector3(0f, 320f, 0f);

		// 객체 보관.
		GameObject tempOb = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Message_Description.prefab", ResourceLoader.eResourceLocation.External);
		instatiatedMessageObject = (GameObject)Instantiate( tempOb );
		instatiatedMessageObject.transform.SetParent(ArenaUIMain.Instance.canvasTop.transform, false);
		textMeshDesc = instatiatedMessageObject.GetComponent<TextMeshProUGUI>();

		textMeshDesc.transform.localPosition = instatiatedObject.transform.localPosition + new Vector3(0f, -50f, 0f);

		// Both lasting objects start hidden until ShowMessage or ShowDescription turns one on.
		HideMessage();
	}

	//	ErrorController 해제.
	public void DeInitialize()
	{
		// Only the references are cleared here; Destroy is not called on the instances.
		instatiatedObject	= null;
		instatiatedMessageObject	= null;
	}

	//	Reset.
	public void Reset()
	{
		errorIndex = eMessageType.Success;
	}

	//	셋.
	public void Set(eMessageType msg) { errorIndex = msg; }

	//	에러 메시지 꺼냄.
	public string GetErrorMessage()
	{
		// The code is read and then reset, so each recorded error yields its text once. After
		// Set(Error_2004), the first call returns the "error_2004" string and a second call
		// returns null.
		eMessageType newIndex = errorIndex;
		errorIndex = eMessageType.Success;
		switch(newIndex)
		{
		case eMessageType.Error_2001:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2001");
		
		case eMessageType.Error_2002:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2002");
		
		case eMessageType.Error_2003:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2003");

		case eMessageType.Error_2004:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2004");

		case eMessageType.Error_2005:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2005");

		case eMessageType.Error_2006:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2006");
			
		case eMessageType.Error_2007:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2007");

		case eMessageType.Error_2008:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2008");

		case eMessageType.Error_2009:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_2009");

		case eMessageType.Error_3001:
			return Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "error_3001");
		}
		// Success, or any value not listed above, gives null.
		return null;
	}

	//	성공?
	public bool IsSuccess()
	{
		if(eMessageType.Success == errorIndex)
			return true;
		return false;
	}

	//	에러 메시지.
	public void ShowErrorMessage()
	{
		if(false == IsSuccess())
		{
			// Each call makes its own box at y = 50, separate from the lasting box.
			GameObject errorBox = (GameObject)Instantiate( errorBoxObject );
			TextMeshProUGUI textMeshPro	= errorBox.GetComponentInChild<TextMeshProUGUI>("Text_Message");
			errorBox.transform.SetParent(ArenaUIMain.Instance.canvasTop.transform, false);

			errorBox.transform.localPosition = new Vector3(0f, 50f, 0f);

			// GetErrorMessage resets the code to Success here, so IsSuccess is true afterwards.
			textMeshPro.SetText( GetErrorMessage() );

			ExObject.SetActive(errorBox, false);
			ExObject.SetActive(errorBox, true);

			// Each spawned box is destroyed two seconds after it is created.
			Destroy( errorBox, 2f );
		}
	}
	public void ShowErrorMessage(eMessageType msgType)
	{
		Set(msgType);
		ShowErrorMessage();
	}

	// 메시지 표시.
	public void ShowMessage(string msg, float time = 0f)
	{
		textMesh.SetText(msg);
		ExObject.SetActive(instatiatedObject, true);
		
		// A time of 0 keeps the message up until HideMessage is called. A nonzero time cancels any
		// earlier timer first, so ShowMessage("a", 3) followed by ShowMessage("b", 3) one second
		// later hides at 4 s rather than at 3 s.
		if(0 != time)
		{
			if(null != messageCoroutine)
				StopCoroutine(messageCoroutine);

			messageCoroutine = StartCoroutine(DelayHide(time));
		}
	}
	
	IEnumerator DelayHide(float time)
	{
		yield return new WaitForSeconds(time);
		
		HideMessage();
		
		// The handle is cleared so a later ShowMessage does not try to stop a coroutine that has
		// already finished.
		messageCoroutine = null;
	}
	Coroutine messageCoroutine;
	// 메시지 숨김.
	public void HideMessage()
	{
		ExObject.SetActive(instatiatedObject, false);
		// Hiding the message also hides the description.
		ExObject.SetActive(textMeshDesc.gameObject, false);
	}

	// 설명 메시지 줌.
	public void ShowDescription(string msg)
	{
		textMeshDesc.SetText(msg);
		ExObject.SetActive(textMeshDesc.gameObject, true);
	}

	// 설명 메시지 가림.
	public void HideDescription()
	{
		ExObject.SetActive(textMeshDesc.gameObject, false);
	}
}
