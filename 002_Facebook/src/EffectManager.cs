/*
 * Keeps pooled effect objects grouped by category and loads the tables that drive effects.
 * Initialize must run before any other call. It creates the pool root, builds one ObjectPool per
 * group in EffectObjects.xml plus an empty Share pool, loads the damage camera shake ranges, and
 * groups spell effects by card index. PopEffect takes an object from the pool named after a
 * category and records that category under the object's hash code. PushEffect uses that record to
 * return the object to the same pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public class EffectManager : SingletonMonoBehaviour<EffectManager> {

    /// <summary>
    /// Parent passed to every pool's Init; destroyed in DeInitialize.
    /// </summary>
    private GameObject effectPoolRoot;
    /// <summary>
    /// Keyed by group name; PopEffect finds a pool only when a group is named exactly like an
    /// eEffectCategory value.
    /// </summary>
    private Dictionary<string, ObjectPool> effectPool;
    /// <summary>
    /// Maps an effect object's hash code to the pool name it was first popped from. Entries are
    /// never removed, so the first recorded category stays.
    /// </summary>
    private Dictionary<int, string> effectCategory;
    /// <summary>
    /// Spell effects grouped by cardIndex, kept in table order within each list.
    /// </summary>
    public Dictionary<string, List<SpellEffect.EffectBase>> spellEffectCollection;

    private DamageCameraShake damageCameraShake;
    
    public enum eEffectCategory {
        Manual,             // 수동 Effect
        Basic,              // Effect_Base
        Damage,
        Auto,
        Terrain,
        UI,
        Hero,               // 영웅 Effect
        WholeEffect,        // 상반신
        PositionEffect,     // C타입 Ball,
        Projectile,         // 투사체 Gs_fireball
        Ready,              // Hit Ready인 이펙트
        Unit,
        /// <summary>
        /// Pools are looked up by the name "Share", not by this number.
        /// </summary>
        Share = 100
    }

    /// <summary>
    /// 이펙트 테이블 선언
    /// </summary>
    public class EffectTable {
        public List<EffectGroup> effectGroup = new List<EffectGroup>();

        public class EffectGroup {
            public string groupName { get; set; }               // 그룹 명칭
            public string groupDescription { get; set; }        // 그룹 설명
            public List<EffectTuple> effectTuples = new List<EffectTuple>();
            public bool fold { get; set; }
            public string comment { get; set; }
        }

        /// <summary>
        /// name is both the pool key and, with ".prefab" appended, the asset file under path.
        /// </summary>
        public class EffectTuple {
            public string bundle { get; set; }
            public string path { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }
    }

    /// <summary>
    /// 타격 카메라 Shake 테이블
    /// </summary>
    public class DamageCameraShake {
        public List<ShakeTuple> shakeTuples = new List<ShakeTuple>();

        public class ShakeTuple {
            public int minAT { get; set; }
            public int maxAT { get; set; }
            public string shakeID { get; set; }
        }
    }

    // 바인드 컴포넌트
    public void BindComponent() {
    }

    // 해제 컴포넌트
    public void ReleaseComponent() {
    }

    /// <summary>
    /// 초기화
    /// </summary>
    public void Initialize() {

        // 이펙트 테이블 추가
        EffectTable effectTable = new EffectTable();

        // This Share group has no tuples and is pooled after the XML groups. Group names must be
        // unique across both, since effectPool.Add rejects a duplicate key.
        EffectTable.EffectGroup effectGroup = new EffectTable.EffectGroup { groupName = eEffectCategory.Share.ToString(), effectTuples = new List<EffectTable.EffectTuple>() };
        effectTable.effectGroup.Add(effectGroup);

        effectPoolRoot = new GameObject("EffectPoolRoot");

        effectPool = new Dictionary<string, ObjectPool>();
        effectCategory = new Dictionary<int, string>();

        // 이펙트 읽어오기
        TextAsset textXml = ResourceLoader.Load<TextAsset>("Tables", "Tables", "EffectObjects.xml", ResourceLoader.eResourceLocation.External);
        EffectTable effectGroupTable = XmlLoader.ReadClass<EffectTable>(textXml.bytes);
        CreateEffectPool(effectGroupTable);

        // 타격 카메라 Shake 읽기
        textXml = ResourceLoader.Load<TextAsset>("Tables", "Tables", "DamageCameraShake.xml", ResourceLoader.eResourceLocation.External);
        damageCameraShake = XmlLoader.ReadClass<DamageCameraShake>(textXml.bytes);

        // 스펠 이펙트 초기화 
        textXml = ResourceLoader.Load<TextAsset>("Tables", "Tables", "SpellEffect.xml", ResourceLoader.eResourceLocation.External);
        SpellEffect spellEffect = XmlLoader.ReadClass<SpellEffect>(textXml.bytes);
        spellEffectCollection = new Dictionary<string, List<SpellEffect.EffectBase>>();

        // Builds one list per card index and appends each spell effect to it. For example, effects
        // for cards A, B, A give A two entries and B one.
        for (int i = 0; i < spellEffect.spellEffects.Count; i ++) {
            if (!spellEffectCollection.ContainsKey(spellEffect.spellEffects[i].cardIndex)) {
                spellEffectCollection.Add(spellEffect.spellEffects[i].cardIndex, new List<SpellEffect.EffectBase>());
            }

            spellEffectCollection[spellEffect.spellEffects[i].cardIndex].Add(spellEffect.spellEffects[i]);
        }

        CreateEffectPool(effectTable);
    }

    /// <summary>
    /// 해제
    /// </summary>
    public void DeInitialize() {

        Destroy(effectPoolRoot);
    }

    /// <summary>
    /// 이펙트 Pop
    /// </summary>
    /// <param name="category"></param>
    /// <param name="effectKey"></param>
    /// <returns></returns>
    public GameObject PopEffect(eEffectCategory category, string effectKey) {

        string key = effectKey;

        // A category with no pool of that name makes the dictionary lookup throw.
        GameObject effectObject = effectPool[category.ToString()].Pop(key);

        // Only the first pop of an object records its category.
        if (!effectCategory.ContainsKey(effectObject.GetHashCode())) {
            effectCategory.Add(effectObject.GetHashCode(), category.ToString());
        }
        return effectObject;
    }

    /// <summary>
    /// 이펙트 끄기
    /// </summary>
    /// <param name="effecObject"></param>
    public void PushEffect(GameObject effecObject) {
        // Objects never popped through PopEffect have no recorded category and are ignored.
        if (effectCategory.ContainsKey(effecObject.GetHashCode())) {
            effectPool[effectCategory[effecObject.GetHashCode()]].Push(effecObject);
        }
    }

    /// <summary>
    /// 이펙트 풀 생성
    /// </summary>
    /// <param name="effectTable">이펙트 테이블</param>
    private void CreateEffectPool(EffectTable effectTable) {
        for (int i = 0; i < effectTable.effectGroup.Count; i++) {
            ObjectPool effectGPool = new ObjectPool();
            effectGPool.Init(effectTable.effectGroup[i].groupName, effectPoolRoot);

            for (int j = 0; j < effectTable.effectGroup[i].effectTuples.Count; j++) {
                EffectTable.EffectTuple temp = effectTable.effectGroup[i].effectTuples[j];

                // Each tuple is prepared under its name as the key, from the "Effect" bundle at
                // its path.
                effectGPool.Prepare(temp.name, "Effect", temp.path, temp.name + ".prefab", null);
            }
            effectPool.Add(effectTable.effectGroup[i].groupName, effectGPool);
        }
    }

    // 타격 카메라 쉐이크 키 반환
    public string GetDamageCameraShakeID(int at) {

        // Ranges are checked in table order and the first match wins. With 0–10 and 10–20, an
        // attack of 10 returns the first id. Returns null when no range holds at.
        for (int i = 0; i < damageCameraShake.shakeTuples.Count; i++) {
            if (damageCameraShake.shakeTuples[i].minAT <= at && damageCameraShake.shakeTuples[i].maxAT >= at) {
                return damageCameraShake.shakeTuples[i].shakeID;
            }
        }
        return null;
    }

    // 이펙트 딜레이 끄기
    public void DelayEffectPush(float time, GameObject go, System.Action action = null) {
        StartCoroutine(CoroutineDelayEffectPush(time, go, action));
    }

    private IEnumerator CoroutineDelayEffectPush(float time, GameObject effectObject, System.Action action) {
        // The callback runs before the object goes back to its pool.
        yield return new WaitForSeconds(time);
        if (action != null) {
            action();
        }
        PushEffect(effectObject);
    }
}
