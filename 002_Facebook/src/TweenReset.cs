/*
 * Restarts every tweener on this object and its children from the beginning each time the object
 * is enabled. The list is built in Start, but Unity calls OnEnable before the first Start. As a
 * result the first activation plays nothing here, and replays begin with the next re-enable.
 */
using UnityEngine;
using System.Collections.Generic;
using uTools;

public class TweenReset : MonoBehaviour {
    Tweener[] mTweeners = null;
    // Use this for initialization
    void Start () {
        if (null == mTweeners)
        {
            Tweener[] tweens = gameObject.GetComponentsInChildren<Tweener>();
            List<Tweener> selectedTween = new List<Tweener>();
            for (int i = 0; i < tweens.Length; ++i)
            {
                selectedTween.Add(tweens[i]);
            }
            mTweeners = selectedTween.ToArray();
        }
    }

    void OnEnable()
    {
        if (null != mTweeners)
        {
            foreach (Tweener tw in mTweeners)
            {
                tw.ResetToBeginning();
                tw.Play(true);
            }
        }
    }

    void OnDisable()
    {
        
    }
}
