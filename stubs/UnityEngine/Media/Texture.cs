// Part of the headless stand-in for the Unity engine: Texture, Texture2D, RenderTexture and Sprite.
// They hold no pixels, only their sizes. A placeholder (no file provides it) is 100 by 100 pixels,
// with a sprite's pivot at its centre.
namespace UnityEngine
{
	public class Texture : Object
	{
		protected Texture() { width = 100; height = 100; }

		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		internal Texture2D() { }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
		}

		public int depth { get; set; }
	}

	public class Sprite : Object
	{
		Sprite()
		{
			texture = new Texture2D();
			rect = new Rect(0f, 0f, texture.width, texture.height);
			pivot = new Vector2(rect.width * 0.5f, rect.height * 0.5f);
		}

		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public Texture2D texture { get; private set; }
	}
}
