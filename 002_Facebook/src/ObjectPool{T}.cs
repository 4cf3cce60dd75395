/*
 * Pools instances of asset-bundle prefabs under string keys and hands out their component T. Init
 * must run first, since Prepare, Pop and Push all use the dictionaries and the root object it
 * makes. Prepare registers a key, optionally building instances up front; Pop reuses an idle one
 * or builds a new one; Push takes one back. Each built instance is recorded by its GameObject's
 * instance id, which Push uses to find its key and Destroy uses to find everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class ObjectPool<T> where T : Component
{
	private class ObjectInfo
	{
		public string bundle
		{
			get;
			set;
		}

		public string path
		{
			get;
			set;
		}

		public string name
		{
			get;
			set;
		}

		public GameObject loadedObject
		{
			get;
			set;
		}

		public ObjectPool<T>.CreateObject onCreate
		{
			get;
			set;
		}
	}

	private class ManagedObject
	{
		public string keyname
		{
			get;
			set;
		}

		public GameObject managedObject
		{
			get;
			set;
		}
	}

	public delegate void CreateObject(T createdObject);

	private GameObject objectRoot;

	private Dictionary<string, Stack<T>> objectPool;

	private Dictionary<string, ObjectPool<T>.ObjectInfo> objectInfos;

	/// <summary>
	/// Entries are never removed, so this holds every instance ever built, whether idle or in use.
	/// </summary>
	private Dictionary<int, ObjectPool<T>.ManagedObject> managedObjects;

	public GameObject Init(string rootName, GameObject parent = null)
	{
		this.objectPool = new Dictionary<string, Stack<T>>();
		this.objectInfos = new Dictionary<string, ObjectPool<T>.ObjectInfo>();
		this.managedObjects = new Dictionary<int, ObjectPool<T>.ManagedObject>();
		this.objectRoot = new GameObject(rootName);
		if (parent != null)
		{
			this.objectRoot.transform.SetParent(parent.transform, false);
		}
		return this.objectRoot;
	}

	public void Destroy()
	{
		Dictionary<int, ObjectPool<T>.ManagedObject>.Enumerator enumerator = this.managedObjects.GetEnumerator();
		while (enumerator.MoveNext())
		{
			// This also destroys instances callers still hold; afterwards every other method
			// throws until Init runs again.
			UnityEngine.Object.Destroy(enumerator.Current.Value.managedObject);
		}
		UnityEngine.Object.Destroy(this.objectRoot);
		this.objectPool = null;
		this.objectInfos = null;
		this.managedObjects = null;
	}

	public void Prepare(string keyName, string bundle, string path, string name, ObjectPool<T>.CreateObject onCreate = null, int prepareCount = 0)
	{
		ObjectPool<T>.ObjectInfo objectInfo = new ObjectPool<T>.ObjectInfo();
		objectInfo.bundle = bundle;
		objectInfo.path = path;
		objectInfo.name = name;
		objectInfo.onCreate = onCreate;
		// A duplicate key throws here, before objectInfos changes, so the first registration
		// stays.
		this.objectPool.Add(keyName, new Stack<T>());
		if (prepareCount > 0)
		{
			// With prepareCount 3 the prefab loads now and three hidden instances are stacked;
			// with 0, loading waits for the first Pop.
			objectInfo.loadedObject = ResourceLoader.Load<GameObject>(bundle, path, name, ResourceLoader.eResourceLocation.External);
			for (int i = 0; i < prepareCount; i++)
			{
				T t = this.InstantiateObject(objectInfo.loadedObject, keyName, objectInfo.onCreate);
				ExObject.SetActive(t.gameObject, false);
				this.objectPool[keyName].Push(t);
			}
		}
		else
		{
			objectInfo.loadedObject = null;
		}
		this.objectInfos.Add(keyName, objectInfo);
	}

	public T Pop(string keyName)
	{
		if (this.objectPool.ContainsKey(keyName))
		{
			if (this.objectPool[keyName].Count > 0)
			{
				T t = this.objectPool[keyName].Pop();
				ExObject.SetActive(t.gameObject, true);
				return t;
			}
			// When the stack is empty, a new instance is built; it is not hidden and goes onto the
			// stack only through Push.
			if (this.objectInfos[keyName].loadedObject == null)
			{
				this.objectInfos[keyName].loadedObject = ResourceLoader.Load<GameObject>(this.objectInfos[keyName].bundle, this.objectInfos[keyName].path, this.objectInfos[keyName].name, ResourceLoader.eResourceLocation.External);
			}
			return this.InstantiateObject(this.objectInfos[keyName].loadedObject, keyName, this.objectInfos[keyName].onCreate);
		}
		// A key that was never prepared gives null.
		return null;
	}

	public void Push(T returnObject)
	{
		// Objects this pool did not build are ignored.
		if (this.managedObjects.ContainsKey(returnObject.gameObject.GetInstanceID()))
		{
			ExObject.SetActive(returnObject.gameObject, false);
			returnObject.transform.SetParent(this.objectRoot.transform, false);
			this.objectPool[this.managedObjects[returnObject.gameObject.GetInstanceID()].keyname].Push(returnObject);
		}
	}

	private T InstantiateObject(GameObject loadedObject, string keyName, ObjectPool<T>.CreateObject onCreate = null)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(loadedObject);
		T t = gameObject.GetComponent<T>();
		if (onCreate != null)
		{
			// onCreate sees the object before it is parented under the root and recorded.
			onCreate(t);
		}
		gameObject.transform.SetParent(this.objectRoot.transform, false);
		this.managedObjects.Add(gameObject.GetInstanceID(), new ObjectPool<T>.ManagedObject
		{
			keyname = keyName,
			managedObject = gameObject
		});
		return t;
	}
}
