// Stand-in for Camera Path Animator: CameraPathControlPoint, one point of a CameraPath.
using UnityEngine;

public class CameraPathControlPoint
{
	public Vector3 worldPosition;
}
