/*
 * Lets a card in the card book be tapped, dragged, and moved between the deck list and the card
 * inventory list. Prepare builds the name label and usage markers, and SetContent fills them in.
 * Pressing a deck card starts a 0.4 s long-press timer. A drag either picks the card up or, when a
 * deck card is dragged mostly vertically, hands the drag to scrollRect. A picked-up card leaves a
 * placeholder in its list, registers itself in DropZone.cardDraggable and follows the pointer.
 * Pointer up puts the card back at the placeholder's index.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;


public class CardDraggable : CardObject, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    /// <summary>
    /// The parent the card returns to on pointer up. It is recorded at pickup.
    /// </summary>
    public Transform parentToReturnTo;
    /// <summary>
    /// An empty RectTransform that keeps the card's slot in its list while the card is lifted out.
    /// </summary>
    GameObject placeHolder;
    public CardInfo cardInfo;

    /// <summary>
    /// Set when the card is picked up, by long press or by drag. Cleared on pointer up.
    /// </summary>
    public bool isPressed;
    /// <summary>
    /// Set by drag events after pickup or during scrolling. Reset on pointer down. DropZone.OnDrop
    /// reads it.
    /// </summary>
    public bool isDragging;
    /// <summary>
    /// Set when a deck drag is handed to scrollRect. While it is set, OnPointerClick ignores the
    /// tap.
    /// </summary>
    public bool isScrolling;
    public bool pickup;

    public CardTable.CardTuple cardEntity;
    TextBinder textName;
    GameObject imageCount;
    TextBinder textCount;

    public DropZone.eDropZone currentZone;

    public GameObject cardNameObject;
    GameObject countObject;
    public UnityEngine.UI.ScrollRect scrollRect;

    float intervalInit = 0.4f;
    /// <summary>
    /// Added to the pointer's local position, so the lifted card sits 30 units below the pointer.
    /// </summary>
    float cardHeight = -30.0f; 

    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        if (placeHolder != null)
        {
            Destroy(placeHolder);
        }
        if (cardNameObject != null)
        {
            Destroy(cardNameObject);
        }
        if (countObject != null)
        {
            Destroy(countObject);
        }
    }

    /// <summary>
    /// Must run before SetContent, SetCount and SetUseCount. It creates the name and count objects
    /// and looks up the text and image that those methods write to.
    /// </summary>
    public void Prepare()
    {
        BindComponent();
        cardNameObject = GameObject.Instantiate(SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.uiCardName);
        cardNameObject.transform.SetParent(transform, false);

        countObject = GameObject.Instantiate(SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.uiCardCountIndicator, cardDescription.descriptionGameObject.transform, false);
        // Every usage marker starts hidden.
        SetUseCount(0);

        pickup = false;
        currentZone = DropZone.eDropZone.NoneZone;

        textName = TextBinder.FindObjectByName(cardNameObject, "Text_Name");
        imageCount = ExObject.FindChild(cardNameObject, "Image_Count");
        textCount = TextBinder.FindObjectByName(cardNameObject, "Text_Count");
        DisableBorder();
    }

    public void SetContent(CardTable.CardTuple entity, CardInfo cardInfo, int count)
    {
        this.cardEntity = entity;
        this.cardInfo = cardInfo;

        Initialize(entity, entity.at, entity.hp, entity.cost);
        textName.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.CardName, entity.cardIndex);
        SetCount(count);
    }

    /// <summary>
    /// Only counts above one show the badge. For example, 3 shows "X3", while 1, 0 or a negative
    /// count hides it.
    /// </summary>
    public void SetCount(int count)
    {
        if (count > 1)
        {
            ExObject.SetActive(imageCount, true);
            textCount.text = string.Format("X{0}", count);
        }
        else
        {
            ExObject.SetActive(imageCount, false);
        }
    }

    /// <summary>
    /// Hides every child marker, then shows the first min(count, childCount) of them. With 3
    /// children, a count of 2 shows the first two and a count of 5 shows all three.
    /// </summary>
    public void SetUseCount(int count)
    {
        for (int i = 0; i < countObject.transform.childCount; ++i)
        {
            ExObject.SetActive(countObject.transform.GetChild(i).gameObject, false);
        }

        for (int i = 0; i < countObject.transform.childCount && i < count; ++i)
        {
            ExObject.SetActive(countObject.transform.GetChild(i).gameObject, true);
        }
    }

    public void ShowName(bool show)
    {
        ExObject.SetActive(cardNameObject, show);
    }

    void PickUpCard(PointerEventData eventData)
    {
        pickup = true;
        // Registers this card so that the DropZone receiving OnDrop can find it.
        DropZone.cardDraggable = this;

        parentToReturnTo = transform.parent;
        // The placeholder takes the card's sibling index, so the list keeps its layout and the
        // card can return to the same position.
        placeHolder = new GameObject();
        placeHolder.AddComponent<RectTransform>();
        placeHolder.transform.SetParent(parentToReturnTo);
        placeHolder.transform.SetSiblingIndex(transform.GetSiblingIndex());

        // Lets raycasts pass through the lifted card to the drop zones under it.
        canvasGroup.blocksRaycasts = false;
        // Moves the card to its fifth ancestor. That ancestor's RectTransform is then used to
        // convert the screen point into a local position.
        transform.SetParent(transform.parent.parent.parent.parent.parent);

        Vector2 tempPos;
        RectTransform canvasRect = transform.parent.GetComponent<RectTransform>();
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRect, eventData.position, Singleton<LobbyCanvasManager>.Instance.LobbyCamera, out tempPos);
        transform.localPosition = tempPos + new Vector2(0, cardHeight);
        transform.localScale = parentToReturnTo.localScale;

        ShowName(false);
    }

    /// <summary>
    /// Started only for deck cards. If it is not stopped within 0.4 s, it picks the card up as a
    /// long press.
    /// </summary>
    private IEnumerator DelayLongPress(PointerEventData eventData)
    {
        yield return new WaitForSeconds(intervalInit);

        isPressed = true;
        PickUpCard(eventData);
    }

    /// <summary>
    /// A tap closes the card book and opens the detail view for this card. A release that ends a
    /// scroll is ignored.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (isScrolling)
            return;

        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardDetail.Activation(this);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // The pointer was released before the long press fired, so the pending pickup is cancelled
        // and the card never moved.
        if (isPressed == false)
        {
            StopCoroutine("DelayLongPress");
        }
        else
        {
            // The card was released outside any zone. Deck cards go back to showing their name,
            // and inventory cards to showing their description.
            if (currentZone == DropZone.eDropZone.NoneZone)
            {
                if (cardInfo.belongTo == CardInfo.BelongTo.Deck)
                {
                    DescriptionActivation(false);
                    ShowName(true);
                }
                else if (cardInfo.belongTo == CardInfo.BelongTo.CardInventory)
                {
                    DescriptionActivation(true);
                    ShowName(false);
                }
            }

            transform.SetParent(parentToReturnTo);
            transform.localScale = Vector3.one;
            canvasGroup.blocksRaycasts = true;
            // The placeholder's index has to be read here, before the placeholder is destroyed on
            // the next line.
            transform.SetSiblingIndex(placeHolder.transform.GetSiblingIndex());
            Destroy(placeHolder);

            // A deck card that was picked up by long press but never moved goes back to its name
            // view.
            if (isDragging == false &&
                cardInfo.belongTo == CardInfo.BelongTo.Deck)
            {
                DescriptionActivation(false);
                ShowName(true);
            }
            pickup = false;
        }
        isPressed = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isDragging = false;
        isScrolling = false;

        // A selected inventory card returns here without touching the long-press timer. isDragging
        // and isScrolling have still been reset.
        if (cardInfo.belongTo == CardInfo.BelongTo.CardInventory &&
            cardInfo.cardState == CardInfo.eCardState.Selected_Card)
        {
            return;
        }

        // Stops any earlier timer so only one long press is pending. The string form matches the
        // string-based StartCoroutine below.
        StopCoroutine("DelayLongPress");

        if (cardInfo.belongTo == CardInfo.BelongTo.Deck)
        {
            StartCoroutine("DelayLongPress", eventData);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The first drag before pickup decides between scrolling the list and picking up the card.
        if (isPressed == false &&
            isScrolling == false)
        {
            StopCoroutine("DelayLongPress");

            if (cardInfo.belongTo == CardInfo.BelongTo.Deck)
            {
                // This is the absolute cosine between the drag direction and the x axis. A delta
                // of (1,2) gives about 0.45, which is under 0.6, so the list scrolls. A delta of
                // (2,1) gives about 0.89, so the card is picked up. Under 0.6 means more than
                // about 53 degrees from horizontal.
                float result = Mathf.Abs(Vector2.Dot(Vector2.right, eventData.delta.normalized));
                if (result < 0.6f)
                {
                    scrollRect.OnBeginDrag(eventData);
                    isScrolling = true;
                    return;
                }

                isPressed = true;
                PickUpCard(eventData);
            }
            else
            {
                // Inventory cards are picked up on their first drag, with no long press.
                isPressed = true;
                PickUpCard(eventData);
            }
        }
        else
        {
            isDragging = true;

            if (isScrolling)
            {
                if (cardInfo.belongTo == CardInfo.BelongTo.Deck)
                {
                    scrollRect.OnDrag(eventData);
                    return;
                }
            }
            else if (isPressed)
            {
                {
                    // Keeps the card under the pointer, using the same offset as at pickup.
                    Vector2 tempPos;
                    RectTransform canvasRect = transform.parent.GetComponent<RectTransform>();
                    RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRect, eventData.position, Singleton<LobbyCanvasManager>.Instance.LobbyCamera, out tempPos);
                    transform.localPosition = tempPos + new Vector2(0, cardHeight);
                }

                var results = new System.Collections.Generic.List<RaycastResult>();
                EventSystem.current.RaycastAll(eventData, results);

                // Only the first hit that has a DropZone among its parents counts. The card takes
                // that zone's content scale and shows its description only over the inventory
                // zone.
                for (int i = 0; i < results.Count; ++i)
                {
                    DropZone drop = results[i].gameObject.GetComponentInParent<DropZone>();
                    if (drop != null)
                    {
                        if (drop.dropZone == DropZone.eDropZone.ZoneDeck)
                        {
                            DescriptionActivation(false);
                            transform.localScale = drop.contentObject.transform.localScale;
                        }
                        else if (drop.dropZone == DropZone.eDropZone.ZoneCardInventory)
                        {
                            DescriptionActivation(true);
                            transform.localScale = drop.contentObject.transform.localScale;
                        }
                        break;
                    }
                }
            }
        }
    }


    public void OnEndDrag(PointerEventData eventData)
    {

        // A scrolling deck drag has to end on scrollRect too, matching the OnBeginDrag that
        // scrollRect received.
        if (isScrolling)
        {
            if (cardInfo.belongTo == CardInfo.BelongTo.Deck)
            {
                scrollRect.OnEndDrag(eventData);
                return;
            }
        }
    }
}
