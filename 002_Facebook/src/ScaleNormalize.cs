/*
 * On enable, resets the local scale to one. If the world scale then differs from one, it sets the
 * local scale to the reciprocal, e.g. a world scale of 2 gives a local scale of 0.5.
 */
using UnityEngine;

public class ScaleNormalize : MonoBehaviour {

	Vector3 s = Vector3.one;

	void OnEnable()
	{
		transform.localScale = s;
		if (s!=transform.lossyScale) {
			transform.localScale = new Vector3(	1.0f / transform.lossyScale.x,
			                                 	1.0f / transform.lossyScale.y,
			                                 	1.0f / transform.lossyScale.z );
		}
	}
}
