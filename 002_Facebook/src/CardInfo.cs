using UnityEngine;

public class CardInfo
{
    public enum BelongTo
    {
        CardInventory = 0,
        Deck
    }

    public enum eCardState
    {
        Available_Card = 0,
        Selected_Card
    }

    public string cardIndex;
    public eCardState cardState;
    public BelongTo belongTo;
    public int count;

    public int state;
}
