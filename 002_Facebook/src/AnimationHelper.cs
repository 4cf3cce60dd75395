/*
 * Returns the name of the first playing state, in the component's enumeration order. Returns an
 * empty string when nothing is playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class AnimationHelper
{
	public static string CurrentAnimation(Animation animationComponent)
	{
		if (animationComponent.isPlaying)
		{
			IEnumerator enumerator = animationComponent.GetEnumerator();
			while (enumerator.MoveNext())
			{
				AnimationState animationState = (AnimationState)enumerator.Current;
				if (animationComponent.IsPlaying(animationState.name) == true)
				{
					return animationState.name;
				}
			}
		}
		return string.Empty;
	}
}
