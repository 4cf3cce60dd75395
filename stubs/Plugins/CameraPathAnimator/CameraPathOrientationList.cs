// Stand-in for Camera Path Animator: CameraPathOrientationList, the orientations of a CameraPath in
// the order of their percent. A new list holds one at the start and one at the end.
// GetOrientation blends between the two orientations around a percentage.
using System.Collections.Generic;
using UnityEngine;

public class CameraPathOrientationList
{
	readonly List<CameraPathOrientation> orientations = new List<CameraPathOrientation>();

	public CameraPathOrientationList(Vector3 position, Quaternion rotation)
	{
		orientations.Add(new CameraPathOrientation { rotation = rotation, worldPosition = position, percent = 0f });
		orientations.Add(new CameraPathOrientation { rotation = rotation, worldPosition = position, percent = 1f });
	}

	public int numberOfPoints { get { return orientations.Count; } }

	public int realNumberOfPoints { get { return orientations.Count; } }

	public CameraPathOrientation this[int index] { get { return orientations[index]; } }

	public Quaternion GetOrientation(float percent)
	{
		CameraPathOrientation before = orientations[0];
		foreach (CameraPathOrientation next in orientations)
		{
			if (next.percent >= percent)
			{
				float span = next.percent - before.percent;
				return Quaternion.Slerp(before.rotation, next.rotation, span > 0f ? (percent - before.percent) / span : 1f);
			}
			before = next;
		}
		return before.rotation;
	}
}
