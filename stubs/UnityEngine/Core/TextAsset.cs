// Part of the headless stand-in for the Unity engine: UnityEngine.TextAsset, a text file's bytes.
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;

		public TextAsset() : this("") { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text); }
		internal TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			data = bytes;
		}

		public byte[] bytes { get { return data; } }

		/// <summary>The bytes as UTF-8 text (a byte order mark is dropped).</summary>
		public string text
		{
			get
			{
				int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(data, start, data.Length - start);
			}
		}

		public override string ToString() { return text; }
	}
}
