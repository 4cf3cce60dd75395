// Stand-in for Camera Path Animator: CameraPath, the path a CameraPathAnimator follows: its control
// points (world positions, run through straight from point to point at an even pace) and its
// orientation list. A new path holds a start and an end point, both at its object's position and
// facing its object's way, until they are moved. Percentages run from 0 (start) to 1 (end); as the
// pace is even, a normalised percentage is the path's own.
using System.Collections.Generic;
using UnityEngine;

public class CameraPath : MonoBehaviour
{
	List<CameraPathControlPoint> points;
	CameraPathOrientationList orientations;

	List<CameraPathControlPoint> Points
	{
		get
		{
			if (points == null)
			{
				points = new List<CameraPathControlPoint>();
				points.Add(new CameraPathControlPoint { worldPosition = transform.position });
				points.Add(new CameraPathControlPoint { worldPosition = transform.position });
			}
			return points;
		}
	}

	public int numberOfPoints { get { return Points.Count; } }

	public CameraPathControlPoint this[int index] { get { return Points[index]; } }

	public CameraPathOrientationList orientationList
	{
		get
		{
			if (orientations == null)
				orientations = new CameraPathOrientationList(transform.position, transform.rotation);
			return orientations;
		}
	}

	public float DeNormalisePercentage(float normalisedPercent)
	{
		return normalisedPercent;
	}

	public Vector3 GetPathPosition(float percentage)
	{
		float length = 0f;
		for (int i = 1; i < Points.Count; ++i)
			length += Vector3.Distance(Points[i - 1].worldPosition, Points[i].worldPosition);
		float along = Mathf.Clamp01(percentage) * length;
		for (int i = 1; i < Points.Count; ++i)
		{
			float part = Vector3.Distance(Points[i - 1].worldPosition, Points[i].worldPosition);
			if (along <= part && part > 0f)
				return Vector3.Lerp(Points[i - 1].worldPosition, Points[i].worldPosition, along / part);
			along -= part;
		}
		return Points[Points.Count - 1].worldPosition;
	}
}
