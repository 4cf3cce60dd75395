// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Image. It keeps its sprite;
// nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }

		// Sizes the rect to the sprite's pixel size, as Unity does.
		public virtual void SetNativeSize()
		{
			if (sprite == null)
				return;
			rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}
	}
}
