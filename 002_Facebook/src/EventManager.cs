/*
 * Runs a staged card reveal across a chain of EventManager objects. Init hides every event object,
 * and Start hooks touches to OnTouch. PlayEvent shows the event objects at their scheduled times.
 * After the last one it waits lastEventDelay, enables touch and triggers the first touch itself.
 * Each touch plays touchEvent, activates the next manager, hands it the next card index from
 * paramList and starts its sequence. Once touches outrun paramList, or the back or skip action
 * fires, the remaining cards go into the next manager's scroll list, a grade summary is shown, and
 * endAction runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// 이펙트 전용 실행기
/// </summary>

public class EventManager : MonoBehaviour {

    /// <summary>
    /// time is seconds from PlayEvent. A nonzero duration is the absolute time to hide: time 1 and
    /// duration 3 shows the object at 1s and hides it 2 seconds later.
    /// </summary>
    [System.Serializable]
    public class InnerClassObjectInfo {
        [SerializeField] public float time;
        [SerializeField] public float duration;
        [SerializeField] public GameObject gameObject;
    }

    [SerializeField] public GameObject touchEvent;      // 터치
    [SerializeField] public GameObject nextEvent;       // 다음 이펙트 이벤트
    [SerializeField] public GameObject targetPivot;     // 카드 타겟
    [SerializeField] public GameObject countText;      // 표시할 카드 텍스트    
    [SerializeField] public GameObject scrollView;
    [SerializeField] public float touchDelay;
    [SerializeField] public float lastEventDelay;

    [SerializeField] public GameObject objectSkip;

    /// <summary>
    /// Runs at the end of TouchComplete, whether the sequence finished normally or was skipped.
    /// </summary>
    [HideInInspector] public System.Action endAction;

    public List<InnerClassObjectInfo> eventList = new List<InnerClassObjectInfo>();
    /// <summary>
    /// Card indices handed out one per touch; must be filled before PlayEvent.
    /// </summary>
    [HideInInspector] public List<string> paramList = new List<string>();

    /// <summary>
    /// Number of cards handed on so far; the latest card is paramList[touchCount - 1].
    /// </summary>
    private int touchCount;
    /// <summary>
    /// Gates OnTouch; cleared while a sequence plays and for touchDelay after each touch.
    /// </summary>
    private bool touchEnable;
    /// <summary>
    /// When null, MoveCard destroys shown cards instead of collecting them.
    /// </summary>
    private GameObject scrollViewContents;

    private EventManager nextEventManager;

    private TextBinder textResult;

    // Unity Behaviours
    public void Start() {
        Init();

        // 터치 컨트롤러
        UGUIEventListener.Get(gameObject).onClick = OnTouch;
    }

    public void Init() {
        for (int i = 0; i < eventList.Count; i++) {
            ExObject.SetActive(eventList[i].gameObject, false);
        }

        touchCount = 0;

        // 다음 이벤트 매니저 초기화
        if (nextEvent != null) {
            nextEventManager = nextEvent.GetComponent<EventManager>();
        }
        // 리스트 초기화
        if (scrollView != null) {
            ExObject.SetActive(scrollView, true);
            // The scroll view is activated while its Content, Ok button and result text are looked
            // up, and hidden again until TouchComplete shows it.
            scrollViewContents = ExObject.FindChild(scrollView, "Content");

            Button btnOk = ExObject.GetComponentInChild<Button>(scrollView, "Button_Ok");
            btnOk.onClick.AddListener(Scenes.Instance.OnBackButton);       

            textResult = TextBinder.FindObjectByName(scrollView, "Text_Result");
            ExObject.SetActive(scrollView, false);
        }

        // 스킵
        if (objectSkip != null) {
            Button btnSkip = objectSkip.GetComponentInChildren<Button>();
            if (btnSkip != null) {
                btnSkip.onClick.AddListener(() => { Scenes.Instance.OnBackButton(); });
                // The skip button calls the scene's back handler, and OnButtonBack is pushed as a
                // back action that completes the sequence as a skip.
                Scenes.Instance.PushBackAction(OnButtonBack);
            }            
        }
    }

    /// <summary>
    /// 이벤트 오브젝트 이펙트 플레이
    /// </summary>
    public void PlayEvent(GameObject eventObject) {
        // The off/on toggle restarts the object even when already active, and every tween is reset
        // before any plays.
        ExObject.SetActive(eventObject, false);
        ExObject.SetActive(eventObject, true);
        uTools.Tweener[] tweens = eventObject.GetComponentsInChildren<uTools.Tweener>();

        foreach (uTools.Tweener tween in tweens) {
            tween.ResetToBeginning();
        }

        foreach (uTools.Tweener tween in tweens) {
            tween.Play();
        }
    }

    /// <summary>
    /// 이람 이벤트 이펙트 플레이
    /// </summary>
    public void PlayEvent() {
        // Touch stays disabled until the sequence finishes.
        touchEnable = false;
        SetEventCount();

        StartCoroutine(CoroutineEvent());
    }

    IEnumerator CoroutineEvent() {
        float preTime = 0f;

        for (int i = 0; i < eventList.Count; i++) {
            // Times are absolute, so each wait is the gap since the previous event. Times 0.5, 1.2
            // and 2.0 wait 0.5, 0.7 and 0.8 seconds, which relies on entries being sorted by time.
            float delayTime = eventList[i].time - preTime;
           
            yield return new WaitForSeconds(delayTime);
            preTime = eventList[i].time;
            
            PlayEvent(eventList[i].gameObject);

            if (eventList[i].duration != 0) {
                // The hide delay is measured from now, hence duration minus time.
                StartCoroutine(CoroutineDisable(eventList[i].duration - eventList[i].time , i));
            }
            
            // After the last event this calls OnTouch itself, so the first card appears without a
            // real touch. With an empty eventList, touch is never enabled here.
            if (i == eventList.Count - 1) {
                yield return new WaitForSeconds(lastEventDelay);
                touchEnable = true;
                OnTouch(null, null);
            }
        }
    }

    IEnumerator CoroutineDisable(float time, int index) {
        yield return new WaitForSeconds(time);
        ExObject.SetActive(eventList[index].gameObject, false);
    }

    /// <summary>
    /// 카드에 의한 이벤트 진행
    /// </summary>
    public void OnTouch(GameObject argObj, PointerEventData argEventData) {
        if (touchEvent != null && touchEnable) {
            PlayEvent(touchEvent);
            
            if (nextEventManager != null) {
                ExObject.SetActive(nextEventManager.gameObject, true);

                // With three cards, touches one to three reveal paramList[0] to paramList[2]; the
                // fourth exceeds Count and completes the sequence.
                touchCount++;
                
                if (touchCount > paramList.Count) {
                    TouchComplete(false);  
                }
                else if (nextEventManager) { // 다음이벤트가 null 체크
                    touchEnable = false;
                    // Invoke finds TouchEnable by its name, so renaming that method stops touch
                    // from being re-enabled.
                    Invoke("TouchEnable", touchDelay);

                    SetEventCount();

                    // The previously shown card is moved into the next manager's list before the
                    // new card is created at its pivot.
                    nextEventManager.MoveCard();
                    nextEventManager.SetCard(paramList[touchCount - 1]);

                    nextEventManager.PlayEvent();
                }
            }            
        }    
    }

    private bool OnButtonBack() {
        TouchComplete(true);
        return true;
    }

    private void TouchComplete(bool isSkip) {
        if (nextEventManager != null) {
            // Destroy takes effect after the current frame, so the rest of this method still runs.
            Destroy(gameObject);

            if (isSkip) {
                // Each remaining card is created and then moved straight into the list, without
                // playing the next manager's sequence.
                int nextCount = paramList.Count - touchCount;
                for (int i = 0; i < nextCount; i++) {
                    nextEventManager.SetCard(paramList[touchCount]);
                    nextEventManager.MoveCard();
                    touchCount++;
                }
            }

            // Moves the last shown card too, so the list ends up holding every card.
            nextEventManager.MoveCard();
            if (nextEventManager.scrollView != null) {
                nextEventManager.SetCardGradeCount(paramList);
                ExObject.SetActive(nextEventManager.scrollView, true);
                // A back press then destroys the next manager through OnButtonOk.
                Scenes.Instance.PushBackAction(nextEventManager.OnButtonOk);
            }
        }

        if (endAction != null) {
            endAction();
        }
    }

    private void TouchEnable() {
        touchEnable = true;
    }

    /// <summary>
    /// 획득한 등급에 카드 갯수 표시
    /// </summary>
    /// <param name="cardList"></param>
    public void SetCardGradeCount(List<string> cardList) {
        // Indexed by card grade, so every grade in the card table must lie between 0 and 5.
        int[] cardGradeCount = new int[6];

        // 등급 체크
        for (int i = 0; i < cardList.Count; i++) {
            cardGradeCount[TableManager.Instance.cardTable[cardList[i]].grade] += 1;
        }

        // 등급 출력
        if (textResult != null) {
            string cardGradeString = string.Empty;

            // 브론즈
            if (cardGradeCount[(int)eGrade.Normal] > 0) {
                cardGradeString += string.Format(" <color=#d9d9d9>{0} x{1}</color>", LanguageController.Instance.GetString(eLanguageGroup.Occupation, "card_grade_02"), cardGradeCount[(int)eGrade.Normal]);
            }

            // 실버
            if (cardGradeCount[(int)eGrade.Rare] > 0) {
                cardGradeString += string.Format(" <color=#5dd9ff>{0} x{1}</color>", LanguageController.Instance.GetString(eLanguageGroup.Occupation, "card_grade_03"), cardGradeCount[(int)eGrade.Rare]);
            }

            // 골드
            if (cardGradeCount[(int)eGrade.Epic] > 0) {
                cardGradeString += string.Format(" <color=#a979ff>{0} x{1}</color>", LanguageController.Instance.GetString(eLanguageGroup.Occupation, "card_grade_04"), cardGradeCount[(int)eGrade.Epic]);
            }

            // 오리
            if (cardGradeCount[(int)eGrade.Legend_1] > 0) {
                cardGradeString += string.Format(" <color=#ffab3f>{0} x{1}</color>", LanguageController.Instance.GetString(eLanguageGroup.Occupation, "card_grade_05"), cardGradeCount[(int)eGrade.Legend_1]);
            }

            textResult.text = cardGradeString;
        }
    }

    /// <summary>
    /// 타겟 카드 출력
    /// </summary>
    public void SetCard(string cardIndex) {
        if (targetPivot != null) {
            CardTable.CardTuple cardTuple = TableManager.Instance.cardTable[cardIndex];
            // The card shape is created as a child of targetPivot, keeping its local position
            // rather than its world position.
            GameObject cardRoot = Instantiate(StaticVariable.GetCardShape(cardTuple), targetPivot.transform, false);

            CardObject cardObject = cardRoot.AddComponent<CardObject>();
            cardObject.BindComponent();
            cardObject.Initialize(cardTuple);
            cardObject.DisableBorder();
            cardObject.DescriptionActivation(true);
        }
    }

    /// <summary>
    /// 카드 옮기기
    /// </summary>
    private void MoveCard() {
        if (targetPivot != null) {
            // Cards are reparented into the scroll list's Content when there is one, otherwise
            // destroyed.
            for (int i = 0; i < targetPivot.transform.childCount; i++) {
                if (scrollViewContents == null) {
                    Destroy(targetPivot.transform.GetChild(i).gameObject);
                }
                else {
                    targetPivot.transform.GetChild(i).SetParent(scrollViewContents.transform, false);
                }            
            }
        }    
    }

    /// <summary>
    /// 카드 갯수 확인
    /// </summary>
    public void SetEventCount() {
        if (countText != null) {
            if (paramList.Count > 0) {
                TextBinder textBind = TextBinder.Find(countText);
                // Shows the cards still to reveal: five cards after two touches gives "X3".
                textBind.text = "X" + (paramList.Count - touchCount).ToString();
            }
        }
    }

    /// <summary>
    /// 확인 버튼
    /// </summary>
    /// <returns></returns>
    public bool OnButtonOk() {
        // Destroys the manager that holds the result list and reports the back action as handled.
        Destroy(gameObject);
        return true;
    }
}
