// Stand-in for the uTools tween library: uTools.TweenPosition moves its object's local position
// from one point to another.
using UnityEngine;

namespace uTools
{
	public class TweenPosition : Tween<Vector3>
	{
		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = Vector3.Lerp(from, to, factor);
			transform.localPosition = value;
		}

		public static TweenPosition Begin(GameObject go, Vector3 from, Vector3 to, float duration, float delay = 0f)
		{
			TweenPosition comp = Tweener.Begin<TweenPosition>(go, duration);
			comp.value = from;
			comp.from = from;
			comp.to = to;
			comp.delay = delay;

			if (duration <= 0f)
			{
				comp.Sample(1f, true);
				comp.enabled = false;
			}

			return comp;
		}
	}
}
