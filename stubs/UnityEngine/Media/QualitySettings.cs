// Part of the headless stand-in for the Unity engine: QualitySettings and BlendWeights. Nothing is
// rendered; the chosen level and settings are kept for the run.
namespace UnityEngine
{
	public enum BlendWeights { TwoBones = 2, FourBones = 4 }

	public static class QualitySettings
	{
		static int level;

		public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;

		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}
}
