/*
 * Serializable pairing of an animation name with its sequence of sprites.
 */
using UnityEngine;

[System.Serializable]
public class AnimSpriteSet
{
	public string AnimationName;

	public Sprite[] Anim_Sprites;
}
