/*
 * Each frame, pins a UI element above a world object. The target's position plus offset is
 * projected to the screen with the main camera, and that screen point is then mapped into the
 * parent rect's local space through the canvas camera.
 */
using UnityEngine;

public class UFollowTargetForCursor : MonoBehaviour 
{
	public Transform targetTrans;
	public Vector3 offset = new Vector3(0, 0, 0);
	Camera uiCamera;
	RectTransform parentRectTrans;

	void Start () 
	{
		// uiCamera is still unset when this runs, so it places nothing. The same holds for the
		// first OnEnable, which comes before Start.
		UpdateUiLocalPosFromTargetPos ();
		uiCamera = SingletonMonoBehaviour<ArenaUIMain>.Instance.GetCanvasCamera().GetComponent<Camera>();
		parentRectTrans = transform.parent.GetComponent<RectTransform>();
	}

	public void SetTargetTransform(Transform trans, eTeam team)
	{
		targetTrans = trans;
		if (team == eTeam.Team1)
			offset = new Vector3 (0, 3.5f, 0);
		else
			offset = new Vector3 (0, 3.8f, 0);
	}
	
	void OnEnable()
	{
		UpdateUiLocalPosFromTargetPos ();
	}

	// Update is called once per frame
	void Update () 
	{
		UpdateUiLocalPosFromTargetPos ();
	}

	void UpdateUiLocalPosFromTargetPos()
	{
		if (targetTrans != null && uiCamera != null)
		{
			var relateivePos = RectTransformUtility.WorldToScreenPoint (Camera.main, targetTrans.position + offset);
			Vector2 localPos = Vector2.zero;
			RectTransformUtility.ScreenPointToLocalPointInRectangle (parentRectTrans, relateivePos, uiCamera, out localPos);
			transform.localPosition = localPos;
		}
	}
}
