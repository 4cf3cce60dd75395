/*
 * Setting.Init creates a single persistent "Setting" object, and its Awake does one-time startup.
 * That covers frame rate, sleep timeout, drag threshold, analytics, Facebook, Unity Ads and
 * IGAWorks with a per-install user ID. Awake then loads the saved GamePreference JSON, or creates
 * defaults and saves them. gamePreference is a static object shared by all callers, and
 * SavePreference writes its current state to the file. Pausing ends the IGAWorks session and
 * resuming starts it again, while destroying the object deactivates analytics.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;


using System;
using Facebook.Unity;

using IgaworksUnityAOS;

/// <summary>
/// This class is serialised with JsonUtility, so only its public fields are written to the
/// preference file.
/// </summary>
public class GamePreference
{
    public bool playBGM;
    public bool playSFX;
    public int graphicQuality;
    public bool push;
}

public class Setting : MonoBehaviour {
	private const string UNITY_ADS_ANDROID_ID = "YOUR_UNITY_ADS_ANDROID_GAME_ID";
    private const string UNITY_ADS_IOS_ID = "YOUR_UNITY_ADS_IOS_GAME_ID";
	private const string UNITY_ADS_VIDEO_ID = "rewardedVideo";

	public static GamePreference gamePreference = null;
	
	private static GameObject settingObject;
	public static Setting Instance;

	private const float inchToCm = 2.54f;
	[SerializeField]
	private float dragThresholdCM = 0.2f;

	public static void Init()
	{
		// The null check keeps the object to a single instance, so Awake and all the SDK setup in
		// it run once per launch.
		if(settingObject == null)
		{
			settingObject = new GameObject("Setting");

			DontDestroyOnLoad(settingObject);

            Instance = settingObject.AddComponent<Setting>();
        }
	}

	/// <summary>
	/// Converts centimetres to pixels. At 320 dpi, 0.2 cm gives 0.2 × 320 / 2.54 ≈ 25.2, which
	/// truncates to 25 pixels. When Unity cannot determine the dpi, Screen.dpi is 0 and the
	/// threshold becomes 0.
	/// </summary>
	private void SetDragThreshold()
	{
		if (EventSystem.current != null)
		{
			EventSystem.current.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
		}
	}

	private void Awake()
	{
        QualitySettings.blendWeights = BlendWeights.TwoBones;
		Application.targetFrameRate = GameDefine.FrameRate;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		SetDragThreshold();

        GoogleAnalyticsHelper.Activation();

        // Calling FB.Init again after initialisation is avoided. An app that is already
        // initialised is only reported as activated.
        if (!FB.IsInitialized)
        {
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            FB.ActivateApp();
        }
		UnityAdsInit();

		IgaworksUnityPluginAOS.InitPlugin();
		IgaworksUnityPluginAOS.Common.setUserId(GetIGAWorksID());

		IgaworksUnityPluginAOS.LiveOps.initialize();
		IgaworksUnityPluginAOS.LiveOps.requestPopupResource();
		IgaworksUnityPluginAOS.LiveOps.setNotificationIconStyle(
			"ic_liveops_01",
			"ic_liveops_02",
			"ffff0000");

        string preference = ExFile.ReadStringFromFile(GameDefine.GamePreferenceName);
        // If the file is missing or empty, or the JSON yields null, the defaults below are used
        // and saved straight away.
        if(string.IsNullOrEmpty(preference) == false)
        {
            gamePreference = JsonUtility.FromJson<GamePreference>(preference);
        }

        if (gamePreference == null)
        {
            gamePreference = new GamePreference();

            gamePreference.playBGM = true;
            gamePreference.playSFX = true;
            gamePreference.push = true;
            // -1 is the starting value for graphicQuality before any choice is stored.
            gamePreference.graphicQuality = -1;

            SavePreference();
        }
    }

    public static void SavePreference()
    {
        string jsonString = JsonUtility.ToJson(gamePreference);

        ExFile.WriteStringToFile(jsonString, GameDefine.GamePreferenceName);
    }

    public string GetIGAWorksID()
    {
        // A new GUID is generated on first launch and kept in PlayerPrefs, so IGAWorks sees the
        // same user ID on every later launch.
        string igaID = PlayerPrefs.GetString("IGAWorksID", string.Empty);
        if (string.IsNullOrEmpty(igaID))
        {
            igaID = System.Guid.NewGuid().ToString();

            PlayerPrefs.SetString("IGAWorksID", igaID);
        }

        return igaID;
    }

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
    }

    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {

        }
    }

    void UnityAdsInit()
	{
		Advertisement.Initialize(UNITY_ADS_ANDROID_ID);
	}

	/// <summary>
	/// If no rewarded video is ready this method returns without showing anything, and
	/// unityADSAction is never called.
	/// </summary>
	public void ShowUnityAds(System.Action<ShowResult> unityADSAction)
	{
		if (Advertisement.IsReady(UNITY_ADS_VIDEO_ID))
		{
			ShowOptions options = new ShowOptions() { resultCallback = unityADSAction	};

			Advertisement.Show(UNITY_ADS_VIDEO_ID, options);
		}
	}

	public void ShowGoogleMobileAds()
	{
	}

	public void HandleOnInterstitialAdClosed(object sender, EventArgs args)
	{
        
	}
	
	void OnApplicationPause (bool pauseStatus) {
        if (pauseStatus)
        {
            IgaworksUnityPluginAOS.Common.endSession();
        }
        else
        {
            IgaworksUnityPluginAOS.Common.startSession();
            IgaworksUnityPluginAOS.LiveOps.resume();
        }
    }
    
    void OnDestroy()
    {
        GoogleAnalyticsHelper.Deactivation();
    }
}
