// Stand-in for the uTools tween library: uTools.TweenPath moves its object's local position along
// a list of points, at an even pace over the whole length (the factor 0 is the first point, 1 the
// last). With no points it leaves the object where it is.
using UnityEngine;

namespace uTools
{
	public class TweenPath : Tweener
	{
		public Vector3[] path = new Vector3[0];

		protected override void OnUpdate(float factor, bool isFinished)
		{
			if (path == null || path.Length == 0)
				return;
			float length = 0f;
			for (int i = 1; i < path.Length; ++i)
				length += Vector3.Distance(path[i - 1], path[i]);
			float along = Mathf.Clamp01(factor) * length;
			for (int i = 1; i < path.Length; ++i)
			{
				float part = Vector3.Distance(path[i - 1], path[i]);
				if (along <= part && part > 0f)
				{
					transform.localPosition = Vector3.Lerp(path[i - 1], path[i], along / part);
					return;
				}
				along -= part;
			}
			transform.localPosition = path[path.Length - 1];
		}
	}
}
