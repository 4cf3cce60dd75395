/*
 * Wraps either a TextMeshPro input field or a legacy UI InputField behind one set of text,
 * interactable and readOnly properties, each forwarding to whichever component inputFieldType
 * names. Find checks the given object for a TextMeshPro field first and then a legacy one, and
 * returns null when it has neither. FindObjectByName does the same for a named child.
 */
using UnityEngine;

public class TextInputFieldBinder
{
	enum eInputFieldType
	{
		UGUI = 0,
		TextMesh_Pro,
	}

	public UnityEngine.UI.InputField inputUGUI = null;
	public TMPro.TMP_InputField inputMesh = null;
	/// <summary>
	/// UGUI is the default value, so a binder made with new and no finder reads and writes
	/// inputUGUI.
	/// </summary>
	private eInputFieldType inputFieldType;

	public GameObject gameObject;

	public string text
	{
		get{
			if (inputFieldType == eInputFieldType.UGUI) {
				return inputUGUI.text;
			} else {
				return inputMesh.text;
			}
		}
		set{
			if (inputFieldType == eInputFieldType.UGUI) {
				inputUGUI.text = value;
			} else {
				inputMesh.text = value;
			}
		}
	}

	public bool interactable
	{
		get{
			if (inputFieldType == eInputFieldType.UGUI) {
				return inputUGUI.interactable;
			} else {
				return inputMesh.interactable;
			}
		}
		set{
			if (inputFieldType == eInputFieldType.UGUI) {
				inputUGUI.interactable = value;
			} else {
				inputMesh.interactable = value;
			}
		}
	}

	public bool readOnly
	{
		get{
			if (inputFieldType == eInputFieldType.UGUI) {
				return inputUGUI.readOnly;
			} else {
				return inputMesh.readOnly;
			}
		}
		set{
			if (inputFieldType == eInputFieldType.UGUI) {
				inputUGUI.readOnly = value;
			} else {
				inputMesh.readOnly = value;
			}
		}
	}

	public static TextInputFieldBinder Find( GameObject go )
	{
		TextInputFieldBinder inputBind = null;
		// Only the object itself is checked, not its children; when both kinds are present, the
		// TextMeshPro field is chosen.
		TMPro.TMP_InputField tmp = go.GetComponent<TMPro.TMP_InputField> ();
		if ( tmp != null) {
			inputBind = new TextInputFieldBinder ();
			inputBind.inputFieldType = eInputFieldType.TextMesh_Pro;
			inputBind.inputMesh = tmp;
			inputBind.gameObject = tmp.gameObject;
		} else {
			UnityEngine.UI.InputField input = go.GetComponent<UnityEngine.UI.InputField> ();
			if( input != null ){
				inputBind = new TextInputFieldBinder ();
				inputBind.inputFieldType = eInputFieldType.UGUI;
				inputBind.inputUGUI = input;
				inputBind.gameObject = input.gameObject;
			}
		}
		return inputBind;
	}

	public static TextInputFieldBinder FindObjectByName ( GameObject parent, string childName, bool includeInActive = false )
	{
		TextInputFieldBinder inputBind = null;
		// Null is returned when the child lookup finds nothing and also when the child holds no
		// input field.
		GameObject go = ExObject.FindChild (parent, childName, includeInActive);
		if (go != null) {
			inputBind = Find(go);
		}
		return inputBind;
	}
}
