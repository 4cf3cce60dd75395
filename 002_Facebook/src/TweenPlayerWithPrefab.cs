/*
 * Plays or rewinds one group of tweens found on a target object, and on its children if
 * inCludeChildren is set. Before that, it switches a list of prefab objects off and on. Start
 * rebuilds mTweeners and replaces any array assigned in the inspector.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using uTools;


public class TweenPlayerWithPrefab : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup = 0;
	public bool inCludeChildren = true;
	public Tweener[] mTweeners;
	[ActionButton("Play Forward", "TweenPlay")]
	public Direction playDirection = Direction.Forward;
	public GameObject[] prefabs = null;
	
	IEnumerator StopTween()
	{
		// Waits one frame, then disables every tweener and rewinds the group.
		yield return null;
		for(int i = 0;i < mTweeners.Length; ++i)
			mTweeners[i].enabled = false;
		TweenReset ();
	}
	
    // Use this for initialization
    void Start () 
    {
	    if(null == tweenTarget)
		{
			tweenTarget = gameObject;
		}
		
		// Only tweeners whose tweenGroup equals this component's group are kept. The target is
		// used when it is set, and otherwise this object.
		Tweener[] all = inCludeChildren ? tweenTarget.GetComponentsInChildren<Tweener> () : tweenTarget.GetComponents<Tweener> ();
		List<Tweener> selectedTween = new List<Tweener> ();
		for(int i = 0; i < all.Length; ++i)
		{
			if(tweenGroup == all[i].tweenGroup)
				selectedTween.Add(all[i]);
		}
		mTweeners = selectedTween.ToArray ();
    }
    
	public void TweenPlay()
	{
		if(null != prefabs)
		{
			for(int i = 0; i < prefabs.Length; ++i)
			{
	            // Switching each prefab off and then on makes its own OnEnable logic run again,
	            // for example a TweenReset that restarts its tweens.
	            ExObject.SetActive(prefabs[i],false);
	            ExObject.SetActive(prefabs[i],true);
			}
		}
		
		foreach(Tweener tw in mTweeners)
		{
			if(tw.tweenGroup == tweenGroup)
				tw.Play(playDirection == Direction.Forward);
		}
	}
	
	public void TweenReset()
	{
		if(null != prefabs)
		{
			for(int i = 0; i < prefabs.Length; ++i)
			{
	            ExObject.SetActive(prefabs[i],false);
			}
		}
		
		foreach(Tweener tw in mTweeners)
		{
			if(tw.tweenGroup == tweenGroup)
				tw.ResetToBeginning();
		}
	}
	
}
