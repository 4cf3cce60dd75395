// Part of the headless stand-in for the Unity engine: an AD STAND-IN for Unity Ads that shows no
// picture. Initialize is logged; an ad is always ready; Show logs the placement and reports the ad as
// watched to its end (Finished), so the client's reward path runs.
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

		public static bool IsReady(string placementId) { return true; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Advertisement: Show " + placementId);
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(ShowResult.Finished);
		}
	}
}
