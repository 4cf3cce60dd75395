// Stand-in for TextMeshPro: TMPro.TMP_InputField, a TextMeshPro input field. It holds its text and
// whether it is read-only (interactable comes from Selectable).
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_InputField : Selectable
	{
		string current = "";

		public string text { get { return current; } set { current = value ?? ""; } }

		public bool readOnly { get; set; }
	}
}
