/*
 * Sets a material's blend factors, depth writing, shader keywords and render queue to match one of
 * four blend modes, in one static call made whenever the mode changes.
 */
using UnityEngine;

public class MaterialBlendMode
{
	public enum BlendMode
	{
		Opaque,
		Cutout,
		Fade,
		Transparent
	}

	public static void SetupMaterialWithBlendMode(Material material, MaterialBlendMode.BlendMode blendMode)
	{
		// Each branch sets all four properties and touches all three keywords, enabling at most
		// one of them, so switching modes never leaves the previous mode's keyword on; a value
		// outside the enum changes nothing.
		if (blendMode != MaterialBlendMode.BlendMode.Opaque)
		{
			if (blendMode != MaterialBlendMode.BlendMode.Cutout)
			{
				if (blendMode != MaterialBlendMode.BlendMode.Fade)
				{
					if (blendMode == MaterialBlendMode.BlendMode.Transparent)
					{
						material.SetFloat("_Mode", 3f);
						material.SetInt("_SrcBlend", 1);
						material.SetInt("_DstBlend", 10);
						// Fade and Transparent turn depth writes off and use queue 3000, above the
						// 2450 that Cutout uses.
						material.SetInt("_ZWrite", 0);
						material.DisableKeyword("_ALPHATEST_ON");
						material.DisableKeyword("_ALPHABLEND_ON");
						material.EnableKeyword("_ALPHAPREMULTIPLY_ON");
						material.renderQueue = 3000;
					}
				}
				else
				{
					material.SetFloat("_Mode", 2f);
					material.SetInt("_SrcBlend", 5);
					material.SetInt("_DstBlend", 10);
					material.SetInt("_ZWrite", 0);
					material.DisableKeyword("_ALPHATEST_ON");
					material.EnableKeyword("_ALPHABLEND_ON");
					material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
					material.renderQueue = 3000;
				}
			}
			else
			{
				material.SetFloat("_Mode", 1f);
				material.SetInt("_SrcBlend", 1);
				material.SetInt("_DstBlend", 0);
				material.SetInt("_ZWrite", 1);
				material.EnableKeyword("_ALPHATEST_ON");
				material.DisableKeyword("_ALPHABLEND_ON");
				material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
				material.renderQueue = 2450;
			}
		}
		else
		{
			material.SetFloat("_Mode", 0f);
			material.SetInt("_SrcBlend", 1);
			material.SetInt("_DstBlend", 0);
			material.SetInt("_ZWrite", 1);
			material.DisableKeyword("_ALPHATEST_ON");
			material.DisableKeyword("_ALPHABLEND_ON");
			material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
			// A queue of -1 leaves the queue choice to the shader instead of fixing a number here.
			material.renderQueue = -1;
		}
	}
}
