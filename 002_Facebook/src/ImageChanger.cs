/*
 * Switches the Image on this object between a normal and a selected sprite and tint; Awake runs
 * Init, which finds the Image once and applies the normal look.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageChanger : MonoBehaviour
{
	public Color normalColor = Color.white;
	public Color selectedColor = Color.white;
	public Sprite normalImage;
	public Sprite selectedImage;

	private Image image;

	void Awake ()
	{
		Init ();
	}
	
	public void Init ()
	{
		if (image == null)
			image = gameObject.GetComponent<Image> ();

		UnSelect ();
	}

	public void Select ()
	{
		// With no Image on this object, selecting does nothing.
		if (image != null)
		{
			image.sprite = selectedImage;
			image.color = selectedColor;
		}
	}

	public void UnSelect ()
	{
		if (image != null)
		{
			image.sprite = normalImage;
			image.color = normalColor;
		}
	}
}
