/*
 * Grays out a UI subtree. Apply gives every child Image except those on a Mask object, and every
 * legacy Text, one shared gray material. It also gives each TextMeshPro text its own copy of its
 * font material with gray amount and intensity set. Cancel clears the Image and Text materials to
 * default and puts back the saved TextMeshPro materials. Apply calls Init while isInitialize is
 * false; Init gathers the components, saves each TextMeshPro font material and builds the gray
 * material from effectAmount and intencity.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// change from color to gray scale
/// </summary>
public class SpriteGrayScale : MonoBehaviour {
	Image[] images;
	Text[] texts;
	TMPro.TextMeshProUGUI[] textMeshs;
	Material[] orgTextMeshMaterial;

	public Material grayMaterial;

	[Range(0,1)]
	public float effectAmount;
	public float intencity;

	private bool isInitialize;

	private void Init()
	{
		grayMaterial =	new Material(Shader.Find("Unlit/Transparent Colored (Gray)"));
		grayMaterial.SetFloat("_EffectAmount",effectAmount);
		grayMaterial.SetFloat("_Intensity",intencity);
		
		Image[] temp = this.gameObject.GetComponentsInChildren<Image> ();
		System.Collections.Generic.List<Image> images = new System.Collections.Generic.List<Image> ();
		for (int i = 0; i < temp.Length; i++) {
			if(temp[i].gameObject.GetComponent<Mask>()==null)
			{
				images.Add(temp[i]);
			}
		}

		this.images = images.ToArray ();
		this.texts = this.gameObject.GetComponentsInChildren<Text> ();
		this.textMeshs = this.gameObject.GetComponentsInChildren<TMPro.TextMeshProUGUI> ();
		// Index i here matches index i in textMeshs, which is how Cancel finds each text's
		// original.
		this.orgTextMeshMaterial = new Material[this.textMeshs.Length];

		for (int i = 0; i < textMeshs.Length; i++) {
			orgTextMeshMaterial[i] = textMeshs[i].fontMaterial;
		}
	}

	void Remove()
	{
		Cancel ();
	}

	public void Apply()
	{
		if (!isInitialize) {
			Init();
			isInitialize = true;
		}

		for (int i = 0; i < images.Length; i++) {
			images[i].material = grayMaterial;
		}
		for (int i = 0; i < texts.Length; i++) {
			texts[i].material = grayMaterial;
		}
		for (int i = 0; i < textMeshs.Length; i++) {
			// The values are set on a fresh copy, so the saved original stays untouched for Cancel
			// to restore.
			textMeshs[i].fontMaterial = new Material(textMeshs[i].fontMaterial);
			textMeshs[i].fontMaterial.SetFloat("_GrayAmount",effectAmount);
			textMeshs[i].fontMaterial.SetFloat("_GrayIntensity",intencity);
		}
	}

	public void Cancel()
	{
		isInitialize = false;
		if (images != null) {
			for (int i = 0; i < images.Length; i++) {
				images [i].material = null;
			}
			// After the reset the arrays are dropped, so a second Cancel skips Images and Texts;
			// TextMeshPro texts keep their array and are restored again.
			images = null;
		}
		if (texts != null) {
			for (int i = 0; i < texts.Length; i++) {
				texts [i].material = null;
			}
			texts = null;
		}
		if (textMeshs != null) {
			for (int i = 0; i < textMeshs.Length; i++) {
				textMeshs [i].fontMaterial = orgTextMeshMaterial [i];
			}
		}
	}
}
