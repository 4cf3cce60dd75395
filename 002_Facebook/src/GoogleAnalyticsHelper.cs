/*
 * Activation instantiates the GAv4 prefab once, stamps it with the app version and starts a
 * session. The log methods forward to that instance and so need Activation first. Deactivation
 * stops the session but keeps the reference, so a later Activation finds it non-null and does not
 * start a new session.
 */
using UnityEngine;

public class GoogleAnalyticsHelper {
	public static GoogleAnalyticsV4 googleAnalytics;

	public static void Activation() {
		Debug.Log ("log");
		if (googleAnalytics == null) {
			GameObject loadObject = ResourceLoader.Load<GameObject>( "", "Util","GAv4", ResourceLoader.eResourceLocation.Internal ); 
			GameObject go = MonoBehaviour.Instantiate(loadObject) as GameObject;
			googleAnalytics = go.GetComponent<GoogleAnalyticsV4>();
			googleAnalytics.bundleVersion = Application.version;
			googleAnalytics.StartSession();
		}
	}

	public static void Deactivation() {
		if (googleAnalytics != null) {
			googleAnalytics.StopSession();
		}
	}

	public static void LogScreen( string title ) {
		// Uses the field without a null check, so this works only after Activation.
		googleAnalytics.LogScreen( title );
	}

	public static void LogEvent( string eventCategory, string eventAction, string eventLabel, long value ) {
		googleAnalytics.LogEvent( eventCategory, eventAction, eventLabel, value );	
	}
	
	public static void LogTiming( string timingCategory, long timingInterval, string timingName, string timingLabel ) {
		googleAnalytics.LogTiming( timingCategory, timingInterval, timingName, timingLabel );	
	}
}
