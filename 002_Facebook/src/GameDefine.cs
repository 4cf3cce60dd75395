/*
 * Static game-wide values: platform and store codes, preference key names, external links, frame
 * rate, deck and hand limits, and the experience curve.
 */
using UnityEngine;

public class GameDefine {
	public enum ePlatform : int
	{
		Unknown = 0,
		Android,
		iOS
	}

	public enum eStore : int
	{
		Google = 1,
		/// <summary>
		/// Store codes are set explicitly, so 201 does not follow on from 1.
		/// </summary>
		iOSAppStore = 201
	}
	public static bool isDevelop = false;
	public static string ExPlayerPrefsName = "I207O";
	public static string AssetBundleInfoName = "O3601";
	public static string GamePreferenceName = "IO904";
	public static string PrivacyPolicyURL = "https://s3.ap-northeast-2.amazonaws.com/example-studio/privacy_{0}.html";
	public static string TermsOfServiceURL = "https://s3.ap-northeast-2.amazonaws.com/example-studio/terms_{0}.html";
	public static string marketURL = "market://details?id=com.example.cardgame";
	public static string SummonLegendsCafeURL = "http://community.example/cardgame";
	public static string SynoRioFaceBook = "https://www.facebook.com/ExampleStudio";

	public static int FrameRate = 40;

	public static int MAX_CARD_COUNT_IN_DECK = 40;
	public static int MAX_HAND_CARD_COUNT = 10;
	public static int DRAW_CARD_COST = 4;
	public static float TOUCH_SENSITIVE = 20.0f;
	public static int MAX_LV = 50;

	public static int CalcExp(int lv)
	{
		// Experience rises by 30 per level from a base of 10. Level 1 gives 10 and level 50 gives
		// 1480. There is no range check, so level 0 gives -20.
		return 30 * (lv-1) + 10;
	}
}
