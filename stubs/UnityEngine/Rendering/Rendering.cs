// Part of the headless stand-in for the Unity engine: the UnityEngine.Rendering enums the client
// names.
namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off = 0, On = 1 }

	public enum AmbientMode { }
}
