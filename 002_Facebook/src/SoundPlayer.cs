/*
 * Plays the named sound effect delayTime seconds after each enable, and cancels it if disabled
 * before then; an empty name plays nothing.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {
	public float delayTime;
	public string clipName = null;

	void OnEnable() {
		if (!string.IsNullOrEmpty(clipName)) {
			Invoke("PlaySoundClip", delayTime);
		}
	}
	void OnDisable() 
	{
		CancelInvoke();
	}

	void PlaySoundClip() {
		SingletonMonoBehaviour<SoundManager>.Instance.PlaySFXSound(clipName);
	}
}
