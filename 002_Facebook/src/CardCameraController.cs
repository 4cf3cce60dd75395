/*
 * Aims a camera at the unit shown on the big card. SetFocus reads the unit's big-card view data
 * and picks one of three setups. For version 2 it places the camera at a fixed point with no
 * motion. For any other version it places the camera at a start pose and stores a target pose. The
 * first StartMoving call after such a focus starts a glide. Update then eases the yaw and distance
 * from the start pose to the target over movingDelay seconds. The static controller field is how
 * other code reaches this instance.
 */
using UnityEngine;

public class CardCameraController : MonoBehaviour
{
	#region field
	public static CardCameraController controller;

	public static float DEFAULT_ANGLE_X = 10f;
	public static float DEFAULT_ANGLE_Y = 180f;
	public static float DEFAULT_ANGLE_Z = 0f;
	public static float DEFAULT_CENTER_X = 0f;
	public static float DEFAULT_CENTER_Y = 1.0f;
	public static float DEFAULT_DISTANCE = 3f;

	public float centerX;
	public float centerY;
	public float curAngleX;
	public float curAngleY;
	public float curDistance = 30f;

	private float curAngleZ;
	public AnimationCurve aniCurve;
	private Light cameraLight;
	private UnitObject curUnitObj;
	public float movingDelay = 3f;
	public float movingDistance = 0.7f;
	public float movingAngleY = 3f;
	private float targetAngleY;
	private float targetDistance;
	private float movingStartTime;
	private float initAngleY;
	private float initDistance;
	private bool isNewFocused;
	#endregion
	
	public void initialize()
	{
		controller = this;
		SetDefaultVal();	

		//카메라 설정
		Camera cam = this.GetComponent<Camera>();

		// The camera draws every layer except Layer_Unit, so a unit that has been moved to another
		// layer (such as Layer_Unit_Bigcard) is visible to it and ordinary units are not.
		cam.cullingMask = 1 << LayerMask.NameToLayer("Layer_Unit");
		cam.cullingMask = ~cam.cullingMask;

		aniCurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
	}
	
	public void SetDefaultVal()
	{
		this.curAngleX = CardCameraController.DEFAULT_ANGLE_X;
		this.curAngleY = CardCameraController.DEFAULT_ANGLE_Y;
		this.curAngleZ = CardCameraController.DEFAULT_ANGLE_Z;
		this.curDistance = CardCameraController.DEFAULT_DISTANCE;
		this.centerX = CardCameraController.DEFAULT_CENTER_X;
		this.centerY = CardCameraController.DEFAULT_CENTER_Y;
	}
	
	/// <summary>
	/// Gives the camera's offset from the unit for the current orbit values. Height is
	/// distance·sin(pitch); the level part distance·cos(pitch) is split by yaw into x and z. With
	/// the defaults (10°, 180°, 3) this gives about (0, 0.52, 2.95): a point in front of the unit
	/// along +z, looking back toward it.
	/// </summary>
	private Vector3 CalcCameraPos()
	{
		float h = this.curDistance * Mathf.Sin(this.curAngleX * 3.14159274f / 180f);
		float num = this.curDistance * Mathf.Cos(this.curAngleX * 3.14159274f / 180f);
		float x = -1f * num * Mathf.Sin(this.curAngleY * 3.14159274f / 180f);
		float z = -1f * num * Mathf.Cos(this.curAngleY * 3.14159274f / 180f);
		return new Vector3(x, h, z);
	}
	
	public void SetActive(bool active)
	{
		this.gameObject.SetActive(active);
	}
	
	/// <summary>
	/// Only the first call after a new focus starts the glide, so calling this every frame does not
	/// restart it. After a version 2 focus it does nothing, because isNewFocused is not set there.
	/// </summary>
	public void StartMoving()
	{
		if (this.isNewFocused)
		{
			this.movingStartTime = this.movingDelay;
			this.isNewFocused = false;
		}
	}
	
