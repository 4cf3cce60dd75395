// Part of the headless stand-in for the Unity engine: UnityEngine.Caching, the download cache of
// WWW.LoadFromCacheOrDownload, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Caching
	{
		static readonly Dictionary<string, byte[]> cache = new Dictionary<string, byte[]>();

		static string Key(string url, int version) { return version + "|" + url; }

		public static bool IsVersionCached(string url, int version)
		{
			lock (cache) return cache.ContainsKey(Key(url, version));
		}

		public static bool CleanCache()
		{
			lock (cache) cache.Clear();
			return true;
		}

		internal static byte[] Get(string url, int version)
		{
			byte[] data;
			lock (cache) return cache.TryGetValue(Key(url, version), out data) ? data : null;
		}

		internal static void Put(string url, int version, byte[] data)
		{
			lock (cache) cache[Key(url, version)] = data;
		}
	}
}
