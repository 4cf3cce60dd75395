// Part of the headless stand-in for the Unity engine: UnityEventBase and the UnityEvent classes.
// An event holds its listeners in order; Invoke calls a copy of the list, so a listener may add or
// remove listeners while it runs.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> listeners = new List<Delegate>();

		public void RemoveAllListeners() { listeners.Clear(); }

		internal void Add(Delegate call) { if (call != null) listeners.Add(call); }
		internal Delegate[] Calls() { return listeners.ToArray(); }
	}

	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }
		public void Invoke() { foreach (Delegate d in Calls()) ((UnityAction)d)(); }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		public void Invoke(T0 arg0) { foreach (Delegate d in Calls()) ((UnityAction<T0>)d)(arg0); }
	}
}
