/*
 * Keeps reusable GameObject instances in per-key stacks under one root object, so callers can take
 * and return them instead of instantiating each time. Init must run first because it creates the
 * dictionaries and the root. Prepare registers a key with its source prefab and optional pre-made
 * instances, Pop hands out a stored instance or builds a new one, and Push returns it. Every
 * instance the pool builds is recorded by instance ID, which is how Push recognises its own
 * objects and how Destroy finds them all.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool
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

		public ObjectPool.CreateObject onCreate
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

	public delegate void CreateObject(GameObject createdObject);

	private GameObject objectRoot;

	private Dictionary<string, Stack<GameObject>> objectPool;

	private Dictionary<string, ObjectPool.ObjectInfo> objectInfos;

	/// <summary>
	/// Maps a GameObject instance ID to the key it was created for; only InstantiateObject fills
	/// it.
	/// </summary>
	private Dictionary<int, ObjectPool.ManagedObject> managedObjects;

	public GameObject Init(string rootName, GameObject parent = null)
	{
		this.objectPool = new Dictionary<string, Stack<GameObject>>();
		this.objectInfos = new Dictionary<string, ObjectPool.ObjectInfo>();
		this.managedObjects = new Dictionary<int, ObjectPool.ManagedObject>();
		this.objectRoot = new GameObject(rootName);
		if (parent != null)
		{
			this.objectRoot.transform.SetParent(parent.transform, false);
		}
		return this.objectRoot;
	}

	public void Destroy()
	{
		// Destroys every object the pool has created, including ones currently handed out by Pop,
		// then the root; the dictionaries are nulled afterwards, so later calls fail.
		Dictionary<int, ObjectPool.ManagedObject>.Enumerator enumerator = this.managedObjects.GetEnumerator();
		while (enumerator.MoveNext())
		{
			UnityEngine.Object.Destroy(enumerator.Current.Value.managedObject);
		}
		UnityEngine.Object.Destroy(this.objectRoot);
		this.objectPool = null;
		this.objectInfos = null;
		this.managedObjects = null;
	}

	public void Prepare(string keyName, string bundle, string path, string name, ObjectPool.CreateObject onCreate = null, int prepareCount = 0)
	{
		ObjectPool.ObjectInfo objectInfo = new ObjectPool.ObjectInfo();
		objectInfo.bundle = bundle;
		objectInfo.path = path;
		objectInfo.name = name;
		objectInfo.onCreate = onCreate;
		// Dictionary.Add throws on a key that is already prepared, before objectInfos is touched.
		this.objectPool.Add(keyName, new Stack<GameObject>());
		if (prepareCount > 0)
		{
			objectInfo.loadedObject = ResourceLoader.Load<GameObject>(bundle, path, name, ResourceLoader.eResourceLocation.External);
			for (int i = 0; i < prepareCount; i++)
			{
				GameObject gameObject = this.InstantiateObject(objectInfo.loadedObject, keyName, objectInfo.onCreate);
				ExObject.SetActive(gameObject, false);
				this.objectPool[keyName].Push(gameObject);
			}
		}
		else
		{
			// With no warm-up count the prefab is not loaded now; the first Pop that finds the
			// stack empty loads it.
			objectInfo.loadedObject = null;
		}
		this.objectInfos.Add(keyName, objectInfo);
	}

	public void Prepare(string keyName, GameObject loadedObject, int prepareCount = 0)
	{
		ObjectPool.ObjectInfo objectInfo = new ObjectPool.ObjectInfo();
		objectInfo.bundle = null;
		objectInfo.path = null;
		objectInfo.name = null;
		objectInfo.onCreate = null;
		objectInfo.loadedObject = loadedObject;
		this.objectPool.Add(keyName, new Stack<GameObject>());
		for (int i = 0; i < prepareCount; i++)
		{
			GameObject gameObject = this.InstantiateObject(objectInfo.loadedObject, keyName, objectInfo.onCreate);
			ExObject.SetActive(gameObject, false);
			this.objectPool[keyName].Push(gameObject);
		}
		this.objectInfos.Add(keyName, objectInfo);
	}

	public GameObject Pop(string keyName)
	{
		if (this.objectPool.ContainsKey(keyName))
		{
			if (this.objectPool[keyName].Count > 0)
			{
				GameObject gameObject = this.objectPool[keyName].Pop();
				ExObject.SetActive(gameObject.gameObject, true);
				return gameObject;
			}
			// The stack is empty, so the prefab is loaded if needed and a new instance is built
			// and returned without passing through the stack.
			if (this.objectInfos[keyName].loadedObject == null)
			{
				this.objectInfos[keyName].loadedObject = ResourceLoader.Load<GameObject>(this.objectInfos[keyName].bundle, this.objectInfos[keyName].path, this.objectInfos[keyName].name, ResourceLoader.eResourceLocation.External);
			}
			return this.InstantiateObject(this.objectInfos[keyName].loadedObject, keyName, this.objectInfos[keyName].onCreate);
		}
		return null;
	}

	public void Push(GameObject returnObject)
	{
		// Objects the pool did not create are ignored silently; accepted ones are deactivated and
		// moved under the root before being stacked under their original key.
		if (this.managedObjects.ContainsKey(returnObject.GetInstanceID()))
		{
			ExObject.SetActive(returnObject, false);
			returnObject.transform.SetParent(this.objectRoot.transform, false);
			this.objectPool[this.managedObjects[returnObject.GetInstanceID()].keyname].Push(returnObject);
		}
	}

	private GameObject InstantiateObject(GameObject loadedObject, string keyName, ObjectPool.CreateObject onCreate = null)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(loadedObject);
		// onCreate runs before the object is moved under the root, so it sees the freshly
		// instantiated object.
		if (onCreate != null)
		{
			onCreate(gameObject);
		}
		gameObject.transform.SetParent(this.objectRoot.transform, false);
		this.managedObjects.Add(gameObject.GetInstanceID(), new ObjectPool.ManagedObject
		{
			keyname = keyName,
			managedObject = gameObject
		});
		return gameObject;
	}
}
