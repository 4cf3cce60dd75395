// Part of the headless stand-in for the Unity engine: UnityEngine.AnimationCurve, as the client makes
// it: an ease-in-out curve between two keys, which nothing here evaluates.
namespace UnityEngine
{
	public class AnimationCurve
	{
		AnimationCurve() { }

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve();
		}
	}
}
