/*
 * On Start, looks up a localized string by group and key and writes it into this object's text
 * component.
 */
using UnityEngine;

public class LocalizedText : MonoBehaviour
{
	public eLanguageGroup languageGroup;
	public string textKey;

	TextBinder text;

	void Start()
	{
		text = TextBinder.Find(gameObject);
		text.text = Singleton<LanguageController>.Instance.GetString(languageGroup, textKey);
	}

}
