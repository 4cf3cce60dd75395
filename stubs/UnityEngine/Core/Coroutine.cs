// Part of the headless stand-in for the Unity engine: UnityEngine.Coroutine and the scheduler that
// steps coroutines once a frame (after Update, and at the end of the frame for WaitForEndOfFrame).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingFor;
		internal int yieldFrame;
		internal double resumeAt;
		internal bool finished;

		internal Coroutine(MonoBehaviour owner, IEnumerator root, string methodName)
		{
			this.owner = owner;
			this.methodName = methodName;
			stack.Push(root);
		}
	}

	internal static class Coroutines
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (owner.gameObject.isAsset || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine, methodName);
			running.Add(c);
			Step(c);
			return c;
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
		{
			foreach (Coroutine c in running)
				if (c.owner == (object)owner && !c.finished && which(c)) c.finished = true;
		}

		/// <summary>Runs the coroutine up to its next yield.</summary>
		static void Step(Coroutine c)
		{
			while (!c.finished)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					c.finished = true;
					return;
				}
				if (c.finished) return;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.finished = true;
					continue;
				}
				object yielded = top.Current;
				// A yielded IEnumerator is pushed onto this same Coroutine's stack and run at
				// once, so stopping the outer coroutine also ends the nested one; Unity instead
				// starts the nested routine as a coroutine of its own, which the outer one then
				// waits on.
				if (yielded is IEnumerator && !(yielded is CustomYieldInstruction))
				{
					c.stack.Push((IEnumerator)yielded);
					continue;
				}
				c.waitingFor = yielded;
				c.yieldFrame = Headless.Host.FrameCount;
				if (yielded is WaitForSeconds) c.resumeAt = Time.timeExact + ((WaitForSeconds)yielded).seconds;
				if (yielded is WaitForSecondsRealtime) c.resumeAt = Time.realtimeExact + ((WaitForSecondsRealtime)yielded).waitTime;
				return;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (Headless.Host.FrameCount <= c.yieldFrame) return false;
			object y = c.waitingFor;
			if (y == null) return true;
			if (y is WaitForEndOfFrame) return false;
			if (y is WaitForSeconds) return Time.timeExact + 1E-05 >= c.resumeAt;
			if (y is WaitForSecondsRealtime) return Time.realtimeExact + 1E-05 >= c.resumeAt;
			if (y is Coroutine) return ((Coroutine)y).finished;
			if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
			if (y is CustomYieldInstruction) return !((CustomYieldInstruction)y).keepWaiting;
			return true;
		}

		/// <summary>The step after Update: every coroutine whose yield is over goes on.</summary>
		internal static void RunAfterUpdate()
		{
			foreach (Coroutine c in running.ToArray())
				if (!c.finished && Ready(c)) Step(c);
		}

		/// <summary>The end of the frame: coroutines waiting on WaitForEndOfFrame go on.</summary>
		internal static void RunEndOfFrame()
		{
			foreach (Coroutine c in running.FindAll(c => !c.finished && c.waitingFor is WaitForEndOfFrame))
				if (!c.finished) Step(c);
		}

		internal static void StopAllOf(MonoBehaviour owner) { Stop(owner, c => true); }

		internal static void Sweep() { running.RemoveAll(c => c.finished); }
	}
}
