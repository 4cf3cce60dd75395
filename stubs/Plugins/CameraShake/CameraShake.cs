// Stand-in for the Camera Shake plug-in: the CameraShake component shakes its own object. Shake
// runs numberOfShakes swings, each lasting 1 / speed seconds (one frame when speed is 0), that
// move the local position by up to shakeAmount and turn the local rotation by up to
// rotationAmount (Euler angles), in alternating directions; each swing is (1 - decay) times the
// one before. Time is scaled game time when multiplyByTimeScale is set, otherwise unscaled. Shakes
// may overlap; when the last one ends the object is put back where it was, and each shake's
// callback is called as it ends. distance and uiShakeModifier are taken and not used (nothing is
// drawn and there is no UI shake here). The game's XML setting table for it lives in the client
// (CameraShakeSettingTable.cs, CameraShakeSettingTuple.cs), so the class is partial.
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class CameraShake : MonoBehaviour
{
	public enum ShakeMode
	{
	}

	class Running
	{
		public int shakesLeft;
		public Vector3 shakeAmount;
		public Vector3 rotationAmount;
		public float swingTime;
		public float decay;
		public bool scaledTime;
		public Action callback;
		public float elapsed;
		public float strength = 1f;
		public float sign = 1f;
	}

	readonly List<Running> shakes = new List<Running>();
	Vector3 restPosition;
	Quaternion restRotation;

	public ShakeMode ShakeType { get; set; }

	public void Shake(ShakeMode shakeType, int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay, float uiShakeModifier = 1f, bool multiplyByTimeScale = true, Action callback = null)
	{
		if (shakes.Count == 0)
		{
			restPosition = transform.localPosition;
			restRotation = transform.localRotation;
		}
		Running shake = new Running();
		shake.shakesLeft = numberOfShakes;
		shake.shakeAmount = shakeAmount;
		shake.rotationAmount = rotationAmount;
		shake.swingTime = speed > 0f ? 1f / speed : 0f;
		shake.decay = Mathf.Clamp01(decay);
		shake.scaledTime = multiplyByTimeScale;
		shake.callback = callback;
		shakes.Add(shake);
	}

	void Update()
	{
		if (shakes.Count == 0)
			return;
		Vector3 offset = Vector3.zero;
		Vector3 turn = Vector3.zero;
		List<Running> ended = new List<Running>();
		foreach (Running shake in shakes)
		{
			shake.elapsed += shake.scaledTime ? Time.deltaTime : Time.unscaledDeltaTime;
			while (shake.shakesLeft > 0 && shake.elapsed >= shake.swingTime)
			{
				shake.elapsed -= shake.swingTime;
				shake.shakesLeft--;
				shake.strength *= 1f - shake.decay;
				shake.sign = -shake.sign;
				if (shake.swingTime <= 0f)
					break;
			}
			if (shake.shakesLeft <= 0)
			{
				ended.Add(shake);
				continue;
			}
			float swing = shake.swingTime > 0f ? Mathf.Sin(Mathf.PI * shake.elapsed / shake.swingTime) : 1f;
			offset += shake.shakeAmount * (swing * shake.strength * shake.sign);
			turn += shake.rotationAmount * (swing * shake.strength * shake.sign);
		}
		foreach (Running shake in ended)
			shakes.Remove(shake);

		transform.localPosition = restPosition + offset;
		transform.localRotation = restRotation * Quaternion.Euler(turn);

		foreach (Running shake in ended)
		{
			if (shake.callback != null)
				shake.callback();
		}
	}
}
