// Part of the headless stand-in for the Unity engine: Object.Instantiate. A GameObject (or a
// component's GameObject) is cloned with its whole hierarchy and components; the clone's fields get
// the original's serialized values (public and [SerializeField] fields of scripts, every field of the
// engine's own components), with references into the cloned hierarchy pointed at the clone's objects.
// Awake and OnEnable of the clone's scripts run once the clone is whole, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			if (source == null && original is Component) source = ((Component)original).gameObject;
			if (source == null) return original.CloneAsset();

			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			Engine.Hold();
			try
			{
				GameObject clone = CloneHierarchy(source, map);
				clone.name = source.name + "(Clone)";
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
				if (parent == null || worldPositionStays)
				{
					clone.transform.position = source.transform.position;
					clone.transform.rotation = source.transform.rotation;
				}
				if (parent != null) clone.transform.SetParent(parent, worldPositionStays);
				if (position.HasValue) clone.transform.position = position.Value;
				if (rotation.HasValue) clone.transform.rotation = rotation.Value;
				return original is GameObject ? clone : map[original];
			}
			finally
			{
				Engine.Release();
			}
		}

		static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(source.name, false, source.transform is RectTransform);
			clone.SetActiveQuietly(source.activeSelf);
			clone.layer = source.layer;
			clone.tag = source.tag;
			clone.placeholder = source.placeholder;
			clone.transform.CopyLocalValues(source.transform);
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				if (c is Behaviour) ((Behaviour)copy).enabled = ((Behaviour)c).enabled;
				clone.Attach(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childClone = CloneHierarchy(child.gameObject, map);
				childClone.transform.parentTransform = clone.transform;
				clone.transform.children.Add(childClone.transform);
			}
			return clone;
		}

		static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

		/// <summary>As Unity's serializer does for a new script: a serialized list, array or string field left null becomes empty.</summary>
		internal static void EmptySerializedCollections(Component c)
		{
			for (Type t = c.GetType(); !IsEngineType(t) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					bool list = f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>);
					if ((f.FieldType.IsArray || list) && f.GetValue(c) == null)
						f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
					if (f.FieldType == typeof(string) && f.GetValue(c) == null)
						f.SetValue(c, "");
				}
			}
		}

		static void CopyFields(object source, object target, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				CopyDeclaredFields(t, source, target, map, 0);
		}

		static void CopyDeclaredFields(Type t, object source, object target, Dictionary<Object, Object> map, int depth)
		{
			bool engine = IsEngineType(t);
			foreach (FieldInfo f in t.GetFields(Declared))
			{
				if (f.IsInitOnly || f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0) continue;
				if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
				object value;
				if (TryCopyValue(f.GetValue(source), f.FieldType, map, depth, out value)) f.SetValue(target, value);
			}
		}

		/// <summary>The clone's value for a field: false when the field keeps the new object's own value.</summary>
		static bool TryCopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out object copy)
		{
			copy = value;
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return true;
			if (value is Object)
			{
				Object mapped;
				if (map.TryGetValue((Object)value, out mapped)) copy = mapped;
				return true;
			}
			if (value is Delegate || depth > 7) return false;
			Type type = value.GetType();
			// Any struct is copied whole here, with every field, while Unity's Instantiate leaves
			// a script's own struct that lacks [Serializable] at its default.
			if (type.IsValueType) return true;
			// Each element of an array or list is copied by a recursive call, so an array or list
			// inside another one is copied too; Unity's serializer skips such nested containers,
			// so a Unity clone would not get them.
			if (type.IsArray)
			{
				Array from = (Array)value;
				if (from.Rank != 1) return false;
				Array to = Array.CreateInstance(type.GetElementType(), from.Length);
				for (int i = 0; i < from.Length; i++)
				{
					object element;
					if (!TryCopyValue(from.GetValue(i), type.GetElementType(), map, depth + 1, out element)) return false;
					to.SetValue(element, i);
				}
				copy = to;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList to = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					object element;
					if (!TryCopyValue(item, type.GetGenericArguments()[0], map, depth + 1, out element)) return false;
					to.Add(element);
				}
				copy = to;
				return true;
			}
			if (type.Namespace != null && type.Namespace.StartsWith("System")) return false;
			if (type.IsDefined(typeof(SerializableAttribute), false))
			{
				object to = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					CopyDeclaredFields(t, value, to, map, depth + 1);
				copy = to;
				return true;
			}
			return false;
		}
	}
}
