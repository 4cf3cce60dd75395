// Part of the headless stand-in for the Unity engine: Renderer, MeshRenderer, SkinnedMeshRenderer,
// MeshFilter and Mesh. Nothing is drawn; they keep their settings. As in Unity, reading material
// gives the renderer its own copy of the shared material (a blank one when it has none).
using UnityEngine.Rendering;

namespace UnityEngine
{
	public class Renderer : Component
	{
		// A clone shares the material and makes its own copy on first use.
		[System.NonSerialized] Material ownMaterial;

		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get; set; }
		public bool receiveShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1f, 1f, 0f, 0f);

		public Material material
		{
			get
			{
				if (ownMaterial == null)
				{
					ownMaterial = sharedMaterial != null ? new Material(sharedMaterial) : new Material(Shader.Find("Standard"));
					sharedMaterial = ownMaterial;
				}
				return ownMaterial;
			}
			set
			{
				ownMaterial = value;
				sharedMaterial = value;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class Mesh : Object { }

	public class MeshFilter : Component
	{
		Mesh ownMesh;

		public Mesh mesh
		{
			get
			{
				if (ownMesh == null)
					ownMesh = new Mesh();
				return ownMesh;
			}
			set { ownMesh = value; }
		}
	}
}