	public void SetFocus(UnitObject unitObj)
	{
		// Zeroing this stops any glide still running from the previous unit before the new pose is
		// set.
		this.movingStartTime = 0f;
		this.curUnitObj = unitObj;
		float num = this.curUnitObj.modelPrefab.transform.localScale.x;
		UnitAnimationEvent.UnitBigCardInfo unitBigCardInfo;
		if ((this.curUnitObj.getUnitEvent().getUnitAnimationEvent() != null))
		{
			unitBigCardInfo = this.curUnitObj.getUnitEvent().getUnitAnimationEvent().unitBigCardInfo;
		}
		else
		{
			unitBigCardInfo = new UnitAnimationEvent.UnitBigCardInfo();
		}
		Vector3 translation;
		// Version 2 uses a camera position stored in the data, scaled by the model's scale. That
		// position is mirrored in x and z when the rotation's y component is exactly 1.
		if (unitBigCardInfo.ver == 2)
		{
			curAngleX = unitBigCardInfo.viewAngleX;
			curAngleY = unitBigCardInfo.viewAngleY + this.curUnitObj.transform.rotation.y * 180f;
			translation = unitBigCardInfo.cameraPos * num;
			Quaternion rotation = this.curUnitObj.transform.rotation;
			if (rotation.y == 1f)
			{
				translation = Vector3.Scale(translation, new Vector3(-1f, 1f, -1f));
			}
			translation += unitObj.transform.position;
		}
		else
		{
			this.isNewFocused = true;
			if (unitBigCardInfo.ver != 0)
			{
				this.curAngleX = unitBigCardInfo.viewAngleX;
				this.curAngleY = unitBigCardInfo.viewAngleY + this.curUnitObj.transform.rotation.y * 180f;
				Quaternion rotation = this.curUnitObj.transform.rotation;
				if (rotation.y == 1f)
				{
					this.centerX = -unitBigCardInfo.viewCenterX * num;
				}
				else
				{
					this.centerX = unitBigCardInfo.viewCenterX * num;
				}
				this.centerY = unitBigCardInfo.viewCenterY;
				this.curDistance = unitBigCardInfo.viewDistance;
			}
			else
			{
				// Setting scaleForDistance to 1 makes the rescale below multiply the default
				// distance by the model scale directly.
				unitBigCardInfo.scaleForDistance = 1f;
				this.SetDefaultVal();
				this.curAngleY = this.curUnitObj.transform.rotation.y * 180f + 180f;
			}
			// Scales the orbit distance by num / scaleForDistance. For example, distance 3, model
			// scale 2 and scaleForDistance 1 give 6.
			if (num != unitBigCardInfo.scaleForDistance)
			{
				Vector3 vector = this.CalcCameraPos();
				vector = vector * num / unitBigCardInfo.scaleForDistance;
				this.curDistance = vector.magnitude;
			}
			// The glide starts movingAngleY degrees short in yaw and movingDistance farther out.
			// With the defaults, a target of 180° at 3 starts at 177° at 3.7.
			this.initAngleY = this.curAngleY - this.movingAngleY;
			this.initDistance = this.curDistance + this.movingDistance;
			this.targetAngleY = this.curAngleY;
			this.targetDistance = this.curDistance;
			this.curAngleY = this.initAngleY;
			this.curDistance = this.initDistance;
			translation = this.CalcCameraPos();
			translation += this.curUnitObj.transform.position;
			translation += new Vector3(this.centerX, this.centerY, 0f) * num;
		}
		transform.rotation = Quaternion.Euler(this.curAngleX, this.curAngleY, this.curAngleZ);
		transform.localPosition = translation;
	}
	
	private void Update()
	{
		if (controller == null)
		{
			controller = this;
		}
		if (this.movingStartTime > 0f)
		{
			float num = this.curUnitObj.modelPrefab.transform.localScale.x;
			this.movingStartTime -= Time.deltaTime;
			// Clamping to 0 makes the last frame's progress exactly 1, so the camera finishes on
			// the target pose. After that the check above stops further updates.
			if (this.movingStartTime < 0f)
			{
				this.movingStartTime = 0f;
			}
			// Progress runs from 0 to 1 as the time left falls. With movingDelay 3 and 1.5 s left,
			// progress is 0.5, so the yaw is 177 + 0.75·3 = 179.25.
			this.curAngleY = this.easeOutQuad(this.initAngleY, this.targetAngleY, 1f - this.movingStartTime / this.movingDelay);
			this.curDistance = this.easeOutQuad(this.initDistance, this.targetDistance, 1f - this.movingStartTime / this.movingDelay);
			
			Vector3 vector2 = this.CalcCameraPos();
			vector2 += this.curUnitObj.transform.position;
			vector2 += new Vector3(this.centerX, this.centerY, 0f) * num;
			transform.rotation = Quaternion.Euler(this.curAngleX, this.curAngleY, this.curAngleZ);
			transform.localPosition = vector2;
		}
	}
	/// <summary>
	/// Returns start + (end − start)·t·(2 − t). The curve moves fast at first and slows toward end.
	/// </summary>
	private float easeOutQuad(float start, float end, float value)
	{
		end -= start;
		return -end * value * (value - 2f) + start;
	}
	private float easeOutQuart(float start, float end, float value)
	{
		value -= 1f;
		end -= start;
		return -end * (value * value * value * value - 1f) + start;
	}
	private float easeOutQuint(float start, float end, float value)
	{
		value -= 1f;
		end -= start;
		return end * (value * value * value * value * value + 1f) + start;
	}
}
