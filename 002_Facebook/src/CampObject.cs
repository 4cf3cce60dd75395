/*
 * Holds one side's match state: elixir and mana counters, the draw count and damage turn, the
 * playable deck with its original card list, and the active camp effects. The constructor creates
 * the lists empty, so callers can add to them right away.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampObject
{
    public CampObject()
    {
        unitDeck = new List<SpellObject>();
        orgDeckList = new List<string>();
        campEffectList = new List<CampEffectInfo>();
        damageTurn = 0;
    }

    public eCamp camp { get; set; }
    public int availableElixir { get; set; }
    public int totalElixir { get; set; }
    public int availableMana { get; set; }
    public int totalMana { get; set; }

    public int damageTurn;
    public int drawCardCount;
    /// <summary>
    /// Cards waiting to be drawn. CampController draws from index 0.
    /// </summary>
    public List<SpellObject> unitDeck;
    /// <summary>
    /// Card index strings as pushed by PushCardToDeck, kept apart from unitDeck.
    /// </summary>
    public List<string> orgDeckList;
    public List<CampEffectInfo> campEffectList;

    /// <summary>
    /// One effect on the camp: the spell command that made it, its scene object and its turn count.
    /// </summary>
    public class CampEffectInfo
    {
        public CampEffectInfo() { }
        
        public eSpellCommand command { get; set; }
        public GameObject effectObject { get; set; }
        public int keepTurn { get; set; }
    }
}
