/*
 * Orbits the camera at curDistance from a center point, using curAngleX as pitch and curAngleY as
 * yaw. Update writes the orbit pose each frame when everyTimeUpdate is set, and it always copies
 * the pose to the HUD camera. UpdateTransform either snaps to the pose or tweens position and
 * rotation with iTween. At the same time it eases the field of view toward curFov and runs the
 * callback after the same time. initialize or SetDefaultPosition must run first so curCamera is
 * set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class MainCameraManager : SingletonMonoBehaviour<MainCameraManager>
{
	public static float DEFAULT_ANGLE_X = 10;
	public static float DEFAULT_ANGLE_Y = 180;
	public static float DEFAULT_ANGLE_Z;
	public static float DEFAULT_CENTER_X;
	public static float DEFAULT_CENTER_Y = 1;
	public static float DEFAULT_DISTANCE = 20;

	public static MainCameraManager controller;
	public bool everyTimeUpdate = false;
	
	public float curDistance = 30.0f;
	public float curFov = 16.0f;
	public float centerX = 0.0f;
	public float centerY = 0.0f;
	public float centerZ = 0.0f;
	public float curAngleX = 0.0f;
	public float curAngleY = 0.0f;
	private float curAngleZ = 0.0f;
	private Vector3 prePosition;
	private Quaternion preRotation;
	private Camera curCamera;
	
	public Vector3 CalcCameraPos()
	{
		// Spherical offset from the center. With the defaults (distance 20, angleX 10, angleY
		// 180): y ≈ 3.47, distXZ ≈ 19.70, x ≈ 0 and z ≈ +19.70. Euler(10,180,0) then faces −z,
		// back toward the center, pitched down.
		float y = curDistance * Mathf.Sin(curAngleX * Mathf.Deg2Rad);
		float distXZ = curDistance * Mathf.Cos(curAngleX * Mathf.Deg2Rad);
		float x = -1.0f * distXZ * Mathf.Sin(curAngleY * Mathf.Deg2Rad);
		float z = -1.0f * distXZ * Mathf.Cos(curAngleY * Mathf.Deg2Rad);
		
		Vector3 pos = new Vector3(x, y, z);
		return pos;
	}
	
	public Vector3 CalcCameraPos2()
	{
		// Adds the center, so the default center (0,1,0) puts the camera at about (0, 4.47,
		// 19.70).
		return CalcCameraPos() + new Vector3(centerX, centerY, centerZ);
	}
	
	public void initialize()
	{
		curCamera = GetComponent<Camera>();
		controller = this;
		
		SetDefaultVal();
	}
	
	public void SetDefaultPosition()
	{
		curCamera = GetComponent<Camera>();
		// Records the current pose, so Update writes only once the computed pose differs.
		prePosition = transform.position;
		preRotation = transform.rotation;
	}
	
	public void SetDefaultVal()
	{
		curAngleX = DEFAULT_ANGLE_X;
		curAngleY = DEFAULT_ANGLE_Y;
		curAngleZ = DEFAULT_ANGLE_Z;
		curDistance = DEFAULT_DISTANCE;
		centerX = DEFAULT_CENTER_X;
		centerY = DEFAULT_CENTER_Y;
		// centerZ has no default constant and is simply reset to 0.
		centerZ = 0;
	}
	
	void Update()
	{
		if(everyTimeUpdate == true)
		{
			Vector3 newPos = CalcCameraPos2();
			// Unity's Vector3 and Quaternion equality is approximate, so very small changes are
			// skipped.
			if( prePosition != newPos )
			{
				transform.position = newPos;
				prePosition = transform.position;				
			}

			Quaternion newRotation = Quaternion.Euler(curAngleX, curAngleY, curAngleZ);
			if( preRotation != newRotation )
			{
				transform.rotation = newRotation;
				preRotation = newRotation;				
			}		
		}

		// Runs whatever everyTimeUpdate is, so the HUD camera always follows this camera.
		Camera hudCamera = SingletonMonoBehaviour<HUDManager>.Instance.GetHudCamera();
		if( hudCamera != null )
		{
			hudCamera.transform.localPosition = transform.position;					
			hudCamera.transform.rotation = transform.rotation;
		}
	}
	
	public void UpdateTransform(Action action, float time)
	{
		// A zero time snaps at once, syncs the HUD camera through Update and runs the callback
		// immediately.
		if( time == 0 )
		{
			curCamera.transform.position = CalcCameraPos2();
			curCamera.transform.rotation = Quaternion.Euler(curAngleX, curAngleY, curAngleZ);
			curCamera.fieldOfView = curFov;
			Update();
			if( action != null )
				action();
			
			return;
		}
		
		Vector3 newPosition = CalcCameraPos2();
		Vector3 newRotation = new Vector3(curAngleX, curAngleY, curAngleZ);

		// Both tweens use easeInCubic over the same time, so movement and rotation finish
		// together.
		iTween.RotateTo(gameObject, iTween.Hash("rotation", newRotation, "easetype", iTween.EaseType.easeInCubic,"time", time));
		iTween.MoveTo(gameObject, iTween.Hash("position", newPosition, "easetype", iTween.EaseType.easeInCubic,"time", time));
		StartCoroutine (UpdateCameraFov (time));
		// WaitForSeconds uses scaled time, so the callback fires when the tweens end under the
		// same time scale.
		StartCoroutine( DelayAction( action, time ) );
	}

	public Vector3 GetForward() {
		// The center-to-camera offset without the center added; it points from the center out to
		// the camera.
		return CalcCameraPos () - Vector3.zero;
	}
	
	System.Collections.IEnumerator UpdateCameraFov(float time) {
		float timer = 0f;
		float from = curCamera.fieldOfView;

		while (timer < time) {
			// SmoothStep eases the blend. With time 1, at timer 0.5 the factor is 0.5, giving the
			// midpoint between the start FOV and curFov.
			curCamera.fieldOfView = Mathf.Lerp(from, curFov, Mathf.SmoothStep(0f, 1f, timer / time));
			timer += Time.deltaTime;
			yield return null;
		}
		curCamera.fieldOfView = curFov;
	}
	
	System.Collections.IEnumerator DelayAction( Action action, float time )
	{
		yield return new WaitForSeconds(time );
		if( action != null )
			action();
	}
}
