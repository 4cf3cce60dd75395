// Stand-in for Camera Path Animator: CameraPathOrientation, the way the camera faces at a point of
// the path (percent 0 start, 1 end).
using UnityEngine;

public class CameraPathOrientation
{
	public Quaternion rotation = Quaternion.identity;
	public Vector3 worldPosition;
	public float percent;
}
