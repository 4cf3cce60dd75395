// Part of the headless stand-in for the Unity engine: UnityEngine.Debug, writing to the console and
// raising Application.logMessageReceived (on the main thread) as Unity does.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Debug also has overloads that take a context object, plus LogFormat and DrawLine;
	/// none of them exist here.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }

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

	/// <summary>
	/// Unity's LogType also has Assert = 1.
	/// </summary>
	public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }
}
