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
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isMobilePlatform { get { return true; } }
		public static bool isConsolePlatform { get { return false; } }
		public static bool isWebPlayer { get { return false; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string version { get; set; } = "1.0";
		public static string absoluteURL { get { return ""; } }
		public static int targetFrameRate { get; set; } = -1;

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
}
