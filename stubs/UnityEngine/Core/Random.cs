// Part of the headless stand-in for the Unity engine: UnityEngine.Random, seeded (fixed seed by default so runs repeat).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random(0);

		/// <summary>A float in [0, 1], both ends included as in Unity.</summary>
		public static float value { get { return (float)(generator.Next(0, 16777217) / 16777216.0); } }

		/// <summary>Min included, max excluded (returns min when max &lt;= min).</summary>
		public static int Range(int min, int max)
		{
			if (max <= min) return min;
			return generator.Next(min, max);
		}

		/// <summary>Min and max both included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * value; }
	}
}
