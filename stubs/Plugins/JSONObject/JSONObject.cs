// Stand-in for JSONObject (Defective Studios), the JSON reader and writer that ExPlayerPrefs keeps
// the player's local data with. A small real one: the constructor reads JSON text (objects,
// arrays, strings with escapes, numbers, true, false, null; text that is not JSON gives a NULL
// object, and the depth and strictness arguments are taken and not used), Print writes it back,
// and objects keep their fields in the order added. AddField on a NULL object makes it an object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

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
		int at = 0;
		JSONObject parsed = Read(str, ref at);
		SkipSpace(str, ref at);
		if (parsed == null || at != str.Length)
			return;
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
		StringBuilder builder = new StringBuilder();
		Write(builder, pretty, 0);
		return builder.ToString();
	}

	public override string ToString()
	{
		return Print();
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

	void Write(StringBuilder builder, bool pretty, int depth)
	{
		switch (type)
		{
			case Type.STRING:
				WriteString(builder, str);
				break;
			case Type.NUMBER:
				builder.Append(n.ToString("R", CultureInfo.InvariantCulture));
				break;
			case Type.BOOL:
				builder.Append(b ? "true" : "false");
				break;
			case Type.OBJECT:
			case Type.ARRAY:
				bool isObject = type == Type.OBJECT;
				builder.Append(isObject ? '{' : '[');
				for (int i = 0; i < list.Count; ++i)
				{
					if (i > 0)
						builder.Append(',');
					if (pretty)
						builder.Append('\n').Append('\t', depth + 1);
					if (isObject)
					{
						WriteString(builder, keys[i]);
						builder.Append(pretty ? ": " : ":");
					}
					list[i].Write(builder, pretty, depth + 1);
				}
				if (pretty && list.Count > 0)
					builder.Append('\n').Append('\t', depth);
				builder.Append(isObject ? '}' : ']');
				break;
			default:
				builder.Append("null");
				break;
		}
	}

	static void WriteString(StringBuilder builder, string text)
	{
		builder.Append('"');
		foreach (char c in text)
		{
			switch (c)
			{
				case '"': builder.Append("\\\""); break;
				case '\\': builder.Append("\\\\"); break;
				case '\n': builder.Append("\\n"); break;
				case '\r': builder.Append("\\r"); break;
				case '\t': builder.Append("\\t"); break;
				case '\b': builder.Append("\\b"); break;
				case '\f': builder.Append("\\f"); break;
				default:
					if (c < ' ')
						builder.Append("\\u").Append(((int)c).ToString("x4"));
					else
						builder.Append(c);
					break;
			}
		}
		builder.Append('"');
	}

	static void SkipSpace(string text, ref int at)
	{
		while (at < text.Length && char.IsWhiteSpace(text[at]))
			at++;
	}

	// Reads one value at text[at] and moves at past it; null when the text is not JSON there.
	static JSONObject Read(string text, ref int at)
	{
		SkipSpace(text, ref at);
		if (at >= text.Length)
			return null;
		char c = text[at];
		if (c == '{' || c == '[')
		{
			bool isObject = c == '{';
			char close = isObject ? '}' : ']';
			JSONObject container = new JSONObject(isObject ? Type.OBJECT : Type.ARRAY);
			at++;
			SkipSpace(text, ref at);
			if (at < text.Length && text[at] == close)
			{
				at++;
				return container;
			}
			while (true)
			{
				string key = null;
				if (isObject)
				{
					SkipSpace(text, ref at);
					key = ReadString(text, ref at);
					SkipSpace(text, ref at);
					if (key == null || at >= text.Length || text[at] != ':')
						return null;
					at++;
				}
				JSONObject item = Read(text, ref at);
				if (item == null)
					return null;
				if (isObject)
					container.keys.Add(key);
				container.list.Add(item);
				SkipSpace(text, ref at);
				if (at >= text.Length)
					return null;
				if (text[at] == ',')
				{
					at++;
					continue;
				}
				if (text[at] != close)
					return null;
				at++;
				return container;
			}
		}
		if (c == '"')
		{
			string read = ReadString(text, ref at);
			if (read == null)
				return null;
			JSONObject value = new JSONObject(Type.STRING);
			value.str = read;
			return value;
		}
		if (Word(text, ref at, "true"))
			return Bool(true);
		if (Word(text, ref at, "false"))
			return Bool(false);
		if (Word(text, ref at, "null"))
			return new JSONObject(Type.NULL);
		int start = at;
		while (at < text.Length && "+-0123456789.eE".IndexOf(text[at]) >= 0)
			at++;
		double number;
		if (at > start && double.TryParse(text.Substring(start, at - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return Number(number);
		return null;
	}

	static bool Word(string text, ref int at, string word)
	{
		if (string.CompareOrdinal(text, at, word, 0, word.Length) != 0)
			return false;
		at += word.Length;
		return true;
	}

	static string ReadString(string text, ref int at)
	{
		if (at >= text.Length || text[at] != '"')
			return null;
		StringBuilder builder = new StringBuilder();
		at++;
		while (at < text.Length)
		{
			char c = text[at++];
			if (c == '"')
				return builder.ToString();
			if (c != '\\')
			{
				builder.Append(c);
				continue;
			}
			if (at >= text.Length)
				return null;
			char escaped = text[at++];
			switch (escaped)
			{
				case 'n': builder.Append('\n'); break;
				case 'r': builder.Append('\r'); break;
				case 't': builder.Append('\t'); break;
				case 'b': builder.Append('\b'); break;
				case 'f': builder.Append('\f'); break;
				case 'u':
					int code;
					if (at + 4 > text.Length || !int.TryParse(text.Substring(at, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
						return null;
					builder.Append((char)code);
					at += 4;
					break;
				default: builder.Append(escaped); break;
			}
		}
		return null;
	}
}
