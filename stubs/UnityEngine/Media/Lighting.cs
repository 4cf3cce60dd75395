// Part of the headless stand-in for the Unity engine: LightmapData, LightmapSettings, LightmapsMode
// and RenderSettings. Nothing is lit; the settings are kept.
using UnityEngine.Rendering;

namespace UnityEngine
{
	public enum LightmapsMode { CombinedDirectional = 1 }

	public class LightmapData
	{
		public Texture2D lightmapColor { get; set; }
		public Texture2D lightmapDir { get; set; }
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps { get; set; } = new LightmapData[0];
		public static LightmapsMode lightmapsMode { get; set; } = LightmapsMode.CombinedDirectional;
	}

	public static class RenderSettings
	{
		public static AmbientMode ambientMode { get; set; }
		public static Color ambientSkyColor { get; set; }
		public static Color ambientEquatorColor { get; set; }
		public static Color ambientGroundColor { get; set; }
		public static Color ambientLight { get; set; }
		public static float ambientIntensity { get; set; } = 1f;
	}
}
