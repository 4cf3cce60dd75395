/*
 * Drives an orbit-style tool camera around a center point, using a distance and two angles in
 * degrees. initialize registers the static controller, limits culling, and resets values to the
 * CardCameraController defaults. The setters and the distance helpers only change stored fields.
 * Update turns those fields into a position and rotation every frame, so any change shows on the
 * next frame. curUnitScale ties the center offset to the unit's size, and GetDistanceByScale keeps
 * the view framed when that size changes.
 */
using UnityEngine;

public class CardCameraForTool : MonoBehaviour
{
    public static CardCameraForTool controller;

    public float curDistance = 30.0f;
    public float curAngleX;
    public float curAngleY;
    float curAngleZ;
    public float curCenterX;
    public float curCenterY;

    /// <summary>
    /// Head pivot offset, set through SetCharacHeadPivot; only the ver &lt; 3 branch of
    /// CalcDistanceByPosForInit reads it.
    /// </summary>
    Vector3 curHeadVector;
    /// <summary>
    /// The scale the center offset is multiplied by, and the scale GetDistanceByScale compares a
    /// new scale against.
    /// </summary>
    float curUnitScale = 1.0f;


    public void initialize()
    {
        controller = this;
        Camera camera = GetComponent<Camera>();

        // Builds the bit for Layer_Unit and then inverts it, so this camera draws every layer
        // except Layer_Unit.
        camera.cullingMask = 1 << LayerMask.NameToLayer("Layer_Unit");
        camera.cullingMask = ~camera.cullingMask;

        SetDefaultVal();
    }

    public void SetDefaultVal()
    {
        curAngleX = CardCameraController.DEFAULT_ANGLE_X;
        curAngleY = CardCameraController.DEFAULT_ANGLE_Y;
        curAngleZ = CardCameraController.DEFAULT_ANGLE_Z;
        curDistance = CardCameraController.DEFAULT_DISTANCE;
        curCenterX = CardCameraController.DEFAULT_CENTER_X;
        curCenterY = CardCameraController.DEFAULT_CENTER_Y;

        curUnitScale = 1.0f;
    }

    /// <summary>
    /// Scales the stored camera position by unitScale and returns its distance to the scaled
    /// center. SetCharacHeadPivot and the center setters must run first, because their values are
    /// read here.
    /// </summary>
    public float CalcDistanceByPosForInit(UnitAnimationEvent.UnitBigCardInfo unitBigCardInfo, float unitScale)
    {
        curUnitScale = unitScale;
        Vector3 targetCameraPos = unitBigCardInfo.cameraPos * curUnitScale;

        // Older data (ver below 3) measures from the head pivot plus the center. It also shifts
        // the view center by the head offset divided by the scale; for example, head y 1.5 at
        // scale 2 adds 0.75.
        if (unitBigCardInfo.ver < 3)
        {
            curDistance = (targetCameraPos - (curHeadVector + (new Vector3(curCenterX, curCenterY, 0)) * curUnitScale)).magnitude;

            // add head position
            unitBigCardInfo.viewCenterX += curHeadVector.x / curUnitScale;
            unitBigCardInfo.viewCenterY += curHeadVector.y / curUnitScale;
        }
        else
        {
            curDistance = (targetCameraPos - new Vector3(curCenterX, curCenterY, 0) * curUnitScale).magnitude;
        }

        return curDistance;
    }

    public static string Vector2String(Vector3 vector3)
    {
        return "(" + vector3.x + ", " + vector3.y + ", " + vector3.z + ")";
    }

    public void SetCharacHeadPivot(Vector3 headVec)
    {
        curHeadVector = headVec;
    }

    public void SetAngleX(float angleX)
    {
        curAngleX = angleX;
    }

    public void SetAngleY(float angleY)
    {
        curAngleY = angleY;
    }

    public void SetCenterX(float centerX)
    {
        curCenterX = centerX;
    }

    public void SetCenterY(float centerY)
    {
        curCenterY = centerY;
    }

    public void SetDistance(float distance)
    {
        curDistance = distance;
    }

    public Vector3 GetCameraGlobalPos()
    {
        return transform.position;
    }

    /// <summary>
    /// Spherical placement: angleX is the elevation and angleY the yaw. For example, distance 30
    /// with both angles 0 gives (0, 0, -30), and angleX 90 gives about (0, 30, 0).
    /// </summary>
    public Vector3 CalcCameraPosFromAngle()
    {
        float distH = curDistance * Mathf.Sin(curAngleX * Mathf.PI / 180.0f);
        float _distP = curDistance * Mathf.Cos(curAngleX * Mathf.PI / 180.0f);
        float distX = -1.0f * _distP * Mathf.Sin(curAngleY * Mathf.PI / 180.0f);
        float distZ = -1.0f * _distP * Mathf.Cos(curAngleY * Mathf.PI / 180.0f);
        Vector3 targetPosition = new Vector3(distX, distH, distZ);

        // Only the center is multiplied by the unit scale; the orbit offset already holds the
        // distance.
        targetPosition += new Vector3(curCenterX, curCenterY, 0) * curUnitScale;

        return targetPosition;
    }

    /// <summary>
    /// Measures from the origin, not from the center point.
    /// </summary>
    public void CalcDistance(Vector3 cameraPos)
    {
        curDistance = cameraPos.magnitude;
    }

	/// <summary>
	/// When the scale changes, the orbit offset is rescaled by new/old while the angles stay the
	/// same. For example, distance 30 at scale 1 becomes 60 at scale 2. An equal scale returns the
	/// current distance untouched.
	/// </summary>
	public float GetDistanceByScale(float unitScale)
	{
		if (curUnitScale != unitScale)
		{
			Vector3 positionToCenter = CalcCameraPosFromAngle();
			positionToCenter = (positionToCenter * unitScale) / curUnitScale;
			positionToCenter -= new Vector3(curCenterX, curCenterY, 0) * unitScale;

			curDistance = positionToCenter.magnitude;

			curUnitScale = unitScale;
		}

		return curDistance;
	}

	void Update()
    {
        if(null == controller)
        {
            controller = this;
        }
        Vector3 targetPosition = CalcCameraPosFromAngle();

        // The forward vector of this Euler rotation is the exact negation of the orbit offset, so
        // the camera always faces the center; angleZ only rolls the view.
        transform.rotation = Quaternion.Euler(curAngleX, curAngleY, curAngleZ);
        transform.localPosition = targetPosition;
    }
}
