/*
 * Copies the key and colour pairs set in the editor into a dictionary when Awake runs, so lookups
 * by name work only after Awake.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Utility for accessing image colors that were set in the editor.
/// </summary>
public class ImageColors : MonoBehaviour
{
	[System.Serializable]
	public class ColorInfo
	{
		public string key;
		public Color color = new Color(1, 1, 1, 1);
	}

	[SerializeField]
	private List<ColorInfo> colors;

	public Dictionary<string, Color> color;

	void Awake ()
	{
		color = new Dictionary<string, Color>();

		for (int i = 0; i < colors.Count; i++)
		{
			// Dictionary.Add throws on a repeated or null key.
			color.Add (colors [i].key, colors [i].color);
		}
	}
}
