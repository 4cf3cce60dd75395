// Stand-in for the Google Play Games plug-in's missing part: PlayGamesPlatform (the plug-in's
// present part is in the client's GooglePlayGames and Com/Google folders). There is no game
// service here: Activate makes the platform the active one (it is logged), sign-in goes through
// Social.localUser, whom the engine stand-in signs in (its one player), and achievements are only logged
// (ReportProgress logs the report and answers false to its callback, if one is given;
// ShowAchievementsUI logs the screen it would show).
using System;
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform instance;

		public static bool DebugLogEnabled { get; set; }

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		public static PlayGamesPlatform Activate()
		{
			Debug.Log("PlayGamesPlatform: activated (no game service here)");
			return Instance;
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("PlayGamesPlatform: ReportProgress " + achievementID + " " + progress + " (no game service here)");
			if (callback != null)
				callback(false);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("PlayGamesPlatform: ShowAchievementsUI (no game service here)");
		}

		public void SignOut()
		{
		}
	}
}
