/*
 * Each frame sets this object's world position to the target's position plus offset. A target at
 * (1,2,0) with offset (0,1,0) places it at (1,3,0). With no target, the object is parked at world
 * (-20,0,0).
 */
using UnityEngine;

public class UFollowTarget : MonoBehaviour 
{
	public Transform targetTrans;
	public Vector3 offset = new Vector3(0, 0, 0);

	void Awake () 
	{
	}

	void Start () 
	{
		SerCanvas ();
		UpdateUiLocalPosFromTargetPos ();
	}
	
	void OnEnable()
	{
		UpdateUiLocalPosFromTargetPos ();
	}

	void SerCanvas()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateUiLocalPosFromTargetPos ();
	}

	public void UpdateUiLocalPosFromTargetPos()
	{
		if(targetTrans!=null)
		{
			var relateivePos = targetTrans.position + offset;
			transform.position = relateivePos;
		}
		else
		{
			transform.position = new Vector3(-20, 0, 0);
		}
	}
}
