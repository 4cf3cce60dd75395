/*
 * While enabled, replaces the background music with a named clip, and when disabled brings back
 * the clip that played before. Enabling records the current clip and loads the named one once,
 * caching it. Through a zero-delay Invoke it then fades out over fadeTimeStart before playing the
 * new clip. Disabling fades out over fadeTimeEnd and replays the previous clip, looped.
 */
using UnityEngine;

/// <summary>
/// Class : SoundBGMPlayer
/// </summary>
public class SoundBGMPlayer : MonoBehaviour {

	public string clipName        = null;
	public bool   	loop          = false;
	public float 	fadeTimeStart	= 0f;
	public float 	fadeTimeEnd		= 0f;

	private AudioClip previusClip;
	private AudioClip clip = null;

	// Methods

	void OnEnable() {
		if (clipName == null)
			return;

		previusClip = SingletonMonoBehaviour<SoundManager>.Instance.GetCurrentAudioClip ();

		if(clip==null)
			clip = SingletonMonoBehaviour<SoundManager>.Instance.GetAudioClip(clipName);

		if (clip != null) {
			Invoke("PlaySound",0);
		}
	}

	void PlaySound(){
		SingletonMonoBehaviour<SoundManager>.Instance.FadeoutBMG (fadeTimeStart, () => {
			SoundManager.PlayBGM (clip, loop);
		});
	}

	void OnDisable() 
	{
		// Cancelling first drops a start that was queued but has not yet run.
		CancelInvoke ("PlaySound");

		if (clipName == null)
			return;
		
		if (previusClip != null) {
			Invoke ("PlaySound2", 0);
		}
	}

	void PlaySound2(){
		SingletonMonoBehaviour<SoundManager>.Instance.FadeoutBMG (fadeTimeEnd, () => {
			SoundManager.PlayBGM(previusClip, true);
		});
	}
}
