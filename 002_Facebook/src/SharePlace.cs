/*
 * Keeps static state shared by the tool and by UnitScript: the attack target, animation-effect
 * data, camera-shake presets and effect tables. Each Load method first clears the current list. It
 * then replaces the whole table with one deserialized by XmlLoader, but only when the XML file
 * exists. Each Save method writes the in-memory table back to the same fixed path, so a Save after
 * a load that found no file writes an empty table.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SharePlace
{
    /// <summary>
    /// The unit that attack events hit; UnitScript spawns hit effects on it, flashes it and punches
    /// it.
    /// </summary>
    public static GameObject targetObject = null;
    public static UnitAnimationEvent unitAnimationEvent = new UnitAnimationEvent();
    public static CameraShake.CameraShakeSettingTable cameraShakeSetting = new CameraShake.CameraShakeSettingTable();
    public static EffectManager.EffectTable effectDescriptionTable = new EffectManager.EffectTable();
    public static Dictionary<string, List<EffectManager.EffectTable.EffectTuple>> effectCollection = new Dictionary<string, List<EffectManager.EffectTable.EffectTuple>>();
    public static SpellEffect spellEffect = new SpellEffect();
    public static EffectManager.DamageCameraShake damageCameraShake = new EffectManager.DamageCameraShake();

    public class UserDeck
    {
        public List<string> userDeck = new List<string>();
    }

    public static void LoadCameraShakeSetting()
    {
        cameraShakeSetting.cameraShakeSettingTuple.Clear();

        // The path is relative to the process working directory. If the file is missing, the table
        // is left with an emptied list.
        if (File.Exists("Assets/AssetBundle/External/Tables/CameraShake.xml"))
        {
            byte[] data = File.ReadAllBytes("Assets/AssetBundle/External/Tables/CameraShake.xml");
            cameraShakeSetting = XmlLoader.ReadClass<CameraShake.CameraShakeSettingTable>(data);
        }

    }

    public static void SaveCameraShakeSetting()
    {
        XmlLoader.WriteClass<CameraShake.CameraShakeSettingTable>("Assets/AssetBundle/External/Tables/CameraShake.xml", cameraShakeSetting);
    }

    /// <summary>
    /// Linear, case-sensitive search that returns the first preset with a matching key, or null
    /// when none matches.
    /// </summary>
    public static CameraShake.CameraShakeSettingTable.CameraShakeSettingTuple GetCameraShake(string shakeKey)
    {
        for (int i = 0; i < cameraShakeSetting.cameraShakeSettingTuple.Count; i++)
        {
            if (cameraShakeSetting.cameraShakeSettingTuple[i].shakeKey.Equals(shakeKey))
            {
                return cameraShakeSetting.cameraShakeSettingTuple[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Loads the effect groups and indexes them by group name into effectCollection, which
    /// UnitScript searches through its "Damage" group.
    /// </summary>
    public static void LoadDamageEffect()
    {
        effectDescriptionTable.effectGroup.Clear();

        if (File.Exists("Assets/AssetBundle/External/Tables/EffectObjects.xml"))
        {
            byte[] data = File.ReadAllBytes("Assets/AssetBundle/External/Tables/EffectObjects.xml");
            effectDescriptionTable = XmlLoader.ReadClass<EffectManager.EffectTable>(data);

            // effectCollection is rebuilt only when the file exists; otherwise it keeps its
            // previous contents.
            effectCollection = new Dictionary<string, List<EffectManager.EffectTable.EffectTuple>>();
            for (int i = 0; i < effectDescriptionTable.effectGroup.Count; i++)
            {
                // Group names must be unique, because Add throws on a duplicate. The lists are
                // shared with effectDescriptionTable, so edits through either one are included by
                // SaveDamageEffect.
                effectCollection.Add(effectDescriptionTable.effectGroup[i].groupName, effectDescriptionTable.effectGroup[i].effectTuples);
            }
        }
    }

    public static void SaveDamageEffect()
    {
        XmlLoader.WriteClass<EffectManager.EffectTable>("Assets/AssetBundle/External/Tables/EffectObjects.xml", effectDescriptionTable);
    }

    public static void SaveSpellEffect()
    {
        XmlLoader.WriteClass<SpellEffect>("Assets/AssetBundle/External/Tables/SpellEffect.xml", spellEffect);
    }

    public static void LoadSpellEffect()
    {
        spellEffect.spellEffects.Clear();

        if (File.Exists("Assets/AssetBundle/External/Tables/SpellEffect.xml"))
        {
            byte[] data = File.ReadAllBytes("Assets/AssetBundle/External/Tables/SpellEffect.xml");
            spellEffect = XmlLoader.ReadClass<SpellEffect>(data);
        }

    }
}
