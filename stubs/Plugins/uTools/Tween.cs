// Stand-in for the uTools tween library: uTools.Tween<T>, the base of the value tweens (the
// client's uTools/Tween.cs derives TweenVector3, TweenRect, TweenRotation and TweenScale from it).
// It holds the from and to values and the current value, which subclasses may override.
namespace uTools
{
	public abstract class Tween<T> : Tweener
	{
		public T from;
		public T to;

		T current;

		public virtual T value { get { return current; } set { current = value; } }
	}
}
