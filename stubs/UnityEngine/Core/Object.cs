// Part of the headless stand-in for the Unity engine: UnityEngine.Object.
namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		readonly int instanceId = nextId++;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return instanceId; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a)) return IsNull(b);
			if (IsNull(b)) return false;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
	}
}
