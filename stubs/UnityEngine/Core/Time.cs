// Part of the headless stand-in for the Unity engine: UnityEngine.Time. Time advances a fixed step a
// frame (Host.FrameStep), scaled by timeScale; real time advances the same step, unscaled, so runs
// are repeatable.
namespace UnityEngine
{
	public static class Time
	{
		static double now;
		static double realNow;
		static double sceneLoadedAt;
		static float scale = 1f;

		internal static double timeExact { get { return now; } }
		internal static double realtimeExact { get { return realNow; } }

		public static float time { get { return (float)now; } }
		public static float timeSinceLevelLoad { get { return (float)(now - sceneLoadedAt); } }
		public static float deltaTime { get { return Headless.Host.FrameStep * scale; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float unscaledTime { get { return (float)realNow; } }
		public static float unscaledDeltaTime { get { return Headless.Host.FrameStep; } }
		public static float realtimeSinceStartup { get { return (float)realNow; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime { get { return (float)now; } }
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static int frameCount { get { return Headless.Host.FrameCount; } }
		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}

		internal static void Advance(float step)
		{
			now += step * scale;
			realNow += step;
		}

		internal static void SceneLoaded() { sceneLoadedAt = now; }
	}
}
