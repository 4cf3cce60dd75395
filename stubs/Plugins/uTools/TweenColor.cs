// Stand-in for the uTools tween library: uTools.TweenColor blends from one colour to another and
// shows the result on the UI graphics of its object (UI Text, Image, TextMeshPro text ...).
using UnityEngine;
using UnityEngine.UI;

namespace uTools
{
	public class TweenColor : Tween<Color>
	{
		Graphic[] graphics;

		protected override void OnUpdate(float factor, bool isFinished)
		{
			value = Color.Lerp(from, to, factor);
			if (graphics == null)
				graphics = GetComponents<Graphic>();
			foreach (Graphic graphic in graphics)
				graphic.color = value;
		}

		public static TweenColor Begin(GameObject go, Color from, Color to, float duration, float delay = 0f)
		{
			TweenColor comp = Tweener.Begin<TweenColor>(go, duration);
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
