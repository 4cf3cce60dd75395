// Part of the headless stand-in for the Unity engine: UnityEngine.PlayerPrefs, kept in a real file
// (PlayerPrefs.json in the host's data folder), read at first use and written on each change and Save.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// Each value is stored with its kind: "i:12", "s:text".
		static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Headless.Host.DataFolder, "PlayerPrefs.json"); } }

		internal static void Reset() { values = null; }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		static string Get(string key, char kind)
		{
			string stored;
			if (!Values.TryGetValue(key, out stored) || stored.Length < 2 || stored[0] != kind) return null;
			return stored.Substring(2);
		}

		static void Set(string key, char kind, string value)
		{
			Values[key] = kind + ":" + value;
			Save();
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, 's', value); }

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
