// Part of the headless stand-in for the Unity engine: UnityEngine.Object, the base of every engine
// object. A destroyed object compares equal to null, as in Unity.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Instance IDs come from one ascending static counter and double as hash codes. A destroyed
	/// object counts as null for ==, for the bool conversion and for Equals(null). Destroy only
	/// marks objects through Engine.
	/// </summary>
	public class Object
	{
		static int nextId = 1;
		int instanceId = nextId++;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID() { return instanceId; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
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

		// A copy of an asset that is neither a GameObject nor a Component (a material, a sprite ...): by
		// its copy constructor when it has one, else field by field.
		internal Object CloneAsset()
		{
			System.Reflection.ConstructorInfo copier = GetType().GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new[] { GetType() }, null);
			Object copy = copier != null ? (Object)copier.Invoke(new object[] { this }) : (Object)MemberwiseClone();
			if (copier == null) copy.instanceId = nextId++;
			copy.destroyed = false;
			copy.objectName = objectName + "(Clone)";
			return copy;
		}

		public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null, false, null, null); }
		public static Object Instantiate(Object original, Transform parent) { return Cloner.Instantiate(original, parent, false, null, null); }
		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Instantiate(original, parent, instantiateInWorldSpace, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Instantiate(original, null, false, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

		/// <summary>Destroys the object at the end of the frame (or once t seconds have passed).</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.MarkForDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
		/// <summary>
		/// allowDestroyingAssets is ignored, so an asset is destroyed like any other object, where
		/// Unity refuses unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj)) return;
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go == null) return;
			if (go.transform.parent != null)
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.dontDestroyOnLoad = true;
		}

		public static Object FindObjectOfType(Type type) { return Engine.FindObjectOfType(type); }
		public static T FindObjectOfType<T>() where T : Object { return (T)Engine.FindObjectOfType(typeof(T)); }
	}
}
