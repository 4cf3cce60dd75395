// Part of the headless stand-in for the Unity engine: UnityEngine.Time. Time advances a fixed step a
// frame (Host.FrameStep), scaled by timeScale; real time advances the same step, unscaled, so runs
// are repeatable.
namespace UnityEngine
{
	public static class Time
	{
		static double now;
		static double realNow;
		static float scale = 1f;

		internal static double timeExact { get { return now; } }
		internal static double realtimeExact { get { return realNow; } }

		public static float time { get { return (float)now; } }
		public static float deltaTime { get { return Headless.Host.FrameStep * scale; } }
		public static float unscaledDeltaTime { get { return Headless.Host.FrameStep; } }
		public static float realtimeSinceStartup { get { return (float)realNow; } }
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
	}
}
