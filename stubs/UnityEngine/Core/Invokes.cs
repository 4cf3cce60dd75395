// Part of the headless stand-in for the Unity engine: MonoBehaviour.Invoke / InvokeRepeating timers.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Due timers run at most once a frame, so a repeating timer that falls several periods behind
	/// catches up one call per frame.
	/// </summary>
	internal static class Invokes
	{
		sealed class Timer
		{
			internal MonoBehaviour target;
			internal string method;
			internal double due;
			internal float repeatRate;
			internal bool cancelled;
		}

		static readonly List<Timer> timers = new List<Timer>();

		internal static void Add(MonoBehaviour target, string methodName, float time, float repeatRate)
		{
			timers.Add(new Timer { target = target, method = methodName, due = Time.timeExact + time, repeatRate = repeatRate });
		}

		internal static void Cancel(MonoBehaviour target, string methodName)
		{
			foreach (Timer t in timers)
				if (t.target == (object)target && (methodName == null || t.method == methodName)) t.cancelled = true;
		}

		/// <summary>Calls every timer that is due (each at most once this frame).</summary>
		internal static void Run()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (t.cancelled) continue;
				if (t.target.destroyed) { t.cancelled = true; continue; }
				if (Time.timeExact + 1E-05 < t.due) continue;
				if (t.repeatRate > 0f) t.due += t.repeatRate; else t.cancelled = true;
				MethodInfo m = Messages.Find(t.target.GetType(), t.method, false);
				if (m == null)
				{
					Debug.LogError("Trying to Invoke method: " + t.target.GetType().Name + "." + t.method + " couldn't be called.");
					continue;
				}
				Messages.Invoke(m, t.target, null);
			}
			timers.RemoveAll(t => t.cancelled);
		}
	}
}
