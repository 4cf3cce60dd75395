/*
 * SetScale gives one local scale to this object and to every descendant transform, so nested
 * scales multiply down the hierarchy.
 */
using UnityEngine;

public class LocalScaleSetter : MonoBehaviour {

	public void SetScale( Vector3 scale){
		Transform[] transfroms = gameObject.GetComponentsInChildren<Transform> ();
		foreach (Transform item in transfroms) {
			item.localScale = scale;
		}
	}
}
