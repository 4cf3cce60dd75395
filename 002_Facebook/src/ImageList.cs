/*
 * Holds an array of textures assigned in the inspector; it adds no behavior.
 */
using UnityEngine;

/// <summary>
/// 이미지 리스트
/// </summary>
public class ImageList : MonoBehaviour {

	public Texture2D[] images;
}
