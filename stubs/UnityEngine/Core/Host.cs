// Part of the headless stand-in for the Unity engine: the host's side of the engine. The host (the
// Player) names the folders, registers the scenes, runs the frames and sets the input between frames.
// Everything runs on the caller's thread (only WWW downloads run on a background task).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Headless
{
	public static class Host
	{
		static string dataFolder = Path.Combine(Path.GetTempPath(), "headless-unity-data");
		static int mainThread = -1;
		static bool quitSent;

		/// <summary>The folder Resources.Load reads (002_Facebook/Assets/Resources).</summary>
		public static string ResourcesFolder { get; set; } = "Assets/Resources";

		/// <summary>Application.persistentDataPath and the PlayerPrefs file; created if missing.</summary>
		public static string DataFolder
		{
			get
			{
				Directory.CreateDirectory(dataFolder);
				return dataFolder;
			}
			set
			{
				dataFolder = Path.GetFullPath(value);
				Directory.CreateDirectory(dataFolder);
				PlayerPrefs.Reset();
			}
		}

		/// <summary>Seconds of game time (and of real time) per frame.</summary>
		public static float FrameStep { get; set; } = 1f / 30f;

		/// <summary>Frames begun so far (Time.frameCount).</summary>
		public static int FrameCount { get; private set; }

		/// <summary>Set by Application.Quit: the host's loop stops.</summary>
		public static bool QuitRequested { get; set; }

		public static void RegisterScene(string name, Action build) { Engine.sceneBuilders[name] = build; }

		/// <summary>Builds the first scene at once (its scripts get Awake and OnEnable now, Start in the first frame).</summary>
		public static void LoadFirstScene(string name)
		{
			MarkMainThread();
			Engine.LoadSceneNow(name);
		}

		/// <summary>Runs one frame in Unity's order.</summary>
		public static void Frame()
		{
			MarkMainThread();
			FrameCount++;
			WWW.FinishDownloads();
			Engine.ApplyPendingScene();
			Engine.StartPhase();
			Input.BeginFrame();
			Engine.UpdatePhase("Update");
			Coroutines.RunAfterUpdate();
			Invokes.Run();
			Engine.UpdatePhase("LateUpdate");
			Coroutines.RunEndOfFrame();
			Engine.DestroyPhase();
			Engine.Sweep();
			if (QuitRequested && !quitSent)
			{
				quitSent = true;
				Engine.SendToAll("OnApplicationQuit", null);
			}
			Time.Advance(FrameStep);
		}

		// ---- input, set between frames ----

		/// <summary>The pointer's screen position (Input.mousePosition, touches).</summary>
		public static Vector3 PointerPosition { get; set; }

		/// <summary>The object under the pointer, for Physics.Raycast and the UI hit test; null = nothing.</summary>
		public static GameObject PointerTarget { get; set; }

		/// <summary>GetMouseButtonDown(0) is true in the next frame only; GetMouseButton(0) until PointerUp.</summary>
		public static void PointerDown() { Input.pendingDown = true; }

		/// <summary>GetMouseButtonUp(0) is true in the next frame only.</summary>
		public static void PointerUp() { Input.pendingUp = true; }

		/// <summary>GetKeyDown(key) is true in the next frame only.</summary>
		public static void KeyDown(KeyCode key) { Input.pendingKeys.Add(key); }

		// ---- looking at the scene ----

		/// <summary>The live root objects (scene and DontDestroyOnLoad), in creation order.</summary>
		public static IEnumerable<GameObject> Roots() { return Engine.Roots(); }

		/// <summary>Calls that message (e.g. OnApplicationPause with true) on every live MonoBehaviour that has it.</summary>
		public static void SendMessageToAll(string method, object arg) { Engine.SendToAll(method, arg); }

		internal static bool OnMainThread { get { return mainThread == -1 || mainThread == Environment.CurrentManagedThreadId; } }

		static void MarkMainThread()
		{
			if (mainThread == -1) mainThread = Environment.CurrentManagedThreadId;
		}
	}
}
