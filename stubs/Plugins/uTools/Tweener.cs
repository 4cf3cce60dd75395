// Stand-in for the uTools tween library's base class uTools.Tweener (the library ships as plug-in
// sources; only the client's uTools/Tween.cs part is present). A Tweener runs while it is enabled:
// after its delay it moves its factor from 0 to 1 (or back, when played in reverse) over duration
// seconds of game time (Time.deltaTime, or Time.unscaledDeltaTime when ignoreTimeScale is set),
// and hands the factor to OnUpdate through Sample. Style Once stops at the end, samples the end
// state with isFinished set, disables the component and calls onFinished; Loop starts over;
// PingPong turns round at each end.
using System;
using UnityEngine;

namespace uTools
{
	public enum Style
	{
		Once,
		Loop,
		PingPong,
	}

	public abstract class Tweener : MonoBehaviour
	{
		public Style style = Style.Once;
		public float delay = 0f;
		public float duration = 1f;
		public bool ignoreTimeScale = true;
		public int tweenGroup = 0;
		public Action onFinished;

		float factor;
		int direction = 1;
		float delayLeft;
		bool started;

		// Adds the tween component to go, or reuses the one it has, and starts it from the
		// beginning, playing forward for duration seconds.
		public static T Begin<T>(GameObject go, float duration) where T : Tweener
		{
			T comp = go.GetComponent<T>();
			if (comp == null)
				comp = go.AddComponent<T>();
			comp.duration = duration;
			comp.direction = 1;
			comp.factor = 0f;
			comp.started = false;
			comp.enabled = true;
			return comp;
		}

		protected abstract void OnUpdate(float factor, bool isFinished);

		public void Sample(float factor, bool isFinished)
		{
			OnUpdate(factor, isFinished);
		}

		// Plays from the current point, forward (towards to) or in reverse (towards from); the
		// delay runs again first.
		public void Play(bool forward = true)
		{
			direction = forward ? 1 : -1;
			started = false;
			enabled = true;
		}

		public void PlayForward() { Play(true); }

		public void PlayReverse() { Play(false); }

		// Rewinds to the start of the current direction and shows that state; the delay runs
		// again on the next play.
		public void ResetToBeginning()
		{
			started = false;
			factor = direction > 0 ? 0f : 1f;
			Sample(factor, false);
		}

		void Update()
		{
			float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
			if (!started)
			{
				started = true;
				delayLeft = delay;
			}
			if (delayLeft > 0f)
			{
				delayLeft -= delta;
				if (delayLeft > 0f)
					return;
				delta = -delayLeft;
				delayLeft = 0f;
			}

			factor += (duration > 0f ? delta / duration : 1f) * direction;
			bool finished = false;
			if (factor > 1f || factor < 0f)
			{
				if (style == Style.Loop)
				{
					factor -= Mathf.Floor(factor);
				}
				else if (style == Style.PingPong)
				{
					factor = factor > 1f ? 2f - factor : -factor;
					direction = -direction;
				}
				else
				{
					factor = Mathf.Clamp01(factor);
					finished = true;
				}
			}

			Sample(factor, finished);
			if (finished)
			{
				enabled = false;
				if (onFinished != null)
					onFinished();
			}
		}
	}
}
