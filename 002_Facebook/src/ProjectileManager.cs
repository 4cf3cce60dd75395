/*
 * Moves projectile objects along an arc with iTween and reports back when they arrive. Fire and
 * Fire2 both build a three-point path from the start, through a raised midpoint, to the end. Each
 * packs the caller's callback and arguments into a Hashtable, which iTween hands back to
 * ProjectileComplete or ProjectileComplete2 on this object. Fire takes its endpoints from the two
 * characters' front pivots, while Fire2 receives them directly.
 */
using UnityEngine;
using System.Collections;
using System;

public class ProjectileManager : SingletonMonoBehaviour<ProjectileManager>
{
    public void BindComponent()
    {
    }

    public void ReleaseComponent()
    {
    }

    public void Initialize()
    {
    }

    public void DeInitialize()
    {
    }

    // 투사체 발사
    // projectile : 발사체
    // actObject : 행위자
    // targetObject : 대상자
    // effectProjectile : 투사체 움직이는 속도(speed)와 포물선 움직임의 최대 높이(height)
    // onComplete : 완료된 후 반응
    public void Fire(GameObject projectile, CharacterObject actObject, CharacterObject targetObject,SpellEffect.EffectProjectile effectProjectile, Action<GameObject, CharacterObject, SpellEffect.EffectProjectile> onComplete)
    {
        Vector3 startPosition = actObject.pivots[ePivot.Front].transform.position;
        Vector3 endPosition = targetObject.pivots[ePivot.Front].transform.position;

        Hashtable param = new Hashtable();
        param.Add("completeFunction", onComplete);
        param.Add("param1", projectile);
        param.Add("param2", targetObject);
        param.Add("param3", effectProjectile);

        projectile.transform.position = startPosition;

        // The apex sits halfway between the endpoints, raised by height. For example, start
        // (0,0,0), end (4,0,0) and height 2 give (2,2,0).
        Vector3 center = Vector3.Lerp(startPosition, endPosition, 0.5f);
        center += new Vector3(0, effectProjectile.height, 0);

        Vector3[] path = new Vector3[3];

        path[0] = startPosition;
        path[1] = center;
        path[2] = endPosition;

        // speed is a rate, so flight time grows with path length. oncomplete names, as a string,
        // the method iTween calls on this gameObject, so renaming ProjectileComplete breaks the
        // callback.
        Hashtable hash = iTween.Hash("path", path, "speed", effectProjectile.speed, "orientToPath", true, "lookTime"
            , 0.2F, "lookahead", 0.001F, "easetype", iTween.EaseType.linear, "oncomplete", "ProjectileComplete"
            , "oncompletetarget", gameObject, "oncompleteparams", param);

        // Turns the projectile toward the apex before it moves, so it starts facing along the arc.
        projectile.transform.LookAt(path[1]);
        iTween.MoveTo(projectile, hash);
    }

    void ProjectileComplete(object param)
    {
        if (param != null)
        {
            Hashtable _param = (Hashtable)param;
            // The casts rely on the keys Fire stored. A null onComplete throws here when the
            // flight ends.
            Action<GameObject, CharacterObject, SpellEffect.EffectProjectile> _callback = (Action<GameObject, CharacterObject, SpellEffect.EffectProjectile>)_param["completeFunction"];

            _callback((GameObject)_param["param1"], (CharacterObject)_param["param2"], (SpellEffect.EffectProjectile)_param["param3"]);
        }
    }

    public void Fire2(GameObject projectile,Vector3 startPosition,Vector3 endPosition, float speed, float height, Action<Hashtable> onComplete,Hashtable completeResult)
    {
        Hashtable param = new Hashtable();
        param.Add("completeFunction", onComplete);
        param.Add("param1", completeResult);
       

        projectile.transform.position = startPosition;

        Vector3 center = Vector3.Lerp(startPosition, endPosition, 0.5f);
        center += new Vector3(0, height, 0);

        Vector3[] path = new Vector3[3];

        path[0] = startPosition;
        path[1] = center;
        path[2] = endPosition;

        Hashtable hash = iTween.Hash("path", path, "speed", speed, "orientToPath", true, "lookTime"
            , 0.2F, "lookahead", 0.001F, "easetype", iTween.EaseType.linear, "oncomplete", "ProjectileComplete2"
            , "oncompletetarget", gameObject, "oncompleteparams", param);

        projectile.transform.LookAt(path[1]);
        // The same oncomplete string rule applies: ProjectileComplete2 must keep its name for the
        // callback to fire.
        iTween.MoveTo(projectile, hash);

    }

    void ProjectileComplete2(object param)
    {
        if (param != null)
        {
            Hashtable _param = (Hashtable)param;
            Action<Hashtable> _callback = (Action<Hashtable>)_param["completeFunction"];

            // completeResult comes back unchanged as the callback's only argument.
            _callback((Hashtable)_param["param1"]);
        }
    }
}
