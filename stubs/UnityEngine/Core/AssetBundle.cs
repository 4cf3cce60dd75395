// Part of the headless stand-in for the Unity engine: UnityEngine.AssetBundle, read as a zip of files.
// LoadAsset of a TextAsset gives the entry of that name (file name without extension, case-sensitive);
// other asset types are blank placeholders, as for Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();

		AssetBundle() { }

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			AssetBundle bundle = new AssetBundle();
			using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					if (entry.FullName.EndsWith("/")) continue;
					using (Stream s = entry.Open())
					using (MemoryStream m = new MemoryStream())
					{
						s.CopyTo(m);
						bundle.entries[entry.FullName] = m.ToArray();
					}
				}
			}
			return bundle;
		}

		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
		public Object LoadAsset(string name, Type type)
		{
			string entry = FindEntry(name);
			if (entry != null && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(Path.GetFileNameWithoutExtension(entry), entries[entry]);
			return Resources.Blank(name, type);
		}

		string FindEntry(string name)
		{
			foreach (string entry in entries.Keys)
				if (entry == name || Path.GetFileName(entry) == name || Path.GetFileNameWithoutExtension(entry) == name) return entry;
			return null;
		}
	}
}
