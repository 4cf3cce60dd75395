// Part of the headless stand-in for the Unity engine: UnityEngine.WWW, a real HTTP GET on a background
// task, polled on the main thread. So that runs repeat, each frame starts by waiting for the downloads
// begun before it: a download is done by the frame after the one that started it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
		static readonly List<WWW> inFlight = new List<WWW>();

		readonly Task finishing;
		volatile bool completed; // set by the download task
		bool done;               // what the main thread sees: set at the start of a frame
		byte[] data = new byte[0];
		string failure;
		AssetBundle bundle;

		public WWW(string url) : this(url, false, 0) { }

		WWW(string url, bool useCache, int version)
		{
			byte[] cached = useCache ? Caching.Get(url, version) : null;
			if (useCache && cached != null)
			{
				data = cached;
				completed = done = true;
				return;
			}
			finishing = Task.Run(() => Get(url)).ContinueWith(t =>
			{
				data = t.Result.data ?? new byte[0];
				failure = t.Result.failure;
				if (useCache && failure == null) Caching.Put(url, version, data);
				completed = true;
			});
			lock (inFlight) inFlight.Add(this);
		}

		static async Task<(byte[] data, string failure)> Get(string url)
		{
			try
			{
				using (HttpResponseMessage response = await client.GetAsync(url))
				{
					byte[] body = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode) return (body, (int)response.StatusCode + " " + response.ReasonPhrase);
					return (body, null);
				}
			}
			catch (Exception e)
			{
				return (null, (e.InnerException ?? e).Message);
			}
		}

		/// <summary>Downloads to the cache (or takes the cached copy of that url and version).</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, true, version); }

		/// <summary>Waits for the downloads started before this frame (Host.Frame calls it first).</summary>
		internal static void FinishDownloads()
		{
			WWW[] pending;
			lock (inFlight)
			{
				pending = inFlight.ToArray();
				inFlight.Clear();
			}
			foreach (WWW w in pending)
			{
				w.finishing.Wait(TimeSpan.FromSeconds(65));
				w.done = w.completed;
			}
		}

		public bool isDone { get { return done; } }
		public float progress { get { return done ? 1f : 0f; } }
		public string error { get { return done ? failure : null; } }
		public byte[] bytes { get { return done ? data : new byte[0]; } }

		/// <summary>The download read as an asset bundle (a zip); null while not done or on error.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && done && failure == null) bundle = AssetBundle.LoadFromMemory(data);
				return bundle;
			}
		}

		public override bool keepWaiting { get { return !done; } }

		public void Dispose() { }
	}
}
