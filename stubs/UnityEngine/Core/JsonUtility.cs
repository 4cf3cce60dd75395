// Part of the headless stand-in for the Unity engine: UnityEngine.JsonUtility. As Unity does, it
// writes and reads the public fields and the [SerializeField] fields (not properties), nested
// serializable classes, arrays and lists; missing keys keep their default values. A field that
// refers to an Object is written as Unity writes it ({"instanceID":N}) and read from the name of an
// object that References finds (a prefab skeleton's own objects, see Placeholders), else as null.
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
		/// <summary>While a prefab skeleton is read: the object of a name, as a field of that type would hold it.</summary>
		internal static Func<string, Type, Object> References;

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
					if (typeof(Object).IsAssignableFrom(f.FieldType)) p.CustomConverter = new Reference(f.FieldType);
					info.Properties.Add(p);
				}
			}
		}

		// An Object field: {"instanceID":N} out; in, a name that References knows, or null.
		sealed class Reference : JsonConverter<Object>
		{
			readonly Type type;

			public Reference(Type type) { this.type = type; }

			public override bool CanConvert(Type typeToConvert) { return typeof(Object).IsAssignableFrom(typeToConvert); }

			public override Object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
			{
				if (reader.TokenType == JsonTokenType.String) return References == null ? null : References(reader.GetString(), type);
				reader.Skip();
				return null;
			}

			public override void Write(Utf8JsonWriter writer, Object value, JsonSerializerOptions options)
			{
				writer.WriteStartObject();
				writer.WriteNumber("instanceID", value == null ? 0 : value.GetInstanceID());
				writer.WriteEndObject();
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
