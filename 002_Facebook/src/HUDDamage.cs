/*
 * Drives one pooled floating damage number. Init caches the text, its color tween and every child
 * tweener, and records the longest delay + duration among them. SetDamage sets the text and picks
 * the color, then starts the tweeners one frame later. After that longest time it rewinds them and
 * hands itself back to HUDManager's damage pool.
 */
using System.Collections;
using System.Collections.Generic;
using uTools;
using UnityEngine;

public class HUDDamage : MonoBehaviour
{
	public TextBinder textDamage { get; set; }

	public Vector3 offset;

	public Color increaseColor;
	public Color decreaseColor;

	Tweener[] mTweeners;
	float maxDuration = 0f;

	TweenColor mTweenerColor;

	public void Init()
	{
		// The null checks let the pool call Init again without searching the children twice.
		if (textDamage == null)
		{
			GameObject go = ExObject.FindChild(gameObject, "Text_Damage", false);
			textDamage = TextBinder.Find(go);
			mTweenerColor = go.GetComponent<TweenColor>();
		}
		if (mTweeners == null)
		{
			Tweener[] tweeners = gameObject.GetComponentsInChildren<Tweener>();
			List<Tweener> list = new List<Tweener>();
			for (int i = 0; i < tweeners.Length; ++i)
			{				
				list.Add(tweeners[i]);
				if( tweeners[i].delay + tweeners[i].duration > maxDuration )
				{
					maxDuration = tweeners[i].delay + tweeners[i].duration;
				}
			}
			mTweeners = list.ToArray();
		}
	}

	public void SetDamage(int damage)
	{
		textDamage.text = damage.ToString();

		// Zero counts as a decrease and gets decreaseColor.
		if (damage > 0)
		{
			mTweenerColor.to = increaseColor;
		}
		else
		{
			mTweenerColor.to = decreaseColor;
		}

		StartCoroutine(DelayStart());
		StartCoroutine(DelayDisable( maxDuration ));
	}

	IEnumerator DelayStart()
	{
		yield return null;
		if (mTweeners != null)
		{
			foreach (var item in mTweeners)
			{
				item.Play(true);
			}
		}
	}

	IEnumerator DelayDisable( float time )
	{
		// The wait is timed from the SetDamage call, using the longest tweener's delay + duration.
		yield return new WaitForSeconds(time);

		if (mTweeners != null)
		{
			foreach (var item in mTweeners)
			{
				item.ResetToBeginning();
			}
		}
		HUDManager.Instance.DisableDamageHUD(this);
	}
}
