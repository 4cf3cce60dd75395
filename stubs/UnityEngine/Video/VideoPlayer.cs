// Part of the headless stand-in for the Unity engine: UnityEngine.Video.VideoPlayer. Nothing is
// decoded or shown: a video that plays runs for a fixed second and then ends, raising
// loopPointReached, so flows that wait for its end go on. As in Unity, playOnAwake is on by default,
// so an enabled player starts by itself; the frame loop advances it through its Update.
namespace UnityEngine.Video
{
	public class VideoPlayer : Behaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		const float PlaceholderLength = 1f;
		float startTime;
		bool playing;

		public event EventHandler loopPointReached;

		public bool playOnAwake { get; set; } = true;
		public bool isLooping { get; set; }

		public void Play()
		{
			startTime = Time.realtimeSinceStartup;
			playing = true;
		}

		public void Stop() { playing = false; }

		void OnEnable()
		{
			if (playOnAwake)
				Play();
		}

		void OnDisable() { Stop(); }

		void Update()
		{
			if (!playing || Time.realtimeSinceStartup - startTime < PlaceholderLength)
				return;
			if (isLooping)
				startTime = Time.realtimeSinceStartup;
			else
				playing = false;
			if (loopPointReached != null)
				loopPointReached(this);
		}
	}
}
