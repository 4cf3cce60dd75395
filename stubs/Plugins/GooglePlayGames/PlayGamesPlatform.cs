// Stand-in for the Google Play Games plug-in's missing part: PlayGamesPlatform (the plug-in's
// present part is in the client's GooglePlayGames and Com/Google folders). There is no game
// service here: Activate makes the platform the active one (it is logged), sign-in goes through
// Social.localUser, which the engine stand-in reports as failed, and achievements do nothing
// (ReportProgress answers false to its callback, if one is given).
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
			if (callback != null)
				callback(false);
		}

		public void ShowAchievementsUI()
		{
		}

		public void SignOut()
		{
		}
	}
}
