// Part of the headless stand-in for the Unity engine: an AD STAND-IN for Unity Ads that never shows
// an ad. Initialize is logged; no ad is ever ready; Show shows nothing and reports the ad as skipped.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static void Initialize(string gameId) { Debug.Log("Advertisement: Initialize " + gameId); }

		public static bool IsReady(string placementId) { return false; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(ShowResult.Skipped);
		}
	}
}
