/*
 * Stores key/value settings as one JSON object, which is loaded lazily from the encrypted ExFile
 * file on the first Get or Set. Every Set replaces the key and rewrites the whole file at once.
 * Getters return the caller's fallback for absent keys. Save writes whatever is in memory without
 * loading first, so a Get or Set should precede it if the file's existing contents are to be kept.
 */
using System;

public class ExPlayerPrefs {
	private static JSONObject jsonObject = new JSONObject(JSONObject.Type.OBJECT);
	private static bool isInit = false;

	private static void Init() {
		if(!isInit) {
			// The flag is set before reading, so a missing or unreadable file is not retried on
			// later calls.
			isInit = true;
			string jsonString = ExFile.ReadStringFromFile (GameDefine.ExPlayerPrefsName);
			// Both null (no file) and empty (checksum mismatch) leave the empty object in place.
			if (!string.IsNullOrEmpty (jsonString)) {
				jsonObject = new JSONObject(jsonString, -2,false,false);
			}
		}
	}

	public static void Save() {
		string jsonString = jsonObject.Print (false);
		ExFile.WriteStringToFile (jsonString, GameDefine.ExPlayerPrefsName);
	}
	
	public static void SetInt(string key, int value) {
		Init ();
		// Removing first keeps exactly one field per key.
		if (jsonObject.HasField (key)) {
			jsonObject.RemoveField (key);
		}
		jsonObject.AddField (key, value);
		Save ();
	}
	
	public static void SetString(string key, string value) {
		Init ();
		if (jsonObject.HasField (key)) {
			jsonObject.RemoveField (key);
		}
		jsonObject.AddField (key, value);
		Save ();
	}
	
	public static void SetFloat(string key, float value) {
		Init ();
		if (jsonObject.HasField (key)) {
			jsonObject.RemoveField (key);
		}
		jsonObject.AddField (key, value);
		Save ();
	}
	
	public static int GetInt(string key, int value) {
		Init ();
		if (jsonObject.HasField (key)) {
			// Cast truncates the stored number: 2.9 becomes 2.
			return (int)jsonObject [key].n;
		}
		return value;
	}
	
	public static string GetString(string key, string value) {
		Init ();
		if (jsonObject.HasField (key)) {
			return jsonObject [key].str;
		}
		return value;
	}
	
	public static float GetFloat(string key, float value) {
		Init ();
		if (jsonObject.HasField (key)) {
			return jsonObject [key].f;
		}
		return value;
	}
}
