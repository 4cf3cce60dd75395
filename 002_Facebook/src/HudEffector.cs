/*
 * Init plays a one-off effect on a unit's HUD. It clones particleEffect under the named pivot on
 * the UI_HUD layer and destroys the clone two seconds later. It also plays every HUD Tweener whose
 * tweenGroup matches.
 */
using UnityEngine;
using System.Collections;
using uTools;

using ProtoCommon;

public class HudEffector : MonoBehaviour
{
    public int tweenGroup;
    public string particlePivotName;
    public GameObject particleEffect;

    void Start()
    {
    }

    void Update()
    {
    }

    // Use this for initialization
    public void Init(CharacterObject characterObject)
    {
        // The test compares exact types, so subclasses of UnitObject get no effect.
        if (characterObject.GetType() == typeof(UnitObject))
        {
            UnitObject unitObject = characterObject as UnitObject;

            GameObject particlePivot = ExObject.FindChild(unitObject.hudObject.gameObject, particlePivotName);

            GameObject particleInstance = Instantiate(particleEffect);
            ExObject.SetLayer(particleInstance, LayerMask.NameToLayer("UI_HUD"));
            particleInstance.transform.SetParent(particlePivot.transform, false);
            ExObject.SetActive(particleInstance, true);

			// The clone is destroyed by a coroutine on this component, so the destruction depends
			// on this component staying active for the full two seconds.
			StartCoroutine (DelayRemove (particleInstance));

            Tweener[] tweeners = unitObject.hudObject.GetComponentsInChildren<Tweener>();
            for (int i = 0; i < tweeners.Length; ++i)
            {
                if (tweeners[i].tweenGroup == tweenGroup)
                {
                    tweeners[i].Play(true);
                }
            }
        }
    }

	IEnumerator DelayRemove(GameObject particleObject)
	{
		yield return new WaitForSeconds(2f);
		Destroy(particleObject);
	}
}
