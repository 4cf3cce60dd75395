/*
 * Loads Unity assets through a static cache that is never cleared, so a repeated request returns
 * the same object. Requests for the "tables" or "language" bundle (any letter case) are read from
 * an AssetBundle that was loaded earlier. Every other request is read from Resources. LoadUI calls
 * Load to get a prefab, then instantiates it, optionally parents it, and returns a component of
 * the requested type.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceLoader
{
	/// <summary>
	/// Resource에 있는 파일을 Load, Internal은 AssetBundle에 올라가지 않는 파일, External은 AssetBundle에 올라가는 파일
	/// </summary>
	public enum eResourceLocation
	{
		External,
		Internal
	}

	static private Dictionary<string, UnityEngine.Object> loadedResource = new Dictionary<string, Object>();

	/// <summary>
	/// The "tables" and "language" lookups index this dictionary with the exact bundle string
	/// given, not the lowercased one, so the bundle must be registered under that spelling before
	/// the first request.
	/// </summary>
	static public Dictionary<string, AssetBundle> assetBundles = new Dictionary<string, AssetBundle>();

	static public T Load<T>(string bundle, string path, string name, eResourceLocation location = eResourceLocation.External) where T : UnityEngine.Object
	{
		if (string.IsNullOrEmpty(bundle) == true || location == eResourceLocation.Internal)
		{
			// Cuts the name at its first dot, so "UI_Ban.prefab" becomes "UI_Ban" and "a.b.c"
			// becomes "a".
			if (name.Contains(".") == true)
			{
				name = name.Substring(0, name.IndexOf("."));
			}

			string key = string.Format("{0}/{1}/{2}", location, path, name);

			if (loadedResource.ContainsKey(key) == true)
			{
				return (T)loadedResource[key] as T;
			}

			var ret = (UnityEngine.Object)Resources.Load<T>(key);
			loadedResource.Add(key, ret);

			return (T)ret as T;
		}
		else
		{
			var bundle0 = bundle.ToLower();

			if (bundle0.Equals("tables") || bundle0.Equals("language"))
			{
				// This key keeps the file extension, because the dot is only stripped after the
				// cache check.
				string key = string.Format("Assets/AssetBundle/External/{0}/{1}", path, name);

				if(loadedResource.ContainsKey(key) == true)
				{
					return (T)loadedResource[key] as T;
				}

				var bundleItem = assetBundles[bundle];

				if (name.Contains(".") == true)
				{
					name = name.Substring(0, name.IndexOf("."));
				}

				var value = (UnityEngine.Object)bundleItem.LoadAsset<T>(name);
				loadedResource.Add(key, value);

				return (T)value as T;
			}

			if (name.Contains(".") == true)
			{
				name = name.Substring(0, name.IndexOf("."));
			}

			// Example: Load("UI", "UI/InGame", "UI_Ban.prefab") takes this path and loads
			// Resources path "External/UI/InGame/UI_Ban".
			string key0 = string.Format("{0}/{1}/{2}", location, path, name);

			if (loadedResource.ContainsKey(key0) == true)
			{
				return (T)loadedResource[key0] as T;
			}

			var ret0 = (UnityEngine.Object)Resources.Load<T>(key0);
			loadedResource.Add(key0, ret0);

			return (T)ret0 as T;
		}
	}

	/// <summary>
	/// The prefab is cached, but each call makes a new instance.
	/// </summary>
	static public T LoadUI<T>(string bundle, string path, string name, Transform parent = null) where T : UnityEngine.Component
	{
		GameObject obj = Load<GameObject>(bundle, path, name, eResourceLocation.External);

		GameObject go = GameObject.Instantiate(obj);

		if (parent != null)
		{
			// Passing false keeps the prefab's local layout relative to the new parent.
			go.transform.SetParent(parent, false);
		}

		T component = go.GetComponent<T>();
		if (component == null) component = go.AddComponent<T>();

		return component;
	}
}
