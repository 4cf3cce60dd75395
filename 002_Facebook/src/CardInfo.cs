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

    /// <summary>
    /// Copies of one card a deck may hold: 2 of a legend card (grade 5), 3 of any other; the same
    /// counts that card making keeps back when it decomposes spare copies.
    /// </summary>
    public enum eJobCardMaxCount
    {
        Legend = 2,
        Unique = 3
    }

    public string cardIndex;
    public eCardState cardState;
    public BelongTo belongTo;
    public int count;

    public int state;
}
