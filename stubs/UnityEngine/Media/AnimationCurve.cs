// Part of the headless stand-in for the Unity engine: UnityEngine.AnimationCurve, as the client makes
// it: an ease-in-out curve between two keys.
namespace UnityEngine
{
	public class AnimationCurve
	{
		readonly float timeStart, valueStart, timeEnd, valueEnd;

		AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			this.timeStart = timeStart;
			this.valueStart = valueStart;
			this.timeEnd = timeEnd;
			this.valueEnd = valueEnd;
		}

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd);
		}

		// Flat tangents at both keys: the smoothstep between them, held beyond the ends.
		public float Evaluate(float time)
		{
			if (timeEnd <= timeStart)
				return time < timeEnd ? valueStart : valueEnd;
			float u = Mathf.Clamp01((time - timeStart) / (timeEnd - timeStart));
			return valueStart + (valueEnd - valueStart) * u * u * (3f - 2f * u);
		}
	}
}
