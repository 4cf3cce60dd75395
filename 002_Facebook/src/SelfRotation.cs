/*
 * Each frame rotates around a local axis at angle degrees per second.
 */
using UnityEngine;

public class SelfRotation : MonoBehaviour {

	public Vector3 axis;
	public float angle;

	void Update()
	{
		transform.Rotate (axis, angle * Time.deltaTime, Space.Self);
	}
}
