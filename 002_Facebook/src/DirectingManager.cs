/*
 * Plays a timed cinematic: a camera path animation runs while each configured event fires after
 * its own delay. An event can activate an effect object, play a unit animation, call a registered
 * string callback, or play a hero sound. Init hides every prefab event object and points the
 * camera animator at the main camera when it has no target. PlayEvent then rewinds and plays the
 * path and starts one coroutine per event. When the path reports it has finished, the stored
 * finish callback runs after finishDelayTime and is then cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Events;

public class DirectingManager : MonoBehaviour {

    /// <summary>
    /// One scheduled event. time is the delay in seconds from PlayEvent, and eventType decides
    /// which other field is read. actionParam goes to the action callback for eAction and is parsed
    /// as an integer sound id for eHeroSound.
    /// </summary>
    [System.Serializable]
    public class InnerClassObjectInfo {
        [SerializeField] public float time;
        [SerializeField] public EventType eventType;
        [SerializeField] public GameObject gameObject;
        [SerializeField] public eUnitAnimation unitAnimation;
        [SerializeField] public string actionParam;
    }

    /// <summary>
    /// Overwritten on each eAnimation event with the UnitObject found under targetObject at that
    /// moment.
    /// </summary>
    public UnitObject unitObject;
    public GameObject targetObject;
    public HeroObject ownHeroObject;

    public CameraPathAnimator cameraAnimator;
    public List<InnerClassObjectInfo> eventList = new List<InnerClassObjectInfo>();
    public float finishDelayTime;

    ///////////////////////////////////////////////////////
    private System.Action finishedEvent;
    /// <summary>
    /// Set by SetAction; eAction events call it with their actionParam, and while it is null those
    /// events do nothing.
    /// </summary>
    private System.Action<string> action;

    public enum EventType {
        ePrefab,
        eAnimation,
        eAction,
        eHeroSound
    }

    void Start () {
        Init();
    }

    public void Init() {
        // 이벤트 객체 체크
        for (int i = 0; i < eventList.Count; i++) {
            if (eventList[i].eventType == EventType.ePrefab) {
                // Prefab event objects start hidden, so the off/on toggle in PlayEvent(GameObject)
                // is what makes them appear at their scheduled time.
                ExObject.SetActive(eventList[i].gameObject, false);
            }            
        }

        // 카메라 에니메이션 중복애니메이션 초기화
        if (cameraAnimator.animationObject == null) {
            cameraAnimator.animationObject = Camera.main.transform;
        }

        ExObject.SetActive(cameraAnimator.gameObject, false);
        ExObject.SetActive(cameraAnimator.gameObject, true);
    }

    /// <summary>
    /// 이펙트 플레이
    /// </summary>
    /// <param name="eventObject"></param>
    public void PlayEvent(GameObject eventObject) {
        // Turning the object off and back on restarts it even if it was already active, so the
        // same effect can be replayed.
        ExObject.SetActive(eventObject, false);
        ExObject.SetActive(eventObject, true);
        uTools.Tweener[] tweens = eventObject.GetComponentsInChildren<uTools.Tweener>();

        // Every tween is reset before any of them plays, so all tweens under the object start from
        // their beginning together.
        foreach (uTools.Tweener tween in tweens) {
            tween.ResetToBeginning();
        }

        foreach (uTools.Tweener tween in tweens) {
            tween.Play();
        }
    }

    /// <summary>
    /// A null argument keeps any previously stored finish callback rather than clearing it.
    /// </summary>
    public void PlayEvent(System.Action finishedEvent = null) {
        if (cameraAnimator != null) {
            if (finishedEvent != null) {
                this.finishedEvent = finishedEvent;
            }
                
            // Removing before adding keeps a single subscription when PlayEvent is called
            // repeatedly, so CameraFinishedEvent runs once per finish.
            cameraAnimator.AnimationFinishedEvent -= CameraFinishedEvent;
            cameraAnimator.AnimationFinishedEvent += CameraFinishedEvent;
            cameraAnimator.Seek(0);
            cameraAnimator.Play();
        }
        // All event coroutines start at once and each waits its own time, so times count from this
        // call, not from the previous event. They run even when cameraAnimator is null.
        for (int i = 0; i < eventList.Count; i++) {
            StartCoroutine(CoroutineEvent(eventList[i]));
        }
    }

    private void CameraFinishedEvent() {
        StartCoroutine(DelayFinish());
    }

    private IEnumerator DelayFinish() {
        yield return new WaitForSeconds(finishDelayTime);
        if (finishedEvent != null) {
            finishedEvent();
        }
        // Clearing after the call means a later camera finish with no new callback does nothing.
        finishedEvent = null;
    }

    IEnumerator CoroutineEvent(InnerClassObjectInfo eventInfo) {
        yield return new WaitForSeconds(eventInfo.time);

        switch (eventInfo.eventType) {
            case EventType.ePrefab:
                PlayEvent(eventInfo.gameObject);
                break;
            case EventType.eAnimation:
                // The unit is looked up when the event fires, so a unit placed under targetObject
                // after PlayEvent is still found.
                unitObject = targetObject.GetComponentInChildren<UnitObject>();
                if (unitObject != null) {
                    unitObject.PlayAnimation(eventInfo.unitAnimation);
                }
                break;
            case EventType.eAction:
                if (action != null) {
                    action(eventInfo.actionParam);
                }
                break;
            case EventType.eHeroSound:
                if (ownHeroObject != null) { 
                    // actionParam must hold an integer; it is cast to eHeroSound and played for
                    // the own hero's job.
                    SingletonMonoBehaviour<SoundManager>.Instance.PlayHeroSound(ownHeroObject.job, (eHeroSound)(int.Parse(eventInfo.actionParam)));
                }
                break;
        }    
    }

    public void SetCameraLastPosition() {
        CameraPath cameraPath = cameraAnimator.cameraPath;

        // The last control point of the path is moved to the position computed by the main camera
        // manager, so the path ends there.
        CameraPathControlPoint transform = cameraPath[cameraPath.numberOfPoints - 1];
        transform.worldPosition = SingletonMonoBehaviour<MainCameraManager>.Instance.CalcCameraPos2();
    }

    /// <summary>
    /// Switches the animator to custom orientation, then places each orientation point on the path
    /// at its percentage and turns it to face the world origin.
    /// </summary>
    public void SetOrientation() {
        cameraAnimator.smoothOrientationModeChanges = true;
        cameraAnimator.orientationMode = CameraPathAnimator.orientationModes.custom;

        CameraPath cameraPath = cameraAnimator.cameraPath;
        CameraPathOrientationList orientationList = cameraPath.orientationList;

        // 방향 컨틀롤러 초기화
        for (int i = 0; i < orientationList.realNumberOfPoints; i++) {
            CameraPathOrientation orientation = orientationList[i];
            orientation.worldPosition = cameraPath.GetPathPosition(cameraPath.DeNormalisePercentage(orientation.percent));
            // Looking along the negated position points from the orientation's spot toward the
            // origin.
            orientation.rotation = Quaternion.LookRotation(-orientation.worldPosition, Vector3.up);
        }
    }

    public void SetAction(System.Action<string> action) {
        this.action = action;
    }

    private IEnumerator LookAt() {
        while (true) {
            yield return new WaitForEndOfFrame();
            Camera.main.transform.LookAt(Vector3.zero);
        }
    }
}
