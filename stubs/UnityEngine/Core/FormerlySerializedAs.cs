// Part of the headless stand-in for the Unity engine: UnityEngine.Serialization.FormerlySerializedAs,
// the namespace's one type here, so that the namespace the client's files import exists; nothing
// applies it.
using System;

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class FormerlySerializedAsAttribute : Attribute { }
}
