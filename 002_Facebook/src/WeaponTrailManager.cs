/*
 * Keeps one scene-wide registry of weapon trails, keyed by each WeaponTrailUtil's instance ID.
 * CreateWeaponTrailManager must run before any WeaponTrailUtil.Init, because Init registers
 * through the static weaponTrailManager field. Update then advances every registered trail each
 * frame. ShowTrail starts a coroutine that waits one frame and then scrubs the owning animation
 * forward from an event's time, sampling the pose and adding trail points as it goes. At the end
 * it restores the animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponTrailManager : MonoBehaviour
{
    private class WeaponTrailInfo
    {
        public bool isActive { get; set; }
        public Animation animationComponenet { get; set; }
        public WeaponTrailUtil weaponTrailUtil { get; set; }
        public Dictionary<string, AnimationInfo> animationInfo { get; set; }
    }

    private class AnimationInfo
    {
        public float time { get; set; }
        public float weight { get; set; }
        public float ItterateTime { get; set; }
    }


    public static WeaponTrailManager weaponTrailManager;

    /// <summary>
    /// Keyed by WeaponTrailUtil.GetInstanceID(), so there is one entry per component.
    /// </summary>
    private Dictionary<int, WeaponTrailInfo> weaponTrailList = new Dictionary<int, WeaponTrailInfo>();

    /// <summary>
    /// The step in seconds that DelayDrawTrail advances the animation time and the trail time by on
    /// each pass.
    /// </summary>
    protected float animationIncrement = 0.003f;

    /// <summary>
    /// Does nothing once the static is set. Otherwise it reuses an object named
    /// "WeaponTrailManager" if one exists, adding the component if it is missing.
    /// </summary>
    public static void CreateWeaponTrailManager()
    {
        if (weaponTrailManager == null)
        {
            GameObject weaponTrailManagerGo = GameObject.Find("WeaponTrailManager");
            if (weaponTrailManagerGo == null)
            {
                weaponTrailManagerGo = new GameObject("WeaponTrailManager");
                weaponTrailManager = weaponTrailManagerGo.AddComponent<WeaponTrailManager>();
            }
            else
            {
                weaponTrailManager = weaponTrailManagerGo.GetComponent<WeaponTrailManager>();
                if (weaponTrailManager == null)
                    weaponTrailManager = weaponTrailManagerGo.AddComponent<WeaponTrailManager>();
            }
        }
    }


    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        weaponTrailList.Clear();
    }

    // Update is called once per frame
    void Update()
    {
        foreach (KeyValuePair<int, WeaponTrailInfo> info in weaponTrailList)
        {
            WeaponTrailInfo weaponTrailInfo = info.Value;
            weaponTrailInfo.weaponTrailUtil.weaponTrail.UpdateTrail(Time.time, Time.deltaTime);
        }


    }
    /// <summary>
    /// Dictionary.Add throws if this util is already registered. The mesh object is parented under
    /// the manager and keeps its local position, rotation and scale.
    /// </summary>
    public void Add(Animation animationComponenet, WeaponTrailUtil weaponTrailUtil, GameObject meshObject)
    {
        weaponTrailList.Add(weaponTrailUtil.GetInstanceID(), new WeaponTrailInfo() { isActive = false, animationComponenet = animationComponenet, weaponTrailUtil = weaponTrailUtil, animationInfo = new Dictionary<string, AnimationInfo>() });

        meshObject.transform.SetParent(this.gameObject.transform, false);
    }

    public void Remove(WeaponTrailUtil weaponTrailUtil)
    {
        if (weaponTrailList.ContainsKey(weaponTrailUtil.GetInstanceID()))
        {
            weaponTrailList.Remove(weaponTrailUtil.GetInstanceID());
        }
    }

    /// <summary>
    /// Waits one frame, then stops if the util was removed in the meantime.
    /// </summary>
    IEnumerator DelayDrawTrail(WeaponTrailUtil weaponTrailUtil, float time, AnimationEvent animationEvent)
    {
        yield return null;
        float curTime = Time.time;
        WeaponTrailInfo weaponTrailInfo;
        if (!weaponTrailList.TryGetValue(weaponTrailUtil.GetInstanceID(), out weaponTrailInfo))
            yield break;
        weaponTrailInfo.weaponTrailUtil.weaponTrail.desiredTime = weaponTrailInfo.weaponTrailUtil.desiredTime;
        // Both trail times are reset to the util's desiredTime before any points are added.
        weaponTrailInfo.weaponTrailUtil.weaponTrail.time = weaponTrailInfo.weaponTrailUtil.desiredTime;

        // orgTime holds the live playback position so it can be restored at the end.
        float orgTime = animationEvent.animationState.time;
        animationEvent.animationState.time = animationEvent.time;

        float accumTime = 0.0f;

        // Each pass samples the pose, adds trail points at a simulated time ahead of Time.time,
        // and advances 0.003 s. A time of 0.03 gives about ten passes, or fewer if the clip's
        // length is reached first.
        while (accumTime < time)
        {
            weaponTrailInfo.animationComponenet.Sample();
            weaponTrailInfo.weaponTrailUtil.weaponTrail.Itterate(curTime+accumTime);
            animationEvent.animationState.time += animationIncrement;
            if (animationEvent.animationState.time > animationEvent.animationState.length)
            {
                animationEvent.animationState.time = animationEvent.animationState.length;
                break;
            }
            accumTime += animationIncrement;
        }

        // Restoring the time and sampling again puts the model back in its live pose.
        animationEvent.animationState.time = orgTime;
        weaponTrailInfo.animationComponenet.Sample();
    }

    public void ShowTrail(WeaponTrailUtil weaponTrailUtil, float time, AnimationEvent animationEvent)
    {
        StartCoroutine(DelayDrawTrail(weaponTrailUtil,time, animationEvent));
    }
}
