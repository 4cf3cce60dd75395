// Part of the headless stand-in for the Unity engine: UnityEngine.Input. It reports what the host's
// input says (Host.PointerDown/PointerUp/PointerPosition/KeyDown): one mouse button, and the same
// pointer as a single touch.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// BeginFrame latches the host's pending presses and keys into per-frame flags once per frame.
	/// mousePosition instead reads the host's pointer directly, so it can change between frames
	/// while the touch position stays fixed for the frame.
	/// </summary>
	public static class Input
	{
		internal static bool pendingDown;
		internal static bool pendingUp;
		internal static readonly List<KeyCode> pendingKeys = new List<KeyCode>();

		static bool downThisFrame;
		static bool upThisFrame;
		static bool held;
		static readonly List<KeyCode> keysThisFrame = new List<KeyCode>();
		static Vector3 lastPosition;
		static Vector3 framePosition;

		/// <summary>Moves the host's input of the last frames into this frame's edge flags.</summary>
		internal static void BeginFrame()
		{
			downThisFrame = pendingDown;
			upThisFrame = pendingUp;
			pendingDown = pendingUp = false;
			if (downThisFrame) held = true;
			if (upThisFrame) held = false;
			keysThisFrame.Clear();
			keysThisFrame.AddRange(pendingKeys);
			pendingKeys.Clear();
			lastPosition = framePosition;
			framePosition = Headless.Host.PointerPosition;
		}

		public static Vector3 mousePosition { get { return Headless.Host.PointerPosition; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && downThisFrame; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && upThisFrame; }
		public static bool GetMouseButton(int button) { return button == 0 && (held || downThisFrame); }

		public static bool GetKeyDown(KeyCode key) { return keysThisFrame.Contains(key); }

		public static int touchCount { get { return downThisFrame || held || upThisFrame ? 1 : 0; } }
		public static Touch[] touches { get { return touchCount == 0 ? new Touch[0] : new[] { GetTouch(0) }; } }

		public static Touch GetTouch(int index)
		{
			if (index != 0 || touchCount == 0) throw new System.ArgumentException("Index out of bounds.");
			TouchPhase phase = downThisFrame ? TouchPhase.Began
				: upThisFrame ? TouchPhase.Ended
				: framePosition != lastPosition ? TouchPhase.Moved : TouchPhase.Stationary;
			// tapCount is always 1 here, where Unity counts repeated taps.
			return new Touch
			{
				fingerId = 0,
				position = framePosition,
				rawPosition = framePosition,
				deltaPosition = downThisFrame ? Vector2.zero : (Vector2)(framePosition - lastPosition),
				deltaTime = Time.deltaTime,
				tapCount = 1,
				phase = phase,
			};
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3 }
}
