// Stand-in for the Google Analytics v4 plug-in's GoogleAnalyticsV4 component: nothing is sent;
// each call is logged (Debug.Log) and does nothing else.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public string bundleVersion;

	public void StartSession()
	{
		Debug.Log("GoogleAnalyticsV4: StartSession " + bundleVersion);
	}

	public void StopSession()
	{
		Debug.Log("GoogleAnalyticsV4: StopSession");
	}

	public void LogScreen(string title)
	{
		Debug.Log("GoogleAnalyticsV4: LogScreen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log(string.Format("GoogleAnalyticsV4: LogEvent {0} {1} {2} {3}", eventCategory, eventAction, eventLabel, value));
	}

	public void LogTiming(string timingCategory, long timingInterval, string timingName, string timingLabel)
	{
		Debug.Log(string.Format("GoogleAnalyticsV4: LogTiming {0} {1} {2} {3}", timingCategory, timingInterval, timingName, timingLabel));
	}
}
