/*
 * Receives a dropped card and passes it, together with this zone's type, to the card book's
 * DropCard. The lifted card is found through the static cardDraggable, which CardDraggable sets at
 * pickup. Once the field is set, OnDrop clears it on every path, so each pickup is handed over at
 * most once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DropZone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler
{
    public enum eDropZone
    {
        NoneZone = 0,
        ZoneCardInventory,
        ZoneDeck
    }

    public static CardDraggable cardDraggable;

    public GameObject contentObject;
    public eDropZone dropZone;

    // Use this for initialization
    void Start()
    {
        // Dragged cards hovering over this zone copy contentObject's scale.
        contentObject = ExObject.FindChild(gameObject, "Content");
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    public void OnDrop(PointerEventData eventData)
    {
        if (cardDraggable == null)
        {
            return;
        }

        // A card that was picked up but never moved is not dropped.
        if (!cardDraggable.isDragging)
        {
            cardDraggable = null;
            return;
        }

        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyCardBook.DropCard(dropZone, cardDraggable);
        cardDraggable = null;
    }
}
