/*
 * Manages the two sides of a match. ExtensionCamp converts eCamp values to integer codes and
 * teams: Camp1 maps to Team1, and every other camp to Team2. CampController owns the CampObject
 * list; Initialize must run before the deck, elixir and spell point methods. Those methods index
 * the list by the camp's integer code, so the list order must match the codes. Decks are lists of
 * SpellObjects: cards are drawn from index 0 and appended at the end, or inserted at random.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal static class ExtensionCamp
{
    public static int Code(this eCamp e)
    {
        return (int)e;
    }

    /// <summary>
    /// Returns false only when one camp is Camp1 and the other is Camp2. Any two values other than
    /// Camp1 count as the same side, so Camp2 with Camp2 gives true.
    /// </summary>
    public static bool Discern(this eCamp e1, eCamp e2)
    {
        if (e1 == eCamp.Camp1)
        {
            if (e2 == eCamp.Camp2)
                return false;
            return true;
        }

        if (e2 == eCamp.Camp1)
            return false;
        return true;
    }

    public static int TeamCode(this eCamp e)
    {
        return (int)e.GetTeam();
    }

    public static eTeam GetTeam(this eCamp e1)
    {
        if (e1 == eCamp.Camp1)
            return eTeam.Team1;
        return eTeam.Team2;
    }

    public static eTeam GetOpposingTeam(this eCamp e1)
    {
        if (e1 == eCamp.Camp1)
            return eTeam.Team2;
        return eTeam.Team1;
    }
}

public class CampController : Singleton<CampController>
{
    /// <summary>
    /// Number of values in eCamp, set in BindComponent. It can differ from campObjects.Count, which
    /// Initialize fixes at two.
    /// </summary>
    public int campCount;
    public List<CampObject> campObjects = new List<CampObject>();
    /// <summary>
    /// The local player's camp. Initialize stores it as the first CampObject.
    /// </summary>
    static public eCamp myCamp;

    public void BindComponent()
    {
        campCount = ExEnum.GetEnumCount(typeof(eCamp));
    }

    public void ReleaseComponent()
    {

    }

    public void Initialize()
    {
        // The player goes in at index 0 and the enemy, always Camp2, at index 1. Lookups by camp
        // code rely on this order.
        CampObject player = new CampObject();
        player.camp = myCamp;
        player.drawCardCount = 0;

        campObjects.Add(player);

        CampObject enemy = new CampObject();
        enemy.camp = eCamp.Camp2;
        enemy.drawCardCount = 0;

        campObjects.Add(enemy);
    }

    public void DeInitialize()
    {
        campObjects.Clear();
    }

    /// <summary>
    /// Clears both the playable deck and the original card list for the first two camps.
    /// </summary>
    public void ClearDeck()
    {
        campObjects[0].unitDeck.Clear();
        campObjects[1].unitDeck.Clear();

        campObjects[0].orgDeckList.Clear();
        campObjects[1].orgDeckList.Clear();
    }

    public void ClearDeck(eCamp camp)
    {
        campObjects[camp.Code()].unitDeck.Clear();
        campObjects[camp.Code()].orgDeckList.Clear();
    }

    /// <summary>
    /// Adds the card at the bottom of the deck and records its index in orgDeckList. An index
    /// missing from the card table only logs a warning, and nothing is added.
    /// </summary>
    public void PushCardToDeck(eCamp userCamp, string unitIndex, string guid)
    {
        if (TableManager.Instance.cardTable.ContainsKey(unitIndex))
        {
            var unit = TableManager.Instance.cardTable[unitIndex];

            Instance.campObjects[(int)userCamp].unitDeck.Add(SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(unit, Instance.campObjects[(int)userCamp], guid));
            Instance.campObjects[(int)userCamp].orgDeckList.Add(unitIndex);
        }
        else
        {
            UnityEngine.Debug.LogWarning(unitIndex + " does not exist / Table(CardTable_Unit.xml or CardTable_Spell.xml");
        }
    }

    /// <summary>
    /// The range end is Count + 1, so the card can land at any position, including after the last
    /// card. For example, a deck of 3 allows positions 0 to 3. Unlike PushCardToDeck, this neither
    /// records the card in orgDeckList nor warns on an unknown index.
    /// </summary>
    public void PushCardToDeckRandom(eCamp userCamp, string unitIndex, string guid)
    {
        if (TableManager.Instance.cardTable.ContainsKey(unitIndex))
        {
            var unit = TableManager.Instance.cardTable[unitIndex];

            var index = ExRandom.Range(0, Instance.campObjects[(int)userCamp].unitDeck.Count + 1);
            Instance.campObjects[(int)userCamp].unitDeck.Insert(index, SingletonMonoBehaviour<CardManager>.Instance.MakeDeckCardInfo(unit, Instance.campObjects[(int)userCamp], guid));
        }
    }

    public int GetUserCampCount()
    {
        return campCount;
    }

    /// <summary>
    /// Removes and returns the top card, at index 0. It returns null when the deck is empty.
    /// </summary>
    public SpellObject GetCardFromDeck(eCamp userCamp)
    {
        SpellObject spell = null;
        if (Instance.campObjects[(int)userCamp].unitDeck.Count > 0)
        {
            spell = Instance.campObjects[(int)userCamp].unitDeck[0];
            Instance.campObjects[(int)userCamp].unitDeck.RemoveAt(0);
        }
        return spell;
    }

    public int GetDeckCount(eCamp userCamp)
    {
        return Instance.campObjects[(int)userCamp].unitDeck.Count;
    }

    public CampObject GetUserCamp(eCamp userCamp)
    {
        return Instance.campObjects[(int)userCamp];
    }

    /// <summary>
    /// Stores the values on the camp and immediately mirrors them to the arena UI.
    /// </summary>
    public void SetElixir(eCamp userCamp, int availableElixir, int totalElixir)
    {
        Instance.campObjects[(int)userCamp].availableElixir = availableElixir;
        Instance.campObjects[(int)userCamp].totalElixir = totalElixir;
        SingletonMonoBehaviour<ArenaUIMain>.Instance.SetElixirUI(userCamp, availableElixir, totalElixir);
    }

    /// <summary>
    /// The spell point values are stored in the camp's mana fields and shown through the mana UI.
    /// </summary>
    public void SetSpellPoint(eCamp userCamp, int availableSpellPoint, int totalSpellPoint)
    {
        Instance.campObjects[(int)userCamp].availableMana = availableSpellPoint;
        Instance.campObjects[(int)userCamp].totalMana = totalSpellPoint;
        SingletonMonoBehaviour<ArenaUIMain>.Instance.SetManaUI(userCamp, availableSpellPoint, totalSpellPoint);
    }

    public int GetSpellPoint(eCamp userCamp)
    {
        return Instance.campObjects[(int)userCamp].availableMana;
    }

    /// <summary>
    /// Resets the draw count and zeroes elixir and spell points for camp codes 0 and 1, updating
    /// the UI for each.
    /// </summary>
    public void CampInit()
    {
        for (int i = 0; i < 2; i++)
        {
            campObjects[i].drawCardCount = 0;
            SetElixir((eCamp)i, 0, 0);
            SetSpellPoint((eCamp)i, 0, 0);
        }
    }
}
