/*
 * On every enable, waits delayTime seconds and then asks the camera manager to shake using
 * shakeKey, which the inspector does not show.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shaker 
/// </summary>
public class Shaker : MonoBehaviour {

	[HideInInspector]
	public string shakeKey;
	public float delayTime;

	void OnEnable()
	{
		StartCoroutine(DelayShake(delayTime, shakeKey));
	}

	IEnumerator DelayShake(float time, string key)
	{
		yield return new WaitForSeconds(time);
		SingletonMonoBehaviour<CameraManager>.Instance.CameraShake(key);
	}
}
