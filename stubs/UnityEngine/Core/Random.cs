// Part of the headless stand-in for the Unity engine: UnityEngine.Random, seeded (fixed seed by default so runs repeat).
namespace UnityEngine
{
	public static class Random
	{
		static int currentSeed = 0;
		static System.Random generator = new System.Random(0);

		public static void InitState(int seed)
		{
			currentSeed = seed;
			generator = new System.Random(seed);
		}

		public static int seed
		{
			get { return currentSeed; }
			set { InitState(value); }
		}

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

		public static Vector2 insideUnitCircle
		{
			get
			{
				float angle = Range(0f, 2f * Mathf.PI);
				float radius = Mathf.Sqrt(value);
				return new Vector2(Mathf.Cos(angle) * radius, Mathf.Sin(angle) * radius);
			}
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f) return v;
				}
			}
		}
	}
}
