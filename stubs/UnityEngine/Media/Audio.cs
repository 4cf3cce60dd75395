// Part of the headless stand-in for the Unity engine: AudioSource and AudioClip. Nothing is heard:
// a source that plays its clip reports isPlaying until the clip's length has run in real time (or
// until stopped, when it loops).
namespace UnityEngine
{
	public enum AudioRolloffMode { Linear = 1 }

	public class AudioClip : Object
	{
		// A placeholder clip (no file provides it) lasts one second.
		AudioClip() { length = 1f; }

		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		float startTime;
		bool started;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }

		public bool isPlaying
		{
			get { return started && clip != null && (loop || Time.realtimeSinceStartup - startTime < clip.length); }
		}

		public void Play()
		{
			started = true;
			startTime = Time.realtimeSinceStartup;
		}

		public void Stop() { started = false; }

		// Plays a clip over whatever plays; it does not change clip or isPlaying.
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}
}
