/*
 * Tooltip that writes given text into a child text element found by name.
 */
using UnityEngine;

public class SpellCommandToolTip :  MonoBehaviour{

	TextBinder textDescription;

	public void Init() {
		textDescription = TextBinder.FindObjectByName(gameObject, "Text_Description", false);
	}

	/// <summary>
	/// Call Init first; until then textDescription is null.
	/// </summary>
	public void SetText(string text) {
		textDescription.text = text;
	}
}
