// Part of the headless stand-in for the Unity engine: UnityEngine.Debug, writing to the console and
// raising Application.logMessageReceived (on the main thread) as Unity does.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }

		public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
		public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
		public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message); }
		public static void AssertFormat(bool condition, string format, params object[] args) { if (!condition) Write(LogType.Assert, string.Format(format, args)); }

		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void Break() { }

		static void Write(LogType type, object message)
		{
			string condition;
			string stackTrace = "";
			if (message is Exception)
			{
				Exception e = (Exception)message;
				condition = e.GetType().Name + ": " + e.Message;
				stackTrace = e.StackTrace ?? "";
			}
			else condition = message == null ? "Null" : message.ToString();

			switch (type)
			{
				case LogType.Log: Console.WriteLine(condition); break;
				case LogType.Warning: Console.WriteLine("Warning: " + condition); break;
				case LogType.Exception: Console.WriteLine("Exception: " + message); break;
				default: Console.WriteLine("Error: " + condition); break;
			}
			Application.RaiseLog(condition, stackTrace, type, Headless.Host.OnMainThread);
		}
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
}
