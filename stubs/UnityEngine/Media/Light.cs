// Part of the headless stand-in for the Unity engine: UnityEngine.Light. Nothing is lit; the light
// keeps its settings.
namespace UnityEngine
{
	public enum LightType { Directional = 1, Point = 2 }

	public enum LightShadows { Hard = 1 }

	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float bounceIntensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public int cullingMask { get; set; } = -1;
		public LightShadows shadows { get; set; }
	}
}
