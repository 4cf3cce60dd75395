// Part of the headless stand-in for the Unity engine: calls Unity messages (Awake, Update,
// OnApplicationPause ...) by name on scripts, private ones included, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		/// <summary>The most derived instance method of that name taking no argument (or one, when withArgument).</summary>
		internal static MethodInfo Find(Type type, string name, bool withArgument)
		{
			var key = (type, name, withArgument);
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int count = m.GetParameters().Length;
					if (count == 0 || (withArgument && count == 1))
					{
						if (found == null || count == 1) found = m;
					}
				}
			}
			cache[key] = found;
			return found;
		}

		/// <summary>Calls the message if the component has it; an exception is logged, as Unity does.</summary>
		internal static bool Send(Component target, string name) { return Send(target, name, null, false); }
		internal static bool Send(Component target, string name, object argument, bool withArgument)
		{
			MethodInfo method = Find(target.GetType(), name, withArgument);
			if (method == null) return false;
			object[] args = method.GetParameters().Length == 1 ? new object[] { argument } : null;
			object result = Invoke(method, target, args);
			if (result is IEnumerator && target is MonoBehaviour && ((MonoBehaviour)target).gameObject.activeInHierarchy)
				((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			return true;
		}

		internal static object Invoke(MethodInfo method, object target, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}
	}
}
