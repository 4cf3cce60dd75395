// Part of the headless stand-in for the Unity engine: UnityEngine.LayerMask with a fixed table of the
// layers the project uses (Unity's built-in ones and the game's own); other names are -1.
namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly string[] names = new string[32];

		static LayerMask()
		{
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
			names[5] = "UI";
			names[8] = "Layer_Map";
			names[9] = "Layer_Unit";
			names[10] = "Layer_Unit_Bigcard";
			names[11] = "UI_HUD";
			names[12] = "Layer_Hero_1";
			names[13] = "Layer_Hero_2";
		}

		public static int NameToLayer(string layerName) { return System.Array.IndexOf(names, layerName); }
	}
}
