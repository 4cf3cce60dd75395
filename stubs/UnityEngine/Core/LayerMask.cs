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

		int mask;

		public int value { get { return mask; } set { mask = value; } }

		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int intVal) { LayerMask m; m.mask = intVal; return m; }

		public static int NameToLayer(string layerName) { return System.Array.IndexOf(names, layerName); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] ?? "" : ""; }

		public static int GetMask(params string[] layerNames)
		{
			int m = 0;
			foreach (string n in layerNames)
			{
				int layer = NameToLayer(n);
				if (layer != -1) m |= 1 << layer;
			}
			return m;
		}
	}
}
