/*
 * Interpolates Vector3 and Vector2 values between from and to by the factor that the Tween base
 * passes to OnUpdate, and applies the result to nothing, to a panel's sizeDelta, to a local
 * rotation or to a local scale. Each static Begin gets the component through Tweener.Begin and
 * seeds value, from, to and delay. For a duration of zero or less, Begin samples at factor 1 with
 * the finished flag set and then disables the component.
 */
using UnityEngine;
using uTools;

namespace uTools {
    public class TweenVector3 : Tween<Vector3> {
        protected override void OnUpdate (float factor, bool isFinished) {
			// This is an unclamped linear blend, so from (0,0,0) to (10,0,0) at factor 0.25 gives
			// (2.5,0,0), and a factor above 1 goes past to. The result is stored in value only.
			this.value = this.from + factor * (to - from);
		}

		static public TweenVector3 Begin (GameObject go, Vector3 from, Vector3 to, float duration, float delay) {
			TweenVector3 comp = Tweener.Begin<TweenVector3>(go, duration);
			comp.value = from;
			comp.from = from;
			comp.to = to;
			comp.delay = delay;

			// A zero or negative duration cannot be stepped over time, so the end state is sampled
			// at once and the component is switched off.
			if (duration <= 0f) {
				comp.Sample(1f, true);
				comp.enabled = false;
			}

			return comp;
		}

    }

    public class TweenRect : Tween<Vector2> {
        private RectTransform mRectTransform;

        /// <summary>
        /// Fetches the RectTransform on first use and reuses it on later frames.
        /// </summary>
        public RectTransform cacheRectTransform {
            get {
                if (mRectTransform == null) {
                    mRectTransform = GetComponent<RectTransform>();
                }
                return mRectTransform;
            }
        }

        protected override void OnUpdate (float factor, bool isFinished) {
			// From (100,50) to (200,50) at factor 0.5 this sets sizeDelta to (150,50).
			value = from + factor * (to - from);
            cacheRectTransform.sizeDelta = value;
		}

		static public TweenRect Begin (RectTransform go, Vector2 from, Vector2 to, float duration, float delay) {
			TweenRect comp = Tweener.Begin<TweenRect>(go.gameObject, duration);
			comp.value = from;
			comp.from = from;
			comp.to = to;
			comp.delay = delay;

			if (duration <= 0f) {
				comp.Sample(1f, true);
				comp.enabled = false;
			}

			return comp;
		}

    }

    public class TweenRotation : Tween<Vector3>
    {
        /// <summary>
        /// mValue holds Euler angles. Setting value only stores them, and the transform turns on
        /// the next OnUpdate.
        /// </summary>
        Vector3 mValue;
		Transform mTransform;

		/// <summary>
		/// Tween's current value.
		/// </summary>

		public override Vector3 value { get { return mValue; } set { mValue = value; } }

		/// <summary>
		/// Cache the transform.
		/// </summary>

		Transform cachedTransform
		{
			get
			{
				if (mTransform == null) mTransform = transform;
				return mTransform;
			}
		}

		/// <summary>
		/// Tween's current value.
		/// </summary>

		Quaternion QuaternionValue { get { return cachedTransform.localRotation; } set { cachedTransform.localRotation = value; } }

		/// <summary>
		/// Tween the value.
		/// </summary>

		protected override void OnUpdate (float _factor, bool _isFinished) 
		{
			// Euler angles are lerped instead of rotations, and Vector3.Lerp clamps the factor to
			// 0..1. From (0,0,0) to (0,360,0) at 0.5 gives (0,180,0), so a full turn plays instead
			// of no motion.
			mValue = Vector3.Lerp(from, to, _factor);
			QuaternionValue = Quaternion.Euler( mValue ) ;
		}

		/// <summary>
		/// Start the tweening operation.
		/// </summary>

		static public TweenRotation Begin (GameObject go, Vector3 from, Vector3 to, float duration = 1f, float delay = 0f) 
        {
			TweenRotation comp = Tweener.Begin<TweenRotation>(go, duration);
			comp.value = from;
			comp.from = from;
			comp.to = to;
			comp.duration = duration;
			comp.delay = delay;

			if (duration <= 0f) {
				comp.Sample(1f, true);
				comp.enabled = false;
			}

			return comp;
		}
    }

    public class TweenScale : Tween<Vector3>
    {
        /// <summary>
        /// The value setter also writes localScale, so when Begin assigns from, the scale snaps to
        /// it before any delay passes.
        /// </summary>
        Vector3 mValue;
        Transform mTransform;

        /// <summary>
        /// Cache the transform.
        /// </summary>

        Transform cachedTransform
        {
            get
            {
                if (mTransform == null) mTransform = transform;
                return mTransform;
            }
        }

        /// <summary>
        /// Tween's current value.
        /// </summary>

        public override Vector3 value { get { return mValue; } set { mValue = value; cachedTransform.localScale = value; } }

        /// <summary>
        /// Tween the value.
        /// </summary>

        protected override void OnUpdate (float factor, bool isFinished) { value = from + factor * (to - from); }


        static public TweenScale Begin (GameObject go, Vector3 from, Vector3 to, float duration = 1f, float delay = 0f) {
            TweenScale comp = Tweener.Begin<TweenScale>(go, duration);
            comp.value = from;
            comp.from = from;
            comp.to = to;
            comp.duration = duration;
            comp.delay = delay;

            if (duration <= 0f) {
                comp.Sample(1f, true);
                comp.enabled = false;
            }

            return comp;
        }
    }
}
