// Part of the headless stand-in for the Unity engine: UnityEngine.Resources. Load reads the host's
// resources folder: a file path + .xml/.txt/.csv/.json/.bytes is a TextAsset. Missing art is a blank
// placeholder (see Placeholders): a missing prefab is a placeholder GameObject, a missing sprite, clip,
// texture, material ... a new blank object of that type; a missing TextAsset is null, as in Unity.
// A placeholder prefab gets the children that a skeleton file path + .prefab.txt lists, if there is one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] textExtensions = { ".xml", ".txt", ".csv", ".json", ".bytes", ".html", ".htm", ".yaml" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = systemTypeInstance.FullName + ":" + path;
			Object found;
			if (loaded.TryGetValue(key, out found) && found != null) return found;
			found = Find(path, systemTypeInstance);
			loaded[key] = found;
			return found;
		}

		static Object Find(string path, Type type)
		{
			if (type.IsAssignableFrom(typeof(TextAsset)))
			{
				foreach (string extension in textExtensions)
				{
					string file = Path.Combine(Headless.Host.ResourcesFolder, path + extension);
					if (File.Exists(file)) return new TextAsset(LastPart(path), File.ReadAllBytes(file));
				}
			}
			Object blank = Blank(LastPart(path), type);
			GameObject prefab = blank is Component ? ((Component)blank).gameObject : blank as GameObject;
			string skeleton = Path.Combine(Headless.Host.ResourcesFolder, path + ".prefab.txt");
			if (prefab != null && File.Exists(skeleton)) Placeholders.Grow(prefab, File.ReadAllLines(skeleton));
			return blank;
		}

		static string LastPart(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

		/// <summary>The placeholder for a missing asset of that type (null for text, abstract types and non-engine types).</summary>
		internal static Object Blank(string name, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject)) return Placeholders.Make(name, true);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject prefab = Placeholders.Make(name, true);
				return prefab.GetComponent(type);
			}
			if (type == typeof(TextAsset) || !typeof(Object).IsAssignableFrom(type) || type.IsAbstract) return null;
			Object blank = (Object)NewBlank(type);
			blank.name = name;
			return blank;
		}

		/// <summary>A new object made by its simplest constructor (given nulls and zeros when it takes arguments).</summary>
		internal static object NewBlank(Type type)
		{
			List<ConstructorInfo> constructors = new List<ConstructorInfo>(type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
			constructors.Sort((a, b) => a.GetParameters().Length.CompareTo(b.GetParameters().Length));
			foreach (ConstructorInfo constructor in constructors)
			{
				ParameterInfo[] parameters = constructor.GetParameters();
				object[] args = new object[parameters.Length];
				for (int i = 0; i < args.Length; i++)
					args[i] = parameters[i].ParameterType.IsValueType ? Activator.CreateInstance(parameters[i].ParameterType) : null;
				try
				{
					return constructor.Invoke(args);
				}
				catch (TargetInvocationException)
				{
				}
			}
			return RuntimeHelpers.GetUninitializedObject(type);
		}
	}
}
