/*
 * Saved lightmap index and scale/offset that LightmapSetter copies onto this object's Renderer.
 */
using UnityEngine;

public class LightmapInfo : MonoBehaviour
{
	public int lightmapIndex;
	public Vector4 lightmapScaleOffset;
}
