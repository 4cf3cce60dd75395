/*
 * Base class for objects backed by a SpellObject. Every property reads or writes through the
 * private _spellObject, so camp, table row, base stats, cost, team magic power, identity and GUID
 * all live on the spell rather than on the component. spellObject must be assigned before any
 * other property is used, or the access throws NullReferenceException. entity, identity and guid
 * are read-only here.
 */
using UnityEngine;

public abstract class EntityBase : MonoBehaviour
{
    /// <summary>
    /// 유닛 오브젝트
    /// </summary>
    SpellObject _spellObject { get; set; }
    public SpellObject spellObject
    {
        get
        {
            return _spellObject;
        }
        set
        {
            _spellObject = value;
        }
    }

    /// <summary>
    /// Assigning this changes the camp on the shared SpellObject itself.
    /// </summary>
    public CampObject userCamp
    {
        get
        {
            return _spellObject.userCamp;
        }
        set
        {
            _spellObject.userCamp = value;
        }
    }

    /// <summary>
    /// 테이블 정보
    /// </summary>
    public CardTable.CardTuple entity
    {
        get
        {
            return _spellObject.entity;
        }
    }

    /// <summary>
    /// 기본 AT
    /// </summary>
    public int baseAT
    {
        get
        {
            return _spellObject.baseAT;
        }
        set
        {
            _spellObject.baseAT = value;
        }
    }

    /// <summary>
    /// 기본 HP
    /// </summary>
    public int baseHP
    {
        get
        {
            return _spellObject.baseHP;
        }
        set
        {
            _spellObject.baseHP = value;
        }
    }

    /// <summary>
    /// 비용
    /// </summary>
    public int cost
    {
        get
        {
            return _spellObject.cost;
        }
        set
        {
            _spellObject.cost = value;
        }
    }

    /// <summary>
    /// 팀 마력
    /// </summary>
    public int teamMagicPower
    {
        get
        {
            return _spellObject.teamMagicPower;
        }
        set
        {
            _spellObject.teamMagicPower = value;
        }
    }

    /// <summary>
    /// 인덱스
    /// </summary>
    public string identity
    {
        get
        {
            return _spellObject.identity;
        }
    }

    /// <summary>
    /// GUID
    /// </summary>
    public string guid
    {
        get
        {
            return _spellObject.guid;
        }
    }
}
