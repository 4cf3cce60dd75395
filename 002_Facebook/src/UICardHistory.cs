/*
 * Shows the last cards played, newest first and at most ten, each with a badge for the camp that
 * played it. Activation builds display card objects under the scroll content, locks unit input and
 * registers DeActivation as the back action; tapping the touch-block panel also goes back.
 * DeActivation hides the panel, releases every card and badge it created, clears the list and
 * unlocks input.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class UICardHistory : MonoBehaviour
{
    public class HistoryObjectInfo
    {
        public CardObject cardObject;
        public GameObject campIcon;
    }

    private GameObject cancelArea;
    private GameObject rootContents;

    private GameObject campIconObject;

    private List<HistoryObjectInfo> historyList = new List<HistoryObjectInfo>();

    public void Initialize()
    {
        ExObject.SetActive(gameObject, true);

        cancelArea = ExObject.FindChild(gameObject, "Panel_Touch_Block");

        rootContents = ExObject.FindChild(gameObject, "Content");

        campIconObject = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Ban.prefab", ResourceLoader.eResourceLocation.External);

        UGUIEventListener.Get(cancelArea).onClick = (obj, eventData) =>
        {
            Scenes.Instance.OnBackButton();
        };

        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// This only forgets the tracked entries; the card and badge objects are not destroyed here.
    /// </summary>
    public void DeInitialize()
    {
        historyList.Clear();
    }

    public void Activation()
    {
        ExObject.SetActive(gameObject, true);

        InputManager.Instance.InputUnitLock = true;

        // The history is read from the end backward. With 3 entries, it shows indices 2, 1 and 0;
        // with 15 entries, only the last 10.
        for (int i = 0; i < CardManager.Instance.cardHistory.Count && i < 10; ++i)
        {
            CardManager.HistoryInfo historyInfo = CardManager.Instance.cardHistory[CardManager.Instance.cardHistory.Count-1 - i];

            CardTable.CardTuple card = Singleton<TableManager>.Instance.cardTable[historyInfo.cardIndex];

            CardObject cardObject = CardManager.Instance.CreateCardShape(card);

            cardObject.DescriptionActivation(true);
            cardObject.DisableBorder();            

            cardObject.Initialize(card, card.at, card.hp, card.cost);

            cardObject.transform.SetParent(rootContents.transform, false);

            GameObject campObject = GameObject.Instantiate(campIconObject);
            Image campIcon = ExObject.GetComponentInChild<Image>(campObject, "Image");

            // The badge sprite name is built from the camp's Code() plus one.
            campIcon.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", 
                string.Format("sprite_0101_103{0:0}.psd", historyInfo.camp.Code() + 1), ResourceLoader.eResourceLocation.External);
            
            campIcon.SetNativeSize();

            campObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            campObject.transform.SetParent(cardObject.transform, false);

            // Camp1 badges sit 285 units below the card's centre, and every other camp's badges
            // sit 285 above.
            if (historyInfo.camp == eCamp.Camp1)
            {
                campObject.transform.localPosition = new Vector3(0, -285, 0);
            }
            else
            {
                campObject.transform.localPosition = new Vector3(0, 285, 0);
            }

            HistoryObjectInfo info = new HistoryObjectInfo();

            info.cardObject = cardObject;
            info.campIcon = campObject;

            historyList.Add(info);
        }

        Scenes.Instance.PushBackAction(DeActivation);
    }

    /// <summary>
    /// Hands each created card back to CardManager and destroys its badge, then clears the list so
    /// the next Activation starts empty. It returns true.
    /// </summary>
    public bool DeActivation()
    {
        ExObject.SetActive(gameObject, false);

        for (int i = 0; i < historyList.Count; ++i)
        {
            CardManager.Instance.RemoveCard(historyList[i].cardObject);
            GameObject.Destroy(historyList[i].campIcon);
        }

        historyList.Clear();

        InputManager.Instance.InputUnitLock = false;

        return true;
    }
}
