// Part of the headless stand-in for the Unity engine: UnityEngine.UI.Graphic, the base of the UI
// elements that would be drawn. It only keeps its state; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		static Material defaultGraphicMaterial;
		Material ownMaterial;

		public virtual Color color { get; set; } = Color.white;

		// The material set on this graphic, or the shared default UI material when none is set.
		public virtual Material material
		{
			get { return ownMaterial != null ? ownMaterial : defaultMaterial; }
			set { ownMaterial = value; }
		}

		public virtual Material defaultMaterial
		{
			get
			{
				if (defaultGraphicMaterial == null)
					defaultGraphicMaterial = new Material(Shader.Find("UI/Default"));
				return defaultGraphicMaterial;
			}
		}

		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
	}
}
