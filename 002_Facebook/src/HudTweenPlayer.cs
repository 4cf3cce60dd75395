/*
 * Initialize clones effectPrefabObject twice, parents the clones under the Pos_AT and Pos_HP
 * children, hides them, and caches the child Tweeners. Initialize must run before PlayTween.
 */
using UnityEngine;
using uTools;

using ProtoCommon;

public class HudTweenPlayer : MonoBehaviour
{
	public GameObject effectPrefabObject;
    Tweener[] tweeners;

    public GameObject[] pivots = new GameObject[2];
    GameObject[] instantiateObject = new GameObject[2];

	// Use this for initialization
	public void Initialize()
	{
        if(effectPrefabObject != null)
        {
            instantiateObject[0] = Instantiate(effectPrefabObject);
            instantiateObject[1] = Instantiate(effectPrefabObject);
        }

        pivots[0] = ExObject.FindChild(gameObject, "Pos_AT");
        pivots[1] = ExObject.FindChild(gameObject, "Pos_HP");

        if (effectPrefabObject != null)
        {
            instantiateObject[0].transform.SetParent(pivots[0].transform, false);
            instantiateObject[1].transform.SetParent(pivots[1].transform, false);
        }

        ExObject.SetActive(instantiateObject[0], false);
        ExObject.SetActive(instantiateObject[1], false);

        // The Tweener list is cached once, so Tweeners added afterwards are never played.
        tweeners = gameObject.GetComponentsInChildren<Tweener>();
    }

    public void DeInitialize()
	{
	}

	public void PlayTween(int tweenGroup)
	{
        // Group 1 restarts the Pos_AT effect, and every other group restarts the Pos_HP effect.
        if(tweenGroup == 1)
        {
            // Switching the effect off and then on restarts it even when it is already showing.
            ExObject.SetActive(instantiateObject[0], false);
            ExObject.SetActive(instantiateObject[0], true);
        }
        else
        {
            ExObject.SetActive(instantiateObject[1], false);
            ExObject.SetActive(instantiateObject[1], true);
        }


        for (int i = 0; i < tweeners.Length; ++i)
		{
			if(tweeners[i].tweenGroup == tweenGroup)
			{
				// Each Tweener is rewound first so that a repeated call replays the tween from its
				// start.
				tweeners[i].ResetToBeginning();
				tweeners[i].Play(true);
			}
		}
	}
}
