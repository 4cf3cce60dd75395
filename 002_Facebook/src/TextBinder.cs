/*
 * Wraps either a TextMeshPro UI text or a legacy UI Text behind one text and color interface, so
 * callers need not know which kind an object uses. The static finders build a binder from a given
 * object, from the first text in a hierarchy, or from a named child. They prefer TextMeshPro when
 * both kinds exist and return null when neither does. The text and color properties then forward
 * to whichever component textType names.
 */
using UnityEngine;

public class TextBinder  {
	public UnityEngine.UI.Text textUGUI = null;
	public TMPro.TextMeshProUGUI textMesh = null;

	enum eTextType
	{
		UGUI_Text = 0,
		TextMesh_Pro,
	}

	/// <summary>
	/// Defaults to UGUI_Text, so a binder made with new instead of a finder forwards to textUGUI.
	/// </summary>
	private eTextType textType;
	public GameObject gameObject;

	public string text
	{
		get{
			if (textType == eTextType.UGUI_Text) {
				return textUGUI.text;
			} else {
				return textMesh.text;
			}
		}
		set{
			if (textType == eTextType.UGUI_Text) {
				textUGUI.text = value;
			} else {
				textMesh.text = value;
			}
		}
	}

	public Color color{
		get{
			if( textType == eTextType.UGUI_Text )
			{
				return textUGUI.color;
			}
			else
			{
				return textMesh.color;
			}
		}
		set{
			if( textType == eTextType.UGUI_Text )
			{
				textUGUI.color = value;
			}
			else
			{
				textMesh.color = value;
			}
		}
	}

	/// <summary>
	/// Only the given object is checked, not its children.
	/// </summary>
	public static TextBinder Find( GameObject go ){
		TextBinder textBind = null;
		TMPro.TextMeshProUGUI tmp = go.GetComponent<TMPro.TextMeshProUGUI> ();
		if (tmp != null) {
			textBind = new TextBinder ();
			textBind.textType = eTextType.TextMesh_Pro;
			textBind.textMesh = tmp;
			textBind.gameObject = tmp.gameObject;
		} else {
			UnityEngine.UI.Text text = go.GetComponent<UnityEngine.UI.Text> ();
			if( text != null ){
				textBind = new TextBinder ();
				textBind.textType = eTextType.UGUI_Text;
				textBind.textUGUI = text;
				textBind.gameObject = text.gameObject;
			}
		}
		return textBind;
	}

	/// <summary>
	/// The search covers the parent itself and its descendants, and includeInActive lets disabled
	/// objects count. Any TextMeshPro found wins over a legacy Text, even one nearer the parent.
	/// </summary>
	public static TextBinder FindObjectInChildren( GameObject parent, bool includeInActive = false )
	{
		TextBinder textBind = null;
		TMPro.TextMeshProUGUI tmp = parent.GetComponentInChildren<TMPro.TextMeshProUGUI>( includeInActive);
		if (tmp != null) {
			textBind = new TextBinder ();
			textBind.textType = eTextType.TextMesh_Pro;
			textBind.textMesh = tmp;
			textBind.gameObject = tmp.gameObject;
		} else {
			UnityEngine.UI.Text text = parent.GetComponentInChildren<UnityEngine.UI.Text>(includeInActive );
			if( text != null ){
				textBind = new TextBinder ();
				textBind.textType = eTextType.UGUI_Text;
				textBind.textUGUI = text;
				textBind.gameObject = text.gameObject;
			}
		}
		return textBind;
	}

	/// <summary>
	/// Returns null both when the child lookup finds nothing and when the child has no text
	/// component.
	/// </summary>
	public static TextBinder FindObjectByName ( GameObject parent, string childName, bool includeInActive = false )
	{
		TextBinder textBind = null;
		GameObject go = ExObject.FindChild (parent, childName, includeInActive);
		if (go != null) {
			textBind = Find(go);
		}
		return textBind;
	}

	/// <summary>
	/// Method form of the text setter, for callers that need a method taking a string.
	/// </summary>
	public void SetText( string text )
	{
		this.text = text;
	}
}
