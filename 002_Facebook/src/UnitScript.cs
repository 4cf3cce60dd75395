/*
 * Component on an animated unit that handles Unity animation events: spawning effects, hit
 * reactions, camera shake and weapon trails. Start indexes the unit's pivot children by ePivot and
 * builds a trail rig under the first weapon pivot it finds. Animation clips call the
 * AnimationEvent* methods by name. These read their settings from SharePlace's static tables and
 * act on SharePlace.targetObject for hits. OnDrawGizmos draws the trail rig in the editor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitScript : MonoBehaviour
{
    /// <summary>
    /// Filled in Start with only the pivots that exist as children; a pivot with no child has no
    /// entry.
    /// </summary>
    public Dictionary<ePivot, GameObject> pivotObjects = new Dictionary<ePivot, GameObject>();
    /// <summary>
    /// AnimationEventTrail looks up entries here by the event's string parameter, so every trail
    /// name an event uses must be a key.
    /// </summary>
    public Dictionary<string, GameObject> defaultEffect = new Dictionary<string, GameObject>();
    public GameObject trailRoot;
    public GameObject trailPointStart;
    public GameObject trailPointEnd;

    /// <summary>
    /// For each ePivot value, searches the children for an object named by the enum's string value
    /// and records it if found.
    /// </summary>
    void Start()
    {
        ePivot[] pivots = ExEnum.GetEnumValues<ePivot>();
        for (int i = 0; i < pivots.Length; i++)
        {
            GameObject pivotObject = ExObject.FindChild(gameObject, pivots[i].GetStringValue(), false);

            if (pivotObject != null)
            {
                ePivot key = pivots[i];
                pivotObjects.Add(key, pivotObject);
            }
        }

        // The trail rig is a root with start and end points. Without a weapon pivot it stays at
        // the scene's top level.
        trailRoot = new GameObject("Trail");
        trailPointStart = new GameObject("PointStart");
        trailPointEnd = new GameObject("PointEnd");

        // worldPositionStays false keeps the local transforms, so both points sit at the root's
        // origin until moved.
        trailPointStart.transform.SetParent(trailRoot.transform, false);
        trailPointEnd.transform.SetParent(trailRoot.transform, false);
        // Weapon is tried first, then Weapon_01, then Weapon_02; only the first one found gets the
        // rig.
        if (pivotObjects.ContainsKey(ePivot.Weapon))
        {
            trailRoot.transform.SetParent(pivotObjects[ePivot.Weapon].transform, false);
        }
        else if (pivotObjects.ContainsKey(ePivot.Weapon_01))
        {
            trailRoot.transform.SetParent(pivotObjects[ePivot.Weapon_01].transform, false);
        }
        else if (pivotObjects.ContainsKey(ePivot.Weapon_02))
        {
            trailRoot.transform.SetParent(pivotObjects[ePivot.Weapon_02].transform, false);
        }
    }

    /// <summary>
    /// The rig is destroyed by hand because, without a weapon pivot, it is not a child of this unit
    /// and would outlive it.
    /// </summary>
    void OnDestroy()
    {
        if (trailRoot != null)
        {
            Destroy(trailRoot);
        }
    }

    /// <summary>
    /// Silently ignores a pivot this unit lacks, or a call made before Start builds the rig.
    /// </summary>
    public void ChangeTrailPivot(ePivot pivot)
    {
        if (trailRoot != null && pivotObjects.ContainsKey(pivot))
        {
            trailRoot.transform.SetParent(pivotObjects[pivot].transform, false);
        }
    }

    /// <summary>
    /// The int parameter selects the pivot and the string parameter names the effect. The prefab
    /// path comes from the matching entry in SharePlace.unitAnimationEvent.
    /// </summary>
    void AnimationEventEffect(AnimationEvent animationEvent)
    {
        GameObject targetObject = ExObject.FindChild(gameObject, ((ePivot)animationEvent.intParameter).GetStringValue(), false);
        GameObject effectObject = null;

        // The loop does not stop at a match, so with duplicate names the last entry's prefab is
        // used.
        for (int i = 0; i < SharePlace.unitAnimationEvent.animationEffect.Count; i++)
        {
            if (SharePlace.unitAnimationEvent.animationEffect[i].name == animationEvent.stringParameter)
            {
                effectObject = ResourceLoader.Load<GameObject>("Effect", SharePlace.unitAnimationEvent.animationEffect[i].path, SharePlace.unitAnimationEvent.animationEffect[i].name + ".prefab", ResourceLoader.eResourceLocation.External);
            }
        }

        if (effectObject != null)
        {
            GameObject instanceEffect = Instantiate(effectObject) as GameObject;
            // Attaches to the pivot if found, otherwise to the unit itself. The effect is removed
            // after 2 seconds.
            instanceEffect.transform.SetParent((targetObject != null ? targetObject : gameObject).transform, false);

            Destroy(instanceEffect, 2.0f);
        }
    }

    /// <summary>
    /// Flashes the target's emission. It jumps to colorTo, then eases back to colorFrom over
    /// duration seconds, and finally sets colorFrom exactly.
    /// </summary>
    private IEnumerator coroutioneDamaged(Color colorFrom, Color colorTo, float duration)
    {
        float timer = 0;

        // Reads the renderer of SharePlace.targetObject, not of this unit, so the caller must make
        // sure a target is set.
        SkinnedMeshRenderer meshRenderer = SharePlace.targetObject.GetComponentInChildren<SkinnedMeshRenderer>();
        if (meshRenderer == null)
        {
            yield break;
        }
        // Renderer.material gives a per-renderer material instance, so only this target's mesh
        // changes color.
        meshRenderer.material.EnableKeyword("_EMISSION");
        meshRenderer.material.SetColor("_EmissionColor", colorTo);

        while (meshRenderer != null && timer < duration)
        {
            // SmoothStep eases the blend. With (black, gray 0.5, 0.15 s) as called below, at 0.075
            // s the blend is 0.5, giving gray 0.25.
            Color colorValue = Color.Lerp(colorTo, colorFrom, Mathf.SmoothStep(0, 1, timer / duration));
            timer += Time.deltaTime;

            meshRenderer.material.SetColor("_EmissionColor", colorValue);
            yield return null;
        }

        meshRenderer.material.SetColor("_EmissionColor", colorFrom);
    }

    /// <summary>
    /// Searches only the "Damage" group of SharePlace.effectCollection. That group must have been
    /// loaded, because the indexer throws on a missing key; it returns null when no effect has the
    /// name.
    /// </summary>
    private EffectManager.EffectTable.EffectTuple FindEffect(string name)
    {
        EffectManager.EffectTable.EffectTuple find = SharePlace.effectCollection[EffectManager.eEffectCategory.Damage.ToString()].Find(obj => obj.name == name);
        return find;
    }
    /// <summary>
    /// Hit reaction on the current target: spawns the named damage effect, flashes the target's
    /// emission and punches its position.
    /// </summary>
    void AnimationEventAttack(AnimationEvent animationEvent)
    {
        GameObject effectObject = null;

        EffectManager.EffectTable.EffectTuple tuple = FindEffect(animationEvent.stringParameter);
        if (tuple != null)
        {
            effectObject = ResourceLoader.Load<GameObject>("Effect", tuple.path, tuple.name + ".prefab", ResourceLoader.eResourceLocation.External);
        }

        if (effectObject != null && SharePlace.targetObject != null)
        {
            GameObject hitPointObject = ExObject.FindChild(SharePlace.targetObject, ePivot.Front.GetStringValue(), false);
            GameObject instanceObject;

            // Spawns at the target's Front pivot if it has one, otherwise at the target's own
            // position and rotation. The effect is not parented, so it stays in place.
            if (hitPointObject == null)
            {
                instanceObject = Instantiate(effectObject, SharePlace.targetObject.transform.position, SharePlace.targetObject.transform.rotation) as GameObject;
            }
            else
            {
                instanceObject = Instantiate(effectObject, hitPointObject.transform.position, hitPointObject.transform.rotation) as GameObject;
            }

            Destroy(instanceObject, 2f);

            // The flash starts gray and fades to black over 0.15 s. The punch pushes the target by
            // 0.7 on z over 0.5 s.
            StartCoroutine(coroutioneDamaged(Color.black, new Color(0.5f, 0.5f, 0.5f), 0.15f));
            iTween.PunchPosition(SharePlace.targetObject, iTween.Hash("z", 0.7f, "time", 0.5f));
        }
    }

    /// <summary>
    /// Uses the CameraShake component on the main camera. It expects a preset whose key matches the
    /// event's string parameter.
    /// </summary>
    void AnimationEventCameraShake(AnimationEvent animationEvent)
    {
        CameraShake shake = Camera.main.GetComponent<CameraShake>();
        if (shake != null)
        {
            CameraShake.CameraShakeSettingTable.CameraShakeSettingTuple shakeSetting = SharePlace.GetCameraShake(animationEvent.stringParameter);

            shake.Shake(shake.ShakeType, shakeSetting.numberOfShakes, shakeSetting.shakeAmount, shakeSetting.rotationAmount, shakeSetting.distance, shakeSetting.speed, shakeSetting.decay);
        }
    }

    IEnumerator TrailDeactivate(float time, WeaponTrail trailRenerer)
    {
        yield return new WaitForSeconds(time);

    }

    /// <summary>
    /// The trail's duration is the float parameter minus the event's own time. For example, an
    /// event at 0.2 s with a parameter of 0.5 shows the trail for 0.3 s.
    /// </summary>
    void AnimationEventTrail(AnimationEvent animationEvent)
    {
        WeaponTrailUtil trailRenerer = defaultEffect[animationEvent.stringParameter].GetComponent<WeaponTrailUtil>();
        if (trailRenerer != null)
        {
            WeaponTrailManager.weaponTrailManager.ShowTrail(trailRenerer, animationEvent.floatParameter - animationEvent.time, animationEvent);
        }
        
    }

    /// <summary>
    /// Editor-only view of the trail rig. Drawing is skipped until both points exist and are apart.
    /// </summary>
    void OnDrawGizmos()
    {
        if (trailPointEnd == null || trailPointStart == null)
        {
            return;
        }

        float lightbladeLength = (trailPointStart.transform.position - trailPointEnd.transform.position).magnitude;
        if (lightbladeLength < Mathf.Epsilon)
        { return; }

        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(trailRoot.transform.position, 0.03f);

        Gizmos.color = Color.red;
        // The point spheres scale with the blade, at 4% of its length; a blade 1 unit long gives
        // spheres of radius 0.04.
        Gizmos.DrawSphere(trailPointStart.transform.position, lightbladeLength * 0.04f);

        Gizmos.color = Color.blue;
        Gizmos.DrawSphere(trailPointEnd.transform.position, lightbladeLength * 0.04f);

        Gizmos.color = Color.yellow;
        Gizmos.DrawLine(trailPointStart.transform.position, trailPointEnd.transform.position);
    }
}
