// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Image. It keeps its sprite and
// fill; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		float fill = 1f;

		public Sprite sprite { get; set; }
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }

		// Sizes the rect to the sprite's pixel size, as Unity does.
		public virtual void SetNativeSize()
		{
			if (sprite == null)
				return;
			rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}
}
