// Part of the headless stand-in for the Unity engine: the UnityEngine.Rendering enums the client
// names.
namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }

	public enum AmbientMode { Skybox = 0, Trilight = 1, Flat = 3, Custom = 4 }
}
