/*
 * Draws an arching arrow between startPosition and endPosition, both of which are offsets from
 * this object's position, and rebuilds it every frame. The head mesh sits 90% of the way along a
 * sine-shaped arc, and a pool of cloned cylinder segments slides along the arc towards the head.
 * Init must run before the first Update, because it finds the meshes and builds the pool and the
 * material list that SetColor tints.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArrowIndicate : MonoBehaviour
{
	/// <summary>
	/// Index 0 holds the original cylinder, followed by maxObjCnt clones.
	/// </summary>
	List<GameObject> arrows = new List<GameObject>();
	private GameObject meshArrowGameObject;
	private GameObject meshCylinderGameObject;

	/// <summary>
	/// Index 0 is the head's material, index 1 is the original cylinder's, and the clones'
	/// materials follow.
	/// </summary>
	List<Material> materials = new List<Material>();
	private Color colorAlly;
	private Color colorEnemy;

	[HideInInspector]
	public Vector3 heightPosition1 = Vector3.zero;
	[HideInInspector]
	public Vector3 heightPosition2 = Vector3.zero;

	public Vector3 startPosition = Vector3.zero;
	public Vector3 endPosition = new Vector3(0, 0, 3);
	private int maxObjCnt = 20;
	
	/// <summary>
	/// Holds the segment count from the last frame, so visibility is only rebuilt when the count
	/// changes.
	/// </summary>
	private int tmpCnt = -1;
	private float movePos;

	public void Init()
	{
		meshArrowGameObject = ExObject.FindChild(gameObject, "Mesh_001");
		meshCylinderGameObject = ExObject.FindChild(gameObject, "Mesh_002");
		materials.Add(meshArrowGameObject.GetComponent<MeshRenderer>().material);
		materials.Add(meshCylinderGameObject.GetComponent<MeshRenderer>().material);
		colorAlly = new Color(224 / 255f, 59 / 255f, 59 / 255f);
		colorEnemy = new Color(162 / 255f, 125 / 255f, 8 / 255f);
		arrows.Add(meshCylinderGameObject);

		for (int i = 0; i < maxObjCnt; i++)
		{
			GameObject tmpObj = Instantiate(meshCylinderGameObject);
			MeshRenderer meshRenderer = tmpObj.GetComponent<MeshRenderer>();
			materials.Add(meshRenderer.material);
			tmpObj.transform.SetParent(this.transform);
			arrows.Add(tmpObj);
		}
	}

	void OnDrawGizmos()
	{
	}

	// Update is called once per frame
	void Update()
	{
		SetPosition();
	}

	public void SetColor(bool myTeam)
	{
		if (myTeam)
		{
			for (int i = 0; i < maxObjCnt; i++)
			{
				materials[i].SetColor("_Color", colorAlly);
			}
		}
		else
		{
			for (int i = 0; i < maxObjCnt; i++)
			{
				materials[i].SetColor("_Color", colorEnemy);
			}
		}
	}

	public void SetPosition()
	{
		Vector3 startPos = transform.position + startPosition;
		Vector3 endPos = transform.position + endPosition;

		Vector3 zDir = (endPos - startPos).normalized;
		Vector3 upDir;

		// Flipping the cross-product operand when the arrow points towards -z keeps the arc
		// bulging upward in both directions. A direction along the x axis gives a zero vector,
		// which flattens the arc.
		Vector3 right = Vector3.left;

		if (Vector3.Dot(zDir, Vector3.forward) < 0)
		{
			upDir = Vector3.Cross(zDir, right);
		}
		else
		{
			upDir = Vector3.Cross(zDir, -right);
		}

		// The arc height is 20% of the span, so a distance of 5 gives a height of 1.
		float curveHeight = Vector3.Distance(startPos, endPos) * 0.2f;
		float arrowPos = 0.9f;

		if (startPos == endPos)
			meshArrowGameObject.transform.position = endPos + (Vector3.up * 0.5f);
		else
		{
			Vector3 pos = Vector3.Lerp(startPos, endPos, arrowPos);
			// sin(180°·t) is zero at both ends and peaks at the midpoint. At t = 0.9 it is about
			// 0.31, so the head sits at roughly 31% of the arc height.
			pos += upDir * curveHeight * Mathf.Sin(Mathf.Deg2Rad * 180 * arrowPos);
			meshArrowGameObject.transform.position = pos;
		}

		meshArrowGameObject.transform.LookAt(endPos);

		int cnt;

		float totalCnt = Vector3.Distance(startPos, endPos);
		// The count is 0.2 × distance², so a distance of 5 gives 5 segments. It reaches the cap of
		// 20 at a distance of 10.
		cnt = (int)(totalCnt * curveHeight);

		if (cnt > maxObjCnt)
		{
			cnt = maxObjCnt;
		}

		if (tmpCnt != cnt)
		{
			tmpCnt = cnt;
			for (int i = 0; i < arrows.Count; i++)
			{
				ExObject.SetActive(arrows[i], false);
			}

			for (int i = 0; i < cnt - 1; i++)
			{
				ExObject.SetActive(arrows[i], true);
			}
		}

		// maxObjCnt × 0.05 is 1, so speed equals 1/cnt, which is the gap between segments. movePos
		// sweeps one gap per second and then wraps, so the segments appear to flow continuously.
		float speed = ((float)maxObjCnt / cnt) * 0.05f;
		movePos +=  speed * Time.deltaTime;

		if (movePos > speed)
		{
			movePos = 0f;
		}

		for (int i = 0; i < cnt - 1; i++)
		{
			float posPer = (float)(i + 1) / cnt + movePos;
			// Scaling by arrowPos keeps every segment before the head at 0.9.
			posPer *= arrowPos;

			Vector3 pos = Vector3.Lerp(startPos, endPos, posPer);
			pos += upDir * curveHeight * Mathf.Sin(Mathf.Deg2Rad * 180 * posPer);

			arrows[i].transform.position = pos;
		}
	}
}
