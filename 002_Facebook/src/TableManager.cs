/*
 * Reads the game's XML data tables into dictionaries keyed by each row's identifying column, for
 * lookup by the rest of the program. Load is the entry point. It runs every loader in a fixed
 * order and then asks LanguageController to add its files. Each loader fetches a TextAsset named
 * "<table>.xml" from the external "Tables" location through ResourceLoader, deserializes it with
 * XmlLoader and indexes the rows. Because Dictionary.Add throws on a repeated key, a duplicate row
 * makes the exception leave Load before isLoaded is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class TableManager : Singleton<TableManager>
{
    /// <summary>
    /// Set only after every loader and the language step succeed; it makes later Load calls do
    /// nothing.
    /// </summary>
    bool isLoaded;

    public Dictionary<string, CardTable.CardTuple> cardTable = new Dictionary<string, CardTable.CardTuple>();
    public Dictionary<string, List<SpellTable.SpellTuple>> spellTable = new Dictionary<string, List<SpellTable.SpellTuple>>();
    public Dictionary<string, UnitTable.UnitTuple> heroTable = new Dictionary<string, UnitTable.UnitTuple>();
    public Dictionary<string, HeroInfo.HeroTuple> heroInfo = new Dictionary<string, HeroInfo.HeroTuple>();
    /// <summary>
    /// Skins grouped by job number first, then by skin number.
    /// </summary>
    public Dictionary<int, Dictionary<int, HeroSkinList.HeroTuple>> heroSkinList = new Dictionary<int, Dictionary<int, HeroSkinList.HeroTuple>>();
    public Dictionary<string, UnitTable.UnitTuple> unitTable = new Dictionary<string, UnitTable.UnitTuple>();
    public Dictionary<string, HeroSpellAction.ActionInfo> heroSpellAction = new Dictionary<string, HeroSpellAction.ActionInfo>();
    public Dictionary<string, CardMakingCost.CostInfo> cardMakingCost = new Dictionary<string, CardMakingCost.CostInfo>();
    public Dictionary<string, MapTable.MapInfo> mapTable = new Dictionary<string, MapTable.MapInfo>();
    /// <summary>
    /// Achievements grouped by type, then by their seq within that type.
    /// </summary>
    public Dictionary<int, Dictionary<int, AchievementTable.AchievememtInfo>> achievementTable = new Dictionary<int, Dictionary<int, AchievementTable.AchievememtInfo>>();
    public Dictionary<int, MissionTable.MissionInfo> missionTable = new Dictionary<int, MissionTable.MissionInfo>();
    public Dictionary<int, QuestTable.QuestInfo> questTable = new Dictionary<int, QuestTable.QuestInfo>();

    /// <summary>
    /// Runs the loaders and the language step once per instance. Because isLoaded guards the body,
    /// cardTable and heroInfo are still empty from their field initializers when the loaders add to
    /// them.
    /// </summary>
    public void Load()
    {
        if (!isLoaded)
        {
            LoadCardTable();
            LoadSpellTable();
            LoadHeroTable();
            LoadUnitTable();
            LoadHeroSpellAction();
            LoadCardMakingCostTable();
            LoadMapInfo();
            LoadAchievementTable();
            LoadMissionTable();
            LoadQuestTable();

            // Runs after every table is loaded, and before isLoaded is set, so a failure here also
            // allows a retry.
            Singleton<LanguageController>.Instance.AddFiles();
            isLoaded = true;
        }
    }

    public void UnLoad()
    { }

    /// <summary>
    /// Merges five card files into one dictionary in this order: units, extra units, spells, extra
    /// spells, hero abilities. A cardIndex must be unique across all five files, because a repeat
    /// in any later file throws. A missing asset fails on reading its bytes.
    /// </summary>
    private void LoadCardTable()
    {
        TextAsset tableStream = null;
        CardTable cardTableOriginUnit = null;
        tableStream = ResourceLoader.Load<TextAsset>("Tables", "Tables", "CardTable_Unit.xml", ResourceLoader.eResourceLocation.External);
        cardTableOriginUnit = XmlLoader.ReadClass<CardTable>(tableStream.bytes);

        for (int i = 0; i < cardTableOriginUnit.cardList.Count; i++)
        {
            cardTable.Add(cardTableOriginUnit.cardList[i].cardIndex, cardTableOriginUnit.cardList[i]);
        }

        CardTable cardTableOriginUnitExtra = null;
        tableStream = ResourceLoader.Load<TextAsset>("Tables", "Tables", "CardTable_Unit_Extra.xml", ResourceLoader.eResourceLocation.External);
        cardTableOriginUnitExtra = XmlLoader.ReadClass<CardTable>(tableStream.bytes);

        for (int i = 0; i < cardTableOriginUnitExtra.cardList.Count; i++)
        {
            cardTable.Add(cardTableOriginUnitExtra.cardList[i].cardIndex, cardTableOriginUnitExtra.cardList[i]);
        }

        CardTable cardTableOriginSpell = null;
        tableStream = ResourceLoader.Load<TextAsset>("Tables", "Tables", "CardTable_Spell.xml", ResourceLoader.eResourceLocation.External);
        cardTableOriginSpell = XmlLoader.ReadClass<CardTable>(tableStream.bytes);

        for (int i = 0; i < cardTableOriginSpell.cardList.Count; i++)
        {
            cardTable.Add(cardTableOriginSpell.cardList[i].cardIndex, cardTableOriginSpell.cardList[i]);
        }

        CardTable cardTableOriginSpellExtra = null;
        tableStream = ResourceLoader.Load<TextAsset>("Tables", "Tables", "CardTable_Spell_Extra.xml", ResourceLoader.eResourceLocation.External);
        cardTableOriginSpellExtra = XmlLoader.ReadClass<CardTable>(tableStream.bytes);

        for (int i = 0; i < cardTableOriginSpellExtra.cardList.Count; i++)
        {
            cardTable.Add(cardTableOriginSpellExtra.cardList[i].cardIndex, cardTableOriginSpellExtra.cardList[i]);
        }

        CardTable cardTableOriginHeroAbility = null;
        tableStream = ResourceLoader.Load<TextAsset>("Tables", "Tables", "CardTable_Hero_Ability.xml", ResourceLoader.eResourceLocation.External);
        cardTableOriginHeroAbility = XmlLoader.ReadClass<CardTable>(tableStream.bytes);

        for (int i = 0; i < cardTableOriginHeroAbility.cardList.Count; i++)
        {
            cardTable.Add(cardTableOriginHeroAbility.cardList[i].cardIndex, cardTableOriginHeroAbility.cardList[i]);
        }
    }

    /// <summary>
    /// Builds unitIndex -&gt; list of spell rows from two files. Unlike the card table, keys may
    /// repeat, and repeated keys share one list.
    /// </summary>
    private void LoadSpellTable()
    {
        byte[] tableStream = null;
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "SpellTable.xml", ResourceLoader.eResourceLocation.External);
        tableStream = tableAsset.bytes;
        // Replaced with a fresh dictionary, so this loader does not depend on the field
        // initializer.
        spellTable = new Dictionary<string, List<SpellTable.SpellTuple>>();
        if (tableStream != null)
        { 
            
            SpellTable mySpellTable = XmlLoader.ReadClass<SpellTable>(tableStream);
            for (int i = 0; i < mySpellTable.spellList.Count; i++)
            {
                // Trimming makes " U01 " and "U01" fall under one key. The trimmed value is also
                // written back into the row object.
                mySpellTable.spellList[i].unitIndex = mySpellTable.spellList[i].unitIndex.Trim();

                // Creates the list on the first row for a unit; later rows append, so each list
                // keeps the order of the file.
                if (!spellTable.ContainsKey(mySpellTable.spellList[i].unitIndex))
                {
                    spellTable.Add(mySpellTable.spellList[i].unitIndex, new List<SpellTable.SpellTuple>());
                }

                spellTable[mySpellTable.spellList[i].unitIndex].Add(mySpellTable.spellList[i]);
            }
        }

        // Hero spells go into the same dictionary after the base spells, so a unit listed in both
        // files gets base rows first, then hero rows.
        TextAsset tableAssetHero = ResourceLoader.Load<TextAsset>("Tables", "Tables", "SpellTable_Hero.xml", ResourceLoader.eResourceLocation.External);
        tableStream = tableAssetHero.bytes;

        if (tableStream != null)
        {
            SpellTable mySpellTable = XmlLoader.ReadClass<SpellTable>(tableStream);
            for (int i = 0; i < mySpellTable.spellList.Count; i++)
            {
                mySpellTable.spellList[i].unitIndex = mySpellTable.spellList[i].unitIndex.Trim();

                if (!spellTable.ContainsKey(mySpellTable.spellList[i].unitIndex))
                {
                    spellTable.Add(mySpellTable.spellList[i].unitIndex, new List<SpellTable.SpellTuple>());
                }

                spellTable[mySpellTable.spellList[i].unitIndex].Add(mySpellTable.spellList[i]);
            }
        }
    }

    /// <summary>
    /// Loads three tables. Hero rows go into heroTable by unitIndex (duplicates throw), hero info
    /// goes by heroIndex, and skins are nested by job and skin.
    /// </summary>
    private void LoadHeroTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "HeroTable.xml", ResourceLoader.eResourceLocation.External);
        UnitTable myHeroTable = XmlLoader.ReadClass<UnitTable>(tableAsset.bytes);
        heroTable = new Dictionary<string, UnitTable.UnitTuple>();


        for (int i = 0; i < myHeroTable.unitList.Count; i++)
        {
            heroTable.Add(myHeroTable.unitList[i].unitIndex, myHeroTable.unitList[i]);
        }

        tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "HeroInfo.xml", ResourceLoader.eResourceLocation.External);
        HeroInfo myHeroInfo = XmlLoader.ReadClass<HeroInfo>(tableAsset.bytes);

        // heroInfo is not recreated here; it relies on the empty dictionary from the field
        // initializer.
        for (int i = 0; i < myHeroInfo.heros.Count; i++)
        {
            heroInfo.Add(myHeroInfo.heros[i].heroIndex, myHeroInfo.heros[i]);
        }

        tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "HeroSkinList.xml", ResourceLoader.eResourceLocation.External);
        HeroSkinList myHeroSkinList = XmlLoader.ReadClass<HeroSkinList>(tableAsset.bytes);
        heroSkinList = new Dictionary<int, Dictionary<int, HeroSkinList.HeroTuple>>();



        // Groups skins by job, then skin. For example, rows (job 1, skin 0) and (job 1, skin 2)
        // land under heroSkinList[1] as keys 0 and 2.
        for (int i = 0; i < myHeroSkinList.list.Count; i++)
        {
            int heroType = myHeroSkinList.list[i].job;
            int skinType = myHeroSkinList.list[i].skin;
            if (!heroSkinList.ContainsKey(heroType))
            {
                heroSkinList.Add(heroType, new Dictionary<int, HeroSkinList.HeroTuple>());
            }
            // Unlike the other tables, a repeated job/skin pair does not throw: the first row wins
            // and later ones are ignored.
            if (!heroSkinList[heroType].ContainsKey(skinType))
            {
                heroSkinList[heroType].Add(skinType, myHeroSkinList.list[i]);
            }
        }

    }

    /// <summary>
    /// Units use the same UnitTable schema as heroes but go into a separate dictionary, keyed by
    /// unitIndex; a duplicate index throws.
    /// </summary>
    private void LoadUnitTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "UnitTable.xml", ResourceLoader.eResourceLocation.External);
        UnitTable myMonsterTable = XmlLoader.ReadClass<UnitTable>(tableAsset.bytes);
        unitTable = new Dictionary<string, UnitTable.UnitTuple>();

        for (int i = 0; i < myMonsterTable.unitList.Count; i++)
        {
            unitTable.Add(myMonsterTable.unitList[i].unitIndex, myMonsterTable.unitList[i]);
        }
    }

    /// <summary>
    /// One action per card_index; a second action for the same card throws.
    /// </summary>
    private void LoadHeroSpellAction()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "Hero_Spell_Action.xml", ResourceLoader.eResourceLocation.External);
        HeroSpellAction myHeroActionTable = XmlLoader.ReadClass<HeroSpellAction>(tableAsset.bytes);
        heroSpellAction = new Dictionary<string, HeroSpellAction.ActionInfo>();

        for (int i = 0; i < myHeroActionTable.heroActions.Count; i++)
        {
            heroSpellAction.Add(myHeroActionTable.heroActions[i].card_index, myHeroActionTable.heroActions[i]);
        }
    }

    /// <summary>
    /// Crafting costs keyed by their index column, one row per key.
    /// </summary>
    private void LoadCardMakingCostTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "Card_Making_Cost.xml", ResourceLoader.eResourceLocation.External);
        CardMakingCost myCardMakingCostTable = XmlLoader.ReadClass<CardMakingCost>(tableAsset.bytes);
        cardMakingCost = new Dictionary<string, CardMakingCost.CostInfo>();

        for (int i = 0; i < myCardMakingCostTable.costInfo.Count; i++)
        {
            cardMakingCost.Add(myCardMakingCostTable.costInfo[i].index, myCardMakingCostTable.costInfo[i]);
        }
    }

    /// <summary>
    /// Maps keyed by their key column; a repeated key throws.
    /// </summary>
    private void LoadMapInfo()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "MapInfo.xml", ResourceLoader.eResourceLocation.External);
        MapTable myMapTable = XmlLoader.ReadClass<MapTable>(tableAsset.bytes);
        mapTable = new Dictionary<string, MapTable.MapInfo>();

        for (int i = 0; i < myMapTable.mapInfo.Count; i++)
        {
            mapTable.Add(myMapTable.mapInfo[i].key, myMapTable.mapInfo[i]);
        }
    }

    /// <summary>
    /// Nested by type, then seq. For example, rows (type 2, seq 1) and (type 2, seq 3) both sit
    /// under achievementTable[2].
    /// </summary>
    private void LoadAchievementTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "Achievement.xml", ResourceLoader.eResourceLocation.External);
        AchievementTable achievementTables = XmlLoader.ReadClass<AchievementTable>(tableAsset.bytes);
        achievementTable = new Dictionary<int, Dictionary<int, AchievementTable.AchievememtInfo>>();

        for (int i = 0; i < achievementTables.achievementList.Count; i++)
        {
            if (!achievementTable.ContainsKey(achievementTables.achievementList[i].type))
            {
                achievementTable.Add(achievementTables.achievementList[i].type, new Dictionary<int, AchievementTable.AchievememtInfo>());
            }

            // A seq may repeat across types but not within one type; a repeat within a type
            // throws.
            achievementTable[achievementTables.achievementList[i].type].Add(achievementTables.achievementList[i].seq, achievementTables.achievementList[i]);
        }
    }

    /// <summary>
    /// Keyed by type alone, so the file can hold only one mission for each type.
    /// </summary>
    private void LoadMissionTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "Mission.xml", ResourceLoader.eResourceLocation.External);
        MissionTable missionTables = XmlLoader.ReadClass<MissionTable>(tableAsset.bytes);
        missionTable = new Dictionary<int, MissionTable.MissionInfo>();

        for (int i = 0; i < missionTables.missiontList.Count; i++)
        {
            missionTable.Add(missionTables.missiontList[i].type, missionTables.missiontList[i]);
        }
    }

    /// <summary>
    /// Keyed by type alone, like missions; a second quest of the same type throws.
    /// </summary>
    private void LoadQuestTable()
    {
        TextAsset tableAsset = ResourceLoader.Load<TextAsset>("Tables", "Tables", "Quest.xml", ResourceLoader.eResourceLocation.External);
        QuestTable questTables = XmlLoader.ReadClass<QuestTable>(tableAsset.bytes);
        questTable = new Dictionary<int, QuestTable.QuestInfo>();

        for (int i = 0; i < questTables.questList.Count; i++)
        {
            questTable.Add(questTables.questList[i].type, questTables.questList[i]);
        }
    }
}
