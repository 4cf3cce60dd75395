// Part of the headless stand-in for the Unity engine: UnityEngine.Serialization.FormerlySerializedAs,
// an old field name for the absent editor's serializer.
using System;

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class FormerlySerializedAsAttribute : Attribute
	{
		readonly string m_oldName;
		public FormerlySerializedAsAttribute(string oldName) { m_oldName = oldName; }
		public string oldName { get { return m_oldName; } }
	}
}
