// Part of the headless stand-in for the Unity engine: UnityEngine.JsonUtility. As Unity does, it
// writes and reads the public fields and the [SerializeField] fields (not properties), nested
// serializable classes, arrays and lists; missing keys keep their default values.
using System;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions compact = MakeOptions(false);
		static readonly JsonSerializerOptions pretty = MakeOptions(true);

		static JsonSerializerOptions MakeOptions(bool indented)
		{
			DefaultJsonTypeInfoResolver resolver = new DefaultJsonTypeInfoResolver();
			resolver.Modifiers.Add(UnityFields);
			return new JsonSerializerOptions
			{
				TypeInfoResolver = resolver,
				WriteIndented = indented,
				Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
				NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
				AllowTrailingCommas = true,
			};
		}

		// Unity's rule: fields only, public or [SerializeField], not static, readonly or [NonSerialized].
		static void UnityFields(JsonTypeInfo info)
		{
			if (info.Kind != JsonTypeInfoKind.Object) return;
			if (info.CreateObject == null && info.Type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
			{
				Type type = info.Type;
				info.CreateObject = () => Activator.CreateInstance(type, true);
			}
			info.Properties.Clear();
			for (Type t = info.Type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
					if (f.Name.Contains("<")) continue;
					FieldInfo field = f;
					JsonPropertyInfo p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
					p.Get = o => field.GetValue(o);
					p.Set = (o, v) => field.SetValue(o, v);
					info.Properties.Add(p);
				}
			}
		}

		public static string ToJson(object obj) { return ToJson(obj, false); }
		public static string ToJson(object obj, bool prettyPrint)
		{
			if (obj == null) return "";
			if (obj is ISerializationCallbackReceiver) ((ISerializationCallbackReceiver)obj).OnBeforeSerialize();
			return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? pretty : compact);
		}

		public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
		public static object FromJson(string json, Type type)
		{
			if (string.IsNullOrEmpty(json)) return null;
			object result = JsonSerializer.Deserialize(json, type, compact);
			if (result is ISerializationCallbackReceiver) ((ISerializationCallbackReceiver)result).OnAfterDeserialize();
			return result;
		}

		public static void FromJsonOverwrite(string json, object objectToOverwrite)
		{
			object read = FromJson(json, objectToOverwrite.GetType());
			if (read == null) return;
			using (JsonDocument doc = JsonDocument.Parse(json))
			{
				for (Type t = objectToOverwrite.GetType(); t != null && t != typeof(object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						JsonElement unused;
						if (doc.RootElement.TryGetProperty(f.Name, out unused)) f.SetValue(objectToOverwrite, f.GetValue(read));
					}
				}
			}
		}
	}
}
