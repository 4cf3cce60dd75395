/*
 * Singleton that, after Initialize, keeps a Preferences object found in the scene, or null if
 * there is none.
 */
using UnityEngine;

public class PreferencesHandle : SingletonMonoBehaviour<PreferencesHandle> {

	public Preferences preferences;


	public void Initialize()
	{
		preferences = (Preferences)GameObject.FindObjectOfType (typeof(Preferences));
	}

	public void DeInitialize() {

	}
}
