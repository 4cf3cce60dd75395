// Part of the headless stand-in for the Unity engine: UnityEngine.UI.RawImage. It keeps its texture;
// nothing is drawn.
namespace UnityEngine.UI
{
	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}
}
