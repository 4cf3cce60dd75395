/*
 * Pushes the inspector values for color amount, tint, effect amount and intensity into the gray
 * material when enabled, and sets only the color amount to zero when disabled. Init makes that
 * material from a gray shader, gives it to the sibling Image, and applies the values at once.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gray scale image. only use UGUI
/// </summary>
public class ImageGrayScale : MonoBehaviour {
	
	Image imageComponent;
	public Material mat = null; 
	
	[Range(0,1)]
	public float colorAmount = 1f;
	public Color color = Color.white;
	[Range(0,1)]
	public float effectAmount = 1f;
	public float intencity = 1f;

	public void OnEnable() {
		if(mat!=null){
			mat.SetFloat("_ColorAmount",colorAmount);
			mat.SetColor("_Color",color);
			mat.SetFloat("_EffectAmount",effectAmount);
			mat.SetFloat("_Intensity",intencity);	
		}
	}
	
	public void OnDisable() {
		if(mat!=null){
			mat.SetFloat("_ColorAmount",0);
		}
	}
	public void Init()
	{
		imageComponent = GetComponent<Image> ();
		mat = new Material(Shader.Find("Unlit/Transparent Colored (Gray2)"));
		imageComponent.material = mat;
		OnEnable ();
	}
}
