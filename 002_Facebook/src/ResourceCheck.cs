/*
 * Runs the startup sequence that ends in the lobby scene. Awake configures and hides this screen.
 * When the logo video finishes, the company logo shows for one real-time second and then
 * CheckResource starts. It fetches _DataInfo.xml for the configured bundle version, applies
 * gateway and cache settings, and stops at app-update or exit notices. It then hands off to
 * CoroutineResourceDownload or LoadAseet, which both fill ResourceLoader.assetBundles keyed by
 * bundle name before LoadScene runs. Each failure goes through ShowMessage, whose OK action
 * retries the failed step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Video;
using System.Linq;

public class ResourceCheck : MonoBehaviour
{
	public AudioClip bgAudio = null;

	TextBinder		text1;
	TextBinder		text2;
	TextBinder		textBundle;
	Slider			slider;
	/// <summary>
	/// One popup is reused by ShowMessage for every error, update and notice message, and the
	/// callbacks that retry or continue hide it again.
	/// </summary>
	GameObject		popup;
	/// <summary>
	/// Set while a NoticeAndContinue message is open. CheckResource waits on it each frame, and the
	/// popup's OK callback clears it.
	/// </summary>
	bool			isBreaking;
	GameObject		resourceCanvas;
	GameObject		companyLogo;
	VideoPlayer		googleLogo;

	void Awake()
	{
		Init();
	}

	void Init()
	{
		// Configure must be loaded first, because the bundle version text and the later XML
		// request both read Configure.configureSetting.
		Configure.Load();
		Setting.Init();
		Singleton<LanguageController>.Instance.Init();
		// The Install_Start preference works as a one-time flag, so this event is logged only on a
		// run whose preferences lack it. LoadScene pairs it with Install_End.
		if(PlayerPrefs.GetInt("Install_Start", 0) == 0)
		{
			GoogleAnalyticsHelper.LogEvent("Install", "Install_Start", "Install_Start", 1);
			PlayerPrefs.SetInt("Install_Start", 1);
		}

		StaticVariable.isTitle = true;

		resourceCanvas = GameObject.Find("Canvas");
		popup = GameObject.Find("UI_Popup");
		GameObject googleLogoObject = GameObject.Find("Google_Logo");
		googleLogo = googleLogoObject.GetComponent<VideoPlayer>();

		ExObject.SetActive(popup, false);

		text1 = TextBinder.FindObjectByName(gameObject, "Text_1");
		text2 = TextBinder.FindObjectByName(gameObject, "Text_2");
		textBundle = TextBinder.FindObjectByName(gameObject, "Text_Bundle_Version");
		slider = gameObject.GetComponentInChild<Slider>("Slider", false);

		ExObject.SetActive(text1.gameObject, false);
		ExObject.SetActive(text2.gameObject, false);

		companyLogo = GameObject.Find("Canvas_Company_Logo");
		ExObject.SetActive(companyLogo, false);

		isBreaking = false;

		textBundle.text = string.Format("Bundle : {0}.{1}", Configure.configureSetting.assetBundleInfo.aseetBundleVersion, Configure.configureSetting.assetBundleInfo.appVersionNum);

		// Subscribing here and deactivating this object at the end of Init keep the loading UI
		// hidden until the logo video finishes playing.
		googleLogo.loopPointReached += EndLogoReached;
		ExObject.SetActive(gameObject, false);
	}

	void EndLogoReached(VideoPlayer vp)
	{
		// Started on ExCoroutine.Instance because this GameObject is still inactive at this point,
		// and Unity cannot start a coroutine on a component of an inactive object.
		ExCoroutine.Instance.StartCoroutine(EndLogo());
	}

	IEnumerator EndLogo()
	{
		ExObject.SetActive(companyLogo, true);
		yield return null;
		ExObject.SetActive(googleLogo.gameObject, false);
		yield return new WaitForSecondsRealtime(1.0f);
		ExObject.SetActive(companyLogo, false);
		// The object is reactivated before CheckStart because CheckStart calls this component's
		// own StartCoroutine.
		ExObject.SetActive(this.gameObject, true);
		CheckStart();
	}

	void CheckStart()
	{
		StartCoroutine(CheckResource());
	}

	IEnumerator CheckResource()
	{
		ExObject.SetActive(text1.gameObject, true);
		text1.text = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_3"));
		yield return null;

		// 최초 실행시 resourceserver의 _DataInfo.xml을 읽어온다.
		string ip = Configure.configureSetting.assetBundleInfo.aseetBundleIP;
		string url = string.Empty;
		// The configured asset bundle IP and the asset bundle version form the path, so each
		// bundle version reads its own _DataInfo.xml.
		url = string.Format("http://{0}/UnityAssetBundles/AppDatas/{1}/_DataInfo.xml", ip, Configure.configureSetting.assetBundleInfo.aseetBundleVersion);
		WWW www = new WWW(url);

		yield return null;
		while (!www.isDone)
			yield return null;

		AppDataInfo assetData = null;

		if (www.isDone)
		{
			// 데이터 읽기 완료.
			if (www.error != null)
			{
				// 에러처리.
				ShowMessage(
					Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_4"), 
					Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_5"),
					() =>
					{
						StartCoroutine(CheckResource());
						ExObject.SetActive(popup, false);
					});
				www.Dispose();
				yield break;
			}

			// 데이터 읽어서 전역변수에 저장.
			assetData = XmlLoader.ReadClass<AppDataInfo>(www.bytes);

			www.Dispose();

			bool canDownload = false;
			if(assetData != null)
			{
				// Picks the entry whose store equals the configured market. Its assetVersionTest
				// is only displayed, while appVersionNum and appURL drive the update check below.
				var storeAppData = assetData.storeApp.Find(storeApp => storeApp.store == Configure.configureSetting.assetBundleInfo.market);
				textBundle.text = string.Format("Bundle : {0}.{1} ({2})", Configure.configureSetting.assetBundleInfo.aseetBundleVersion, Configure.configureSetting.assetBundleInfo.appVersionNum, storeAppData.assetVersionTest);
				// The gateway endpoint comes from the server file, not from local configuration,
				// and is kept in StaticVariable for later connections.
				StaticVariable.GWIP = assetData.gwIP;
				StaticVariable.GWPort = assetData.gwPort;
				// 읽어온 버전 데이터와 현재 캐시되어 있는 버전 값을 비교하여 캐시 초기화 여부 결정.
				int assetCacheVersion = 0;
				// Defaults to 0 when the key is absent. Example: a stored value of 3 and a server
				// assetCache of 4 clear every cached bundle and store 4, so every bundle counts as
				// uncached below. A later run with both at 4 skips the clean.
				assetCacheVersion = PlayerPrefs.GetInt("AssetCacheVersion", 0);
				if (assetCacheVersion != assetData.assetCache)
				{
					// 버전이 맞지 않으면 캐시 초기화.
					Caching.CleanCache();
					PlayerPrefs.SetInt("AssetCacheVersion", assetData.assetCache);
				}

				// 공지 메시지 처리.
				if(storeAppData.appVersionNum > Configure.configureSetting.assetBundleInfo.appVersionNum)
				{
					// 업데이트.
					ShowMessage(
						Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_6"), 
						Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_7"),
						() =>
						{
							if(!string.IsNullOrEmpty(storeAppData.appURL))
								Application.OpenURL(storeAppData.appURL);
						});
					yield break;
				}

				if(assetData.notice != (int)e_NoticeType.NotSee)
				{
					// Matches the SystemLanguage enum name against each notice's lang and falls
					// back to the entry whose lang is Default.
					string systemLanguage = Application.systemLanguage.ToString();
					var noticeInfo = assetData.noticeMsg.Find((notice) => { return notice.lang == systemLanguage; });
					if(noticeInfo == null)
						noticeInfo = assetData.noticeMsg.Find((notice) => { return notice.lang == "Default"; });
					// The XML text holds a backslash followed by n. Replacing it with a real
					// newline lets multi-line notices display.
					string noticeMessage = noticeInfo.msg.Replace("\\n", "\n");
					if(assetData.notice == (int)e_NoticeType.NoticeAndExit)
					{
						ShowMessage(
							Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_4"),
							noticeMessage,
							() =>
							{
								Scenes.Quit();
							});
						yield break;
					}
					else if(assetData.notice == (int)e_NoticeType.NoticeAndContinue)
					{
						ShowMessage(
							Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_4"),
							noticeMessage,
							() =>
							{
								ExObject.SetActive(popup, false);
								isBreaking = false;
							});
						// Set right after the popup is shown, and the wait loop below holds the
						// flow until OK clears it. NoticeAndExit never reaches that loop because
						// its OK quits.
						isBreaking = true;
					}
				}
			}
			else
			{
				yield break;
			}

			while(isBreaking)
				yield return null;

			// One uncached path and version pair is enough to choose the download route, so the
			// scan stops at the first one.
			for(int i = 0 ; i < assetData.assetDatas.Count ; ++i)
			{
				// 캐시된 버전인지 체크.
				if(!Caching.IsVersionCached(assetData.assetDatas[i].path, assetData.assetDatas[i].version))
				{
					canDownload = true;
					break;
				}
			}

			if(canDownload)
			{
				bool showMessage = false;
				int availableSpace = SimpleDiskUtils.DiskUtils.CheckAvailableSpace(false);
				// Repeats every frame while space is short. The popup is shown once, and its OK
				// rechecks free space and lets the popup appear again if space is still short.
				while(availableSpace < 3)		// GB Check
				{
					if(!showMessage)
					{
						showMessage = true;
						ShowMessage(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_4"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_9"), () => 
						{
							availableSpace = SimpleDiskUtils.DiskUtils.CheckAvailableSpace(false);
							ExObject.SetActive(popup, false);
							showMessage = false;
						});
					}
					yield return null;
				}	

				// Both routes end in LoadAseet, which loads any bundles the download did not
				// register.
				StartCoroutine(CoroutineResourceDownload(assetData));
			}
			else
			{
				StartCoroutine(LoadAseet(assetData));
			}
		}
	}

	IEnumerator CoroutineResourceDownload(AppDataInfo assetData)
	{
		// Rebuilt from the cache state on every run, so a retry after a failed download skips
		// bundles that finished earlier and are now cached.
		List<AppDataInfo.Data> datas = new List<AppDataInfo.Data>();
		for (int i = 0; i < assetData.assetDatas.Count; ++i)
		{
			if (!Caching.IsVersionCached(assetData.assetDatas[i].path, assetData.assetDatas[i].version))
			{
				datas.Add(assetData.assetDatas[i]);
			}
		}
		yield return null;

		ExObject.SetActive(text1.gameObject, true);
		ExObject.SetActive(text2.gameObject, true);

		for (int i = 0; i < datas.Count; ++i)
		{
			// Shows a 1-based position, so the second of five bundles reads (2/5).
			text1.text = string.Format("{0}({1}/{2})...", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_11"), i + 1, datas.Count);
			yield return null;
			WWW www = WWW.LoadFromCacheOrDownload(datas[i].path, datas[i].version);

			slider.value = 0f;
			text2.text = string.Format("0%");
			while (!www.isDone)
			{
				slider.value = www.progress;
				// Progress runs from 0 to 1, so 0.456 displays as 46%.
				text2.text = string.Format("{0:F0}%", slider.value * 100.0f);
				yield return null;
			}
			if (www.error != null)
			{
				// 에러처리.
				ShowMessage(
					Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_4"), 
					Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_5"),
					() =>
					{
						// OK restarts this coroutine, which recomputes the uncached list from the
						// beginning.
						StartCoroutine(CoroutineResourceDownload(assetData));
						ExObject.SetActive(popup, false);
					});
				www.Dispose();
				yield break;
			}
			if (www.isDone)
			{
				slider.value = 1f;
				text2.text = string.Format("100%");
				// Bundles are registered under bundleName, and LoadAseet uses that key to skip the
				// ones already loaded here.
				ResourceLoader.assetBundles.Add(datas[i].bundleName, www.assetBundle);
			}
			www.Dispose();
		}

		StartCoroutine(LoadAseet(assetData));
	}

	IEnumerator LoadAseet(AppDataInfo assetData)
	{
		ExObject.SetActive(text2.gameObject, false);
		ExObject.SetActive(text1.gameObject, true);

		text1.text = string.Format(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_11"));
		yield return null;

		for(int i = 0 ; i < assetData.assetDatas.Count ; ++i)
		{
			// Only bundles missing from the dictionary are loaded. After a download this covers
			// just the ones that were already cached, and without a download it loads every bundle
			// from the cache.
			if (!ResourceLoader.assetBundles.ContainsKey(assetData.assetDatas[i].bundleName))
			{
				WWW www = WWW.LoadFromCacheOrDownload(assetData.assetDatas[i].path, assetData.assetDatas[i].version);
				slider.value = 0f;
				while (!www.isDone)
				{
					slider.value = www.progress;
					yield return null;
				}
				slider.value = 1f;
				if (www.isDone)
				{
					ResourceLoader.assetBundles.Add(assetData.assetDatas[i].bundleName, www.assetBundle);
				}
				www.Dispose();
			}
		}

		// Set Graphic Quality
		var qualityValue = SystemInfo.processorFrequency * SystemInfo.processorCount;
		var qualityIndex = 0;
		qualityIndex = 1;

		if (GameDefine.isDevelop)
		{
			ConsoleHandler.Instance.Create();
		}

		Debug.Log(">> " + Setting.gamePreference.graphicQuality + ", " + QualitySettings.GetQualityLevel() + ", " + qualityIndex);
		
		// graphicQuality는 -1로 시작하므로 최초 실행시 한번만 체크됨.
		if (Setting.gamePreference.graphicQuality == -1)
		{
			// On first run the chosen index is applied only if it differs from the current level,
			// with a popup shown during the switch. Either way it is saved, so later runs skip
			// this block.
			if (QualitySettings.GetQualityLevel() != qualityIndex)
			{
				PopupMessage messagePopup = PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Inner_Default, "text_12"), false);
				// Yielding a frame lets the popup render before the quality level changes.
				yield return null;
				QualitySettings.SetQualityLevel(qualityIndex, true);
				Setting.gamePreference.graphicQuality = qualityIndex;
				Setting.SavePreference();
				yield return null;
				Destroy(messagePopup.gameObject);
			}
			else
			{
				Setting.gamePreference.graphicQuality = qualityIndex;
				Setting.SavePreference();
			}
		}
		
		StartCoroutine(LoadScene());
	}

	IEnumerator LoadScene()
	{
		if (PlayerPrefs.GetInt("Install_End", 0) == 0)
		{
			GoogleAnalyticsHelper.LogEvent("Install", "Install_End", "Install_End", 1);
			PlayerPrefs.SetInt("Install_End", 1);
		}

		// Async
		AsyncOperation async = SceneManager.LoadSceneAsync("Scene_Lobby");
		// With activation disabled, Unity holds progress at 0.9 until activation is allowed. The
		// loop therefore ends at 0.9, and the lobby activates only after the slider is set to
		// full.
		async.allowSceneActivation = false;
		slider.value = 0f;
		while(async.progress < 0.9f)
		{
			slider.value = async.progress;
			yield return null;
		}
		slider.value = 1f;
		async.allowSceneActivation = true;
	}

	/// <summary>
	/// Clearing earlier listeners before adding the new one means only the latest action runs on
	/// OK. Otherwise a retry callback from an earlier error would fire as well.
	/// </summary>
	void ShowMessage(string subject, string contents, UnityAction action)
	{
		ExObject.SetActive(popup, true);
		var text_Title = TextBinder.FindObjectByName(popup, "Text_Title");
		var text_Contents = TextBinder.FindObjectByName(popup, "Text_Contents");
		var button_Ok = popup.GetComponentInChild<Button>("Button_Ok");
		text_Title.text = subject;
		text_Contents.text = contents;
		button_Ok.onClick.RemoveAllListeners();
		button_Ok.onClick.AddListener(action);
	}
}
