// Part of the headless stand-in for the Unity engine: the live scene objects, the scripts' life cycle
// (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), destruction at the end of the
// frame, scene loading and the object look-ups. Driven frame by frame by UnityEngine.Headless.Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Engine
	{
		/// <summary>The scene GameObjects (not assets), in creation order; destroyed ones are swept at frame end.</summary>
		internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
		/// <summary>The scene Behaviours, in creation order.</summary>
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();

		static int holdDepth;
		static readonly List<Behaviour> held = new List<Behaviour>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();

		internal static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		internal static string activeSceneName = "";
		static string pendingScene;
		static AsyncOperation pendingOperation;

		// ---- life cycle ----

		/// <summary>A Behaviour was added to a scene object: Awake and OnEnable now, or once the scene or clone is built.</summary>
		internal static void Added(Behaviour b)
		{
			behaviours.Add(b);
			if (holdDepth > 0)
			{
				b.wakeHeld = true;
				held.Add(b);
				return;
			}
			if (b.owner.activeInHierarchy) Activate(b);
		}

		/// <summary>Holds Awake/OnEnable of new scripts until Release (a scene or a clone is being built whole).</summary>
		internal static void Hold() { holdDepth++; }
		internal static void Release()
		{
			if (--holdDepth > 0) return;
			Behaviour[] list = held.ToArray();
			held.Clear();
			foreach (Behaviour b in list) b.wakeHeld = false;
			foreach (Behaviour b in list)
				if (!b.destroyed && b.owner.activeInHierarchy) Activate(b);
		}

		static void Activate(Behaviour b)
		{
			if (!b.awakeCalled)
			{
				b.awakeCalled = true;
				Messages.Send(b, "Awake");
			}
			if (b.enabled && !b.enableCalled && !b.destroyed && b.owner.activeInHierarchy)
			{
				b.enableCalled = true;
				Messages.Send(b, "OnEnable");
			}
		}

		static void Deactivate(Behaviour b, bool stopCoroutines)
		{
			if (b.enableCalled)
			{
				b.enableCalled = false;
				Messages.Send(b, "OnDisable");
			}
			if (stopCoroutines && b is MonoBehaviour) Coroutines.StopAllOf((MonoBehaviour)b);
		}

		/// <summary>Called when a GameObject's activeInHierarchy may have changed (SetActive, SetParent).</summary>
		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			if (go.isAsset) return;
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			List<Behaviour> list = BehavioursUnder(go, !now);
			foreach (Behaviour b in list)
			{
				if (b.destroyed) continue;
				if (now)
				{
					if (!b.wakeHeld && b.owner.activeInHierarchy) Activate(b);
				}
				else if (!b.owner.activeInHierarchy) Deactivate(b, true);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (b.owner == null || b.owner.isAsset || b.destroyed || !b.awakeCalled || !b.owner.activeInHierarchy) return;
			if (b.enabled && !b.enableCalled)
			{
				b.enableCalled = true;
				Messages.Send(b, "OnEnable");
			}
			else if (!b.enabled && b.enableCalled)
			{
				b.enableCalled = false;
				Messages.Send(b, "OnDisable");
			}
		}

		/// <summary>The Behaviours of the object and its descendants, parents first (only active branches unless all).</summary>
		static List<Behaviour> BehavioursUnder(GameObject go, bool all)
		{
			List<Behaviour> list = new List<Behaviour>();
			Collect(go, all, list);
			return list;
		}

		static void Collect(GameObject go, bool all, List<Behaviour> list)
		{
			if (!all && !go.activeSelf) return;
			foreach (Component c in go.components)
				if (c is Behaviour) list.Add((Behaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				Collect(child.gameObject, all, list);
		}

		// ---- frame phases ----

		internal static void StartPhase()
		{
			for (int i = 0; i < behaviours.Count; i++)
			{
				Behaviour b = behaviours[i];
				if (b.startCalled || !b.enableCalled || b.destroyed) continue;
				b.startCalled = true;
				Messages.Send(b, "Start");
			}
		}

		internal static void UpdatePhase(string message)
		{
			foreach (Behaviour b in behaviours.ToArray())
				if (b.startCalled && b.enableCalled && !b.destroyed) Messages.Send(b, message);
		}

		internal static void SendToAll(string message, object argument)
		{
			foreach (Behaviour b in behaviours.ToArray())
				if (!b.destroyed && b is MonoBehaviour) Messages.Send(b, message, argument, true);
		}

		// ---- destruction ----

		internal static void MarkForDestroy(Object obj, float delay)
		{
			if (obj is GameObject && ((GameObject)obj).isAsset || obj is Component && ((Component)obj).owner != null && ((Component)obj).owner.isAsset)
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
				return;
			}
			doomed.Add(new KeyValuePair<Object, double>(obj, Time.timeExact + delay));
		}

		/// <summary>
		/// This runs after LateUpdate and after the WaitForEndOfFrame coroutines, so such a
		/// coroutine still sees objects destroyed in this frame. In Unity they are already gone by
		/// then, because destruction happens before rendering.
		/// </summary>
		internal static void DestroyPhase()
		{
			if (doomed.Count == 0) return;
			List<KeyValuePair<Object, double>> due = doomed.FindAll(d => d.Value <= Time.timeExact + 1E-05);
			doomed.RemoveAll(d => d.Value <= Time.timeExact + 1E-05);
			foreach (KeyValuePair<Object, double> d in due) DestroyNow(d.Key);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject) DestroyGameObject((GameObject)obj);
			else if (obj is Transform) Debug.LogError("Destroying the transform component is not allowed.");
			else if (obj is Component) DestroyComponent((Component)obj);
			else obj.destroyed = true;
		}

		static void DestroyGameObject(GameObject go)
		{
			List<Behaviour> list = BehavioursUnder(go, true);
			foreach (Behaviour b in list) Deactivate(b, false);
			foreach (Behaviour b in list)
				if (b.awakeCalled && !b.destroyed) Messages.Send(b, "OnDestroy");
			Transform parent = go.transform.parentTransform;
			if (parent != null) parent.children.Remove(go.transform);
			go.transform.parentTransform = null;
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour) ForgetScript((MonoBehaviour)c);
			}
			foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
		}

		static void DestroyComponent(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b != null)
			{
				Deactivate(b, false);
				if (b.awakeCalled) Messages.Send(b, "OnDestroy");
			}
			c.destroyed = true;
			if (c.owner != null) c.owner.components.Remove(c);
			if (c is MonoBehaviour) ForgetScript((MonoBehaviour)c);
		}

		static void ForgetScript(MonoBehaviour m)
		{
			Coroutines.StopAllOf(m);
			Invokes.Cancel(m, null);
		}

		/// <summary>Drops destroyed objects from the lists (end of frame).</summary>
		internal static void Sweep()
		{
			sceneObjects.RemoveAll(g => g.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			Coroutines.Sweep();
		}

		// ---- scenes ----

		internal static void RequestScene(string name, AsyncOperation operation)
		{
			pendingScene = name;
			pendingOperation = operation;
		}

		/// <summary>Applies a requested scene load (start of the frame); an async one waits for allowSceneActivation.</summary>
		internal static void ApplyPendingScene()
		{
			if (pendingScene == null) return;
			if (pendingOperation != null)
			{
				pendingOperation.progress = 0.9f;
				if (!pendingOperation.allowSceneActivation) return;
			}
			string name = pendingScene;
			AsyncOperation operation = pendingOperation;
			pendingScene = null;
			pendingOperation = null;
			LoadSceneNow(name);
			if (operation != null) operation.Complete();
		}

		internal static void LoadSceneNow(string name)
		{
			Action build;
			if (!sceneBuilders.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return;
			}
			foreach (GameObject root in sceneObjects.ToArray())
				if (!root.destroyed && root.transform.parentTransform == null && !root.dontDestroyOnLoad) DestroyGameObject(root);
			doomed.RemoveAll(d => d.Key.destroyed);
			Sweep();
			activeSceneName = name;
			Hold();
			try
			{
				build();
			}
			finally
			{
				Release();
			}
		}

		// ---- look-ups ----

		internal static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in sceneObjects)
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) return go;
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		internal static IEnumerable<GameObject> Roots()
		{
			foreach (GameObject go in sceneObjects.ToArray())
				if (!go.destroyed && go.transform.parentTransform == null) yield return go;
		}
	}
}
