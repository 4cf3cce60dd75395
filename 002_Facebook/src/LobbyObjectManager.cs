/*
 * Wraps a string-keyed ObjectPool so callers can pool lobby UI objects by eObjectType, with the
 * enum name as the key. Init builds the pool root, gives it a RectTransform for UI children, and
 * registers the alarm prefab and three card prefabs. The ranking and clan types are not registered
 * by Init and go through Prepare.
 */
using UnityEngine;

public class LobbyObjectManager : Singleton<LobbyObjectManager>
{
    public enum eObjectType
    {
        Alarm = 0,
        Card_Unit,          // 코스트, 체력, 공격력, 스킬텍스트
        Card_Unit_Legend,   // 코스트, 체력, 공격력, 스킬텍스트
        Card_Spell,         // 코스트, 스킬텍스트
        Ranking_Clan,       // 랭킹씬 클랜 엘리먼트
        Ranking_Player,     // 랭킹씬 플레이어 엘리먼트
        Clan_Member,        // 클랜씬 클랜멤버 엘리먼트
    }

    /// <summary>
    /// Keys are enum names, so Pop(eObjectType.Alarm) and a direct objectPool.Pop of "Alarm" reach
    /// the same entry.
    /// </summary>
    public ObjectPool objectPool = new ObjectPool();

    public void Init()
    {
        var root = objectPool.Init("ObjectPool");
        root.AddComponent<RectTransform>();

        // 얼럿
        {
            var src = ResourceLoader.Load<GameObject>("UI", "UI/Lobby", "Object_Alarm.prefab", ResourceLoader.eResourceLocation.External);
            objectPool.Prepare(eObjectType.Alarm.ToString(), src);
        }

        // 카드
        {
            var srcUnit = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Unit.prefab", ResourceLoader.eResourceLocation.External);
            var srcSpell = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Spell.prefab", ResourceLoader.eResourceLocation.External);
            var srcLegend = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Card_Unit_Legend.prefab", ResourceLoader.eResourceLocation.External);

            objectPool.Prepare(eObjectType.Card_Unit.ToString(), srcUnit);
            objectPool.Prepare(eObjectType.Card_Spell.ToString(), srcSpell);
            objectPool.Prepare(eObjectType.Card_Unit_Legend.ToString(), srcLegend);
        }

    }

    public void Prepare(eObjectType objType, GameObject go)
    {
        objectPool.Prepare(objType.ToString(), go);
    }

    public GameObject Pop(eObjectType objType)
    {
        return objectPool.Pop(objType.ToString());
    }

    /// <summary>
    /// Sets the parent right after popping; b is passed as worldPositionStays.
    /// </summary>
    public GameObject Pop(eObjectType objType, RectTransform parent, bool b)
    {
        var pooled = objectPool.Pop(objType.ToString());
        pooled.transform.SetParent(parent, b);
        return pooled;
    }

    public void Push(GameObject go)
    {
        objectPool.Push(go);
    }

    /// <summary>
    /// Unit cards of grade Legend_1 get the legend layout, other unit cards the normal one, and
    /// every non-unit type the spell layout.
    /// </summary>
    public GameObject PopCard(CardTable.CardTuple entity)
    {
        if (entity.type == (int)eCardType.UnitCard)
        {
            if (entity.grade == (int)eGrade.Legend_1)
            {
                return Pop(eObjectType.Card_Unit_Legend);
            }
            else
            {
                return Pop(eObjectType.Card_Unit);
            }
        }
        else
        {
            return Pop(eObjectType.Card_Spell);
        }
    }
}
