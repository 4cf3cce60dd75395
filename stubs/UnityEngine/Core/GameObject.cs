// Part of the headless stand-in for the Unity engine: UnityEngine.GameObject. A GameObject either
// lives in the scene or is an asset (a prefab loaded by Resources.Load, which only Instantiate brings
// into the scene). A placeholder (missing art) answers look-ups of missing children and components by
// making them; see Placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Components live in a list headed by the transform, and look-ups scan it in order. Unlike
	/// Unity, on a placeholder a missing component asked for by GetComponent or
	/// GetComponentInChildren is created and returned instead of null. A new non-asset object adds
	/// itself to the engine's scene list.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform ownTransform;
		internal bool isAsset;
		internal bool placeholder;
		internal bool dontDestroyOnLoad;
		bool activeFlag = true;
		int layerValue;
		string tagValue = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false, false) { }
		public GameObject(string name, params Type[] components) : this(name, false, false)
		{
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool asset, bool rectTransform)
		{
			this.name = name;
			isAsset = asset;
			ownTransform = rectTransform ? new RectTransform() : new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			if (!asset) Engine.sceneObjects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy
		{
			get
			{
				if (!activeFlag) return false;
				Transform parent = ownTransform.parentTransform;
				return parent == null || parent.owner.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			bool was = activeInHierarchy;
			activeFlag = value;
			Engine.ActiveChanged(this, was);
		}

		internal void SetActiveQuietly(bool value) { activeFlag = value; }

		public int layer { get { return layerValue; } set { layerValue = value; } }
		/// <summary>
		/// Any tag string is stored here, where Unity rejects a tag that is not defined in its tag
		/// list.
		/// </summary>
		public string tag { get { return tagValue; } set { tagValue = value; } }

		// ---- components ----

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type componentType)
		{
			if (componentType == null) throw new ArgumentNullException("componentType");
			if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract || componentType.IsInterface)
			{
				Debug.LogError("AddComponent asking for invalid type '" + componentType.Name + "'");
				return null;
			}
			if (componentType == typeof(Transform)) return null;
			if (componentType == typeof(RectTransform))
			{
				if (!(ownTransform is RectTransform)) ownTransform.ReplaceWithRectTransform();
				return ownTransform;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Cloner.EmptySerializedCollections(c);
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
			if (c is Behaviour && !isAsset) Engine.Added((Behaviour)c);
		}

		/// <summary>The first component of the type, with no placeholder rule.</summary>
		internal Component FindComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(Type type)
		{
			Component c = FindComponent(type);
			if (c == null && Placeholders.Answers(this, type)) c = Placeholders.Referencing(AddComponent(type));
			return c;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public bool TryGetComponent<T>(out T component)
		{
			component = (T)(object)FindComponent(typeof(T));
			return component != null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			GetComponents(list);
			return list.ToArray();
		}
		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in components)
				if (c is T) results.Add((T)(object)c);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(type, includeInactive, found, true);
			if (found.Count > 0) return found[0];
			if (Placeholders.Answers(this, type)) return Placeholders.Referencing(AddComponent(type));
			// An object of the code's own holding missing art (a model placeholder under the unit's root): the art answers.
			GameObject art = Placeholders.Below(this, includeInactive);
			// If the object itself does not answer, the object that Placeholders.Below finds is
			// asked, and the new component goes on that object rather than on this one; Unity
			// would give null.
			return art != null && Placeholders.Answers(art, type) ? Placeholders.Referencing(art.AddComponent(type)) : null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			List<Component> found = new List<Component>();
			CollectInChildren(typeof(T), includeInactive, found, false);
			results.Clear();
			foreach (Component c in found) results.Add((T)(object)c);
		}

		/// <summary>The object called on is always searched; below it, inactive objects only when includeInactive (the lobby screens look up the children of a root they have just deactivated).</summary>
		void CollectInChildren(Type type, bool includeInactive, List<Component> found, bool firstOnly)
		{
			foreach (Component c in components)
			{
				if (!type.IsInstanceOfType(c)) continue;
				found.Add(c);
				if (firstOnly) return;
			}
			foreach (Transform child in ownTransform.children)
			{
				if (includeInactive || child.owner.activeSelf) child.owner.CollectInChildren(type, includeInactive, found, firstOnly);
				if (firstOnly && found.Count > 0) return;
			}
		}

		public Component GetComponentInParent(Type type)
		{
			for (Transform t = ownTransform; t != null; t = t.parentTransform)
			{
				if (!t.owner.activeInHierarchy) continue;
				Component c = t.owner.FindComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		// ---- messages ----

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && Messages.Send(c, methodName, value, true)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// ---- look-ups ----

		/// <summary>The first active scene object of that name; "A/B" is a path (a leading "/" anchors it at a root).</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			bool anchored = name.StartsWith("/");
			foreach (GameObject go in Engine.sceneObjects)
			{
				if (go.destroyed || !go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.ownTransform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t.parentTransform;
					match = t != null && t.owner.name == parts[i];
				}
				if (match && (!anchored || t.parentTransform == null)) return go;
			}
			return null;
		}
	}
}
