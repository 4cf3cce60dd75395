// Stand-in for Camera Path Animator: CameraPathAnimator moves its animationObject (the camera)
// along the CameraPath on its object. Play runs from the current point to the end over
// animationTime seconds of game time, placing the object at the path's position and turning it to
// the path's orientation each frame; at the end it stops and raises AnimationFinishedEvent. Seek
// jumps to a point (0 start, 1 end); Stop halts and rewinds without raising the event.
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
	public delegate void AnimationFinishedEventHandler();

	public enum orientationModes
	{
		custom,
	}

	public event AnimationFinishedEventHandler AnimationFinishedEvent;

	public Transform animationObject;
	public orientationModes orientationMode = orientationModes.custom;
	public bool smoothOrientationModeChanges;
	public float animationTime = 3f;

	CameraPath path;
	float percent;
	bool playing;

	public CameraPath cameraPath
	{
		get
		{
			if (path == null)
				path = GetComponent<CameraPath>();
			return path;
		}
	}

	public void Play()
	{
		playing = true;
	}

	public void Stop()
	{
		playing = false;
		percent = 0f;
	}

	public void Seek(float value)
	{
		percent = Mathf.Clamp01(value);
		Apply();
	}

	void Update()
	{
		if (!playing)
			return;
		percent = animationTime > 0f ? Mathf.Clamp01(percent + Time.deltaTime / animationTime) : 1f;
		Apply();
		if (percent >= 1f)
		{
			playing = false;
			if (AnimationFinishedEvent != null)
				AnimationFinishedEvent();
		}
	}

	void Apply()
	{
		if (animationObject == null || cameraPath == null)
			return;
		animationObject.position = cameraPath.GetPathPosition(percent);
		if (cameraPath.orientationList.numberOfPoints > 0)
			animationObject.rotation = cameraPath.orientationList.GetOrientation(percent);
	}
}
