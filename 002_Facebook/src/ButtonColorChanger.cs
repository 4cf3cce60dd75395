using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonColorChanger : MonoBehaviour
{
	Image image;
	TextBinder text;

	public Color normalColor = Color.white;
	public Color selectedColor = Color.white;

	void Awake () {
		Init ();
	}

	void OnEnable()
	{
		#if UNITY_EDITOR
		Init ();
		#endif
	}

	public void Init()
	{
		if (image == null) {
			image = gameObject.GetComponent<Image> ();
		}

		if (text == null)
		{
			text = TextBinder.Find(gameObject);
		}

		Unselect();
	}

	public void Select()
	{
		if (image != null)
		{
			image.color = selectedColor;
		}

		if(text != null)
		{
			text.color = selectedColor;
		}
	}

	public void Unselect()
	{
		if (image != null)
		{
			image.color = normalColor;
		}

		if (text != null)
		{
			text.color = normalColor;
		}
	}
}
