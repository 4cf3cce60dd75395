/*
 * Static pass-throughs to Unity's Debug.Log and Debug.LogError.
 */
using UnityEngine;

public class ExDebug {
	public static void Log (object message) {
		Debug.Log (message);
	}

	public static void LogError (object message) {
		Debug.LogError (message);
	}
}
