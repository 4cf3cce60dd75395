// Part of the headless stand-in for the Unity engine: UnityEngine.Application, an Android phone in
// English. OpenURL is logged; Quit is logged and ends the run (the host's loop stops).
namespace UnityEngine
{
	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static event LogCallback logMessageReceivedThreaded;

		public static string persistentDataPath { get { return Headless.Host.DataFolder; } }
		public static string temporaryCachePath { get { return Headless.Host.DataFolder; } }
		public static string dataPath { get { return Headless.Host.ResourcesFolder; } }
		public static string streamingAssetsPath { get { return Headless.Host.ResourcesFolder; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isMobilePlatform { get { return true; } }
		public static bool isConsolePlatform { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static bool isFocused { get { return true; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string version { get; set; } = "1.0";
		public static string unityVersion { get { return "2018.4.0f1"; } }
		public static string identifier { get { return "com.headless.cardbattle"; } }
		public static string productName { get { return "CardBattle"; } }
		public static string companyName { get { return "Headless"; } }
		public static string absoluteURL { get { return ""; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		public static void OpenURL(string url) { System.Console.WriteLine("OpenURL: " + url); }

		public static void Quit()
		{
			System.Console.WriteLine("Application.Quit");
			Headless.Host.QuitRequested = true;
		}

		internal static void RaiseLog(string condition, string stackTrace, LogType type, bool onMainThread)
		{
			if (onMainThread && logMessageReceived != null) logMessageReceived(condition, stackTrace, type);
			if (logMessageReceivedThreaded != null) logMessageReceivedThreaded(condition, stackTrace, type);
		}
	}

	public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
}
