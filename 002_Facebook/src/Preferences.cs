/*
 * Holds five unit highlight colors set in the inspector, which PreferencesHandle looks up.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class Preferences : MonoBehaviour {

	public Color[] unitHighLightColors = new Color[5];

}
