// Stand-in for the uTools tween library: uTools.TweenAlpha fades between two alpha values and
// shows the result on its object's CanvasGroup when it has one, otherwise on the alpha of its UI
// graphics (UI Text, Image, TextMeshPro text ...).
using UnityEngine;
using UnityEngine.UI;

namespace uTools
{
	public class TweenAlpha : Tween<float>
	{
		CanvasGroup[] groups;
		Graphic[] graphics;

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = Mathf.Lerp(from, to, factor);
			if (groups == null)
			{
				groups = GetComponents<CanvasGroup>();
				graphics = GetComponents<Graphic>();
			}
			if (groups.Length > 0)
			{
				foreach (CanvasGroup group in groups)
					group.alpha = value;
				return;
			}
			foreach (Graphic graphic in graphics)
			{
				Color color = graphic.color;
				color.a = value;
				graphic.color = color;
			}
		}

		public static TweenAlpha Begin(GameObject go, float from, float to, float duration, float delay = 0f)
		{
			TweenAlpha comp = Tweener.Begin<TweenAlpha>(go, duration);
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
