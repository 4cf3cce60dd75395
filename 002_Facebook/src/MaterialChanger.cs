/*
 * Runs a timed dissolve on a skinned mesh. After delayTime it swaps in a dissolving material that
 * carries the mesh's main texture, the guide texture and the burn color, and animates its slice
 * amount over dissolveTime. It then puts back the original material and invokes the callback. Init
 * starts the coroutine, and isForward chooses whether the slice amount rises from 0 to 1 or falls
 * from 1 to 0; when it falls, the renderer is hidden during the delay.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 머테리얼 체인저 ( 디졸 효과 ).
/// </summary>
public class MaterialChanger : MonoBehaviour {

	public float delayTime;
	public float dissolveTime = 1f;
	public Texture dissolveTexture;
	public Color burnColor = new Color(1f, 1f, 1f);
	public bool isForward = true;
	public Material orgMatarial;

	public void Init(SkinnedMeshRenderer skinnedMeshRenderer, Action action) {
		StartCoroutine(DelayChange(skinnedMeshRenderer, action));
	}

	private IEnumerator DelayChange(SkinnedMeshRenderer skinnedMeshRenderer, Action action) {
		Material material = new Material(Shader.Find("Custom/Dissolving"));
		// The renderer's current material is captured before any swap, so the last step can
		// restore it and the dissolve can copy its main texture.
		orgMatarial = skinnedMeshRenderer.material;
		if (isForward) {
			yield return new WaitForSeconds(delayTime);
			skinnedMeshRenderer.material = material;
			skinnedMeshRenderer.material.SetTexture("_MainTex", orgMatarial.GetTexture("_MainTex"));
			skinnedMeshRenderer.material.SetTexture("_SliceGuide", dissolveTexture);
			skinnedMeshRenderer.material.SetColor("_BurnColor", burnColor);

			float _time = 0;
			float sliceAmount = 0;
			skinnedMeshRenderer.material.SetFloat("_SliceAmount", 0);

			while (_time < dissolveTime) {
				_time += Time.deltaTime;
				// Slice amount is elapsed time over total time: with dissolveTime 2, after 0.5
				// seconds it is 0.25.
				sliceAmount = _time / dissolveTime;
				skinnedMeshRenderer.material.SetFloat("_SliceAmount", sliceAmount);
				yield return null;
			}
		}else{
			// Hidden during the delay so that the mesh appears only when the reverse dissolve
			// starts.
			skinnedMeshRenderer.enabled = false;
			yield return new WaitForSeconds(delayTime);

			skinnedMeshRenderer.enabled = true;
			skinnedMeshRenderer.material = material;
			skinnedMeshRenderer.material.SetTexture("_MainTex", orgMatarial.GetTexture("_MainTex"));
			skinnedMeshRenderer.material.SetTexture("_SliceGuide", dissolveTexture);
			skinnedMeshRenderer.material.SetColor("_BurnColor", burnColor);
			
			float _time = 0;
			float sliceAmount = 0;
			skinnedMeshRenderer.material.SetFloat("_SliceAmount", 1);
			
			while (_time < dissolveTime) {
				_time += Time.deltaTime;
				sliceAmount = _time / dissolveTime;
				skinnedMeshRenderer.material.SetFloat("_SliceAmount", 1-sliceAmount);
				yield return null;
			}
		}

		// Runs after either branch, so the mesh always ends on its captured material before the
		// callback fires.
		skinnedMeshRenderer.material = orgMatarial;
		Destroy(material);

		if (action != null) {
			action();
		}
	}
}
