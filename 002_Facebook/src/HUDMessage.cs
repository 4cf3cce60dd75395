/*
 * Shows a short-lived status balloon whose icon depends on the unit status. Init caches the
 * balloon image, the child tweeners and the longest delay plus duration among them. SetType swaps
 * the sprite, starts the tweens one frame later, and after that longest time rewinds them and
 * hands the object back through DisableMessageHUD. Init must run before SetType.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using uTools;

public class HUDMessage : MonoBehaviour {

	public Vector3 offset;
	
	private Tweener[] mTweeners;

	/// <summary>
	/// Largest delay + duration over all child tweeners; for example, tweens (0.2 s delay, 0.5 s)
	/// and (0 s, 1 s) give 1.0.
	/// </summary>
	private float maxDuration = 0f;

	public void Init () {
		if(imageIcon == null) {
			imageIcon = ExObject.GetComponentInChild<Image>(gameObject, "Image_Balloon", false);
		}

		// The cache and maxDuration are computed once; later Init calls keep them.
		if(mTweeners == null) {
			Tweener[] tweenes = gameObject.GetComponentsInChildren<Tweener>();
			List<Tweener> child = new List<Tweener>();
			for(int i=0; i<tweenes.Length; i++) {
				child.Add(tweenes[i]);
				if(tweenes[i].delay + tweenes[i].duration > maxDuration) {
					maxDuration = tweenes[i].delay + tweenes[i].duration;
				}
			}
			mTweeners = child.ToArray();
		}
	}

	public Image imageIcon {
		get ;set;
	}

	/// <summary>
	/// Other statuses keep the current sprite but still play and get disabled.
	/// </summary>
	public void SetType(eUnitStatus command) {
		switch(command) {
		case eUnitStatus.DieOnTheSpot:
			imageIcon.sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", "sprite_0101_1003.png" );
			break;
		case eUnitStatus.Critical:
			imageIcon.sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", "sprite_0101_1001.png" );
			break;
		case eUnitStatus.Avoid:
			imageIcon.sprite = ResourceLoader.Load<Sprite>( "Sprite", "Sprite", "sprite_0101_1002.png" );
			break;
		}
		imageIcon.SetNativeSize();

		StartCoroutine(DelayStart());
		StartCoroutine(DelayDisable(maxDuration));
	}
	
	private IEnumerator DelayStart() {
		yield return null;
		
		if(mTweeners != null) {
			foreach (Tweener tw in mTweeners) {
				tw.Play(true);
			}
		}
	}
	
	private IEnumerator DelayDisable(float time) {
		yield return new WaitForSeconds(time);
		
		if(mTweeners != null) {
			foreach (Tweener tw in mTweeners) {
				tw.ResetToBeginning();
			}
		}

		SingletonMonoBehaviour<HUDManager>.Instance.DisableMessageHUD(this);
	}
}
