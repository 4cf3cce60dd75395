// Stand-in for JSONObject (Defective Studios), the JSON reader and writer that ExPlayerPrefs keeps
// the player's local data with. The constructor reads JSON text through System.Text.Json (text that
// is not JSON gives a NULL object; the depth and strictness arguments are taken and not used), Print
// writes it back the same way, and objects keep their fields in the order added. AddField on a NULL
// object makes it an object.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

public class JSONObject
{
	public enum Type
	{
		NULL,
		STRING,
		NUMBER,
		OBJECT,
		ARRAY,
		BOOL,
	}

	public Type type = Type.NULL;
	public string str;
	public double n;
	public bool b;
	public List<string> keys;
	public List<JSONObject> list;

	public float f { get { return (float)n; } }

	public JSONObject(Type t)
	{
		type = t;
		if (t == Type.OBJECT || t == Type.ARRAY)
		{
			keys = new List<string>();
			list = new List<JSONObject>();
		}
	}

	public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
	{
		if (str == null)
			return;
		JSONObject parsed;
		try
		{
			using (JsonDocument document = JsonDocument.Parse(str))
				parsed = Read(document.RootElement);
		}
		catch (JsonException)
		{
			return;
		}
		type = parsed.type;
		this.str = parsed.str;
		n = parsed.n;
		b = parsed.b;
		keys = parsed.keys;
		list = parsed.list;
	}

	public JSONObject this[string key]
	{
		get
		{
			if (type != Type.OBJECT)
				return null;
			int index = keys.IndexOf(key);
			return index < 0 ? null : list[index];
		}
	}

	public bool HasField(string name)
	{
		return type == Type.OBJECT && keys.Contains(name);
	}

	public void RemoveField(string name)
	{
		if (type != Type.OBJECT)
			return;
		int index = keys.IndexOf(name);
		if (index < 0)
			return;
		keys.RemoveAt(index);
		list.RemoveAt(index);
	}

	public void AddField(string name, int val)
	{
		AddField(name, Number(val));
	}

	public void AddField(string name, float val)
	{
		AddField(name, Number(double.Parse(val.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)));
	}

	public void AddField(string name, string val)
	{
		JSONObject text = new JSONObject(Type.STRING);
		text.str = val;
		AddField(name, val == null ? new JSONObject(Type.NULL) : text);
	}

	/// <summary>
	/// A value of any type other than NULL or OBJECT (string, number, bool, array) stays as it is
	/// here and the field is dropped. The library's AddField instead first makes such a value an
	/// object, keying an array's items by their index. A null obj is also stored here as it is,
	/// where the library skips it.
	/// </summary>
	public void AddField(string name, JSONObject obj)
	{
		if (type == Type.NULL)
		{
			type = Type.OBJECT;
			keys = new List<string>();
			list = new List<JSONObject>();
		}
		if (type != Type.OBJECT)
			return;
		keys.Add(name);
		list.Add(obj);
	}

	public string Print(bool pretty = false)
	{
		MemoryStream text = new MemoryStream();
		using (Utf8JsonWriter writer = new Utf8JsonWriter(text, new JsonWriterOptions { Indented = pretty, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
			Write(writer);
		return Encoding.UTF8.GetString(text.ToArray());
	}

	static JSONObject Number(double value)
	{
		JSONObject number = new JSONObject(Type.NUMBER);
		number.n = value;
		return number;
	}

	static JSONObject Bool(bool value)
	{
		JSONObject flag = new JSONObject(Type.BOOL);
		flag.b = value;
		return flag;
	}

	void Write(Utf8JsonWriter writer)
	{
		switch (type)
		{
			case Type.STRING:
				writer.WriteStringValue(str);
				break;
			case Type.NUMBER:
				writer.WriteNumberValue(n);
				break;
			case Type.BOOL:
				writer.WriteBooleanValue(b);
				break;
			case Type.OBJECT:
				writer.WriteStartObject();
				for (int i = 0; i < list.Count; ++i)
				{
					writer.WritePropertyName(keys[i]);
					list[i].Write(writer);
				}
				writer.WriteEndObject();
				break;
			case Type.ARRAY:
				writer.WriteStartArray();
				foreach (JSONObject item in list)
					item.Write(writer);
				writer.WriteEndArray();
				break;
			default:
				writer.WriteNullValue();
				break;
		}
	}

	static JSONObject Read(JsonElement element)
	{
		switch (element.ValueKind)
		{
			case JsonValueKind.Object:
				JSONObject container = new JSONObject(Type.OBJECT);
				foreach (JsonProperty field in element.EnumerateObject())
					container.AddField(field.Name, Read(field.Value));
				return container;
			case JsonValueKind.Array:
				JSONObject array = new JSONObject(Type.ARRAY);
				foreach (JsonElement item in element.EnumerateArray())
					array.list.Add(Read(item));
				return array;
			case JsonValueKind.String:
				JSONObject text = new JSONObject(Type.STRING);
				text.str = element.GetString();
				return text;
			case JsonValueKind.Number:
				return Number(element.GetDouble());
			case JsonValueKind.True:
				return Bool(true);
			case JsonValueKind.False:
				return Bool(false);
			default:
				return new JSONObject(Type.NULL);
		}
	}
}
