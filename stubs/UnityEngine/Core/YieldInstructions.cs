// Part of the headless stand-in for the Unity engine: what a coroutine can yield.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>A yield that holds the coroutine while keepWaiting is true (checked once a frame).</summary>
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public virtual void Reset() { }
	}

	/// <summary>Waits the given seconds of unscaled time.</summary>
	public class WaitForSecondsRealtime : CustomYieldInstruction
	{
		float waitUntil = -1f;
		public float waitTime { get; set; }
		public WaitForSecondsRealtime(float time) { waitTime = time; }
		public override bool keepWaiting
		{
			get
			{
				if (waitUntil < 0f) waitUntil = Time.realtimeSinceStartup + waitTime;
				if (Time.realtimeSinceStartup + 1E-05f < waitUntil) return true;
				waitUntil = -1f;
				return false;
			}
		}
	}
}
