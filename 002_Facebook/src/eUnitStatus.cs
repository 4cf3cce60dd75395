///////////////////////////////////////////////////////////////////////////////
/// \file eUnitState.cs
///////////////////////////////////////////////////////////////////////////////
public enum eUnitStatus
{
    /// <summary>
    /// 은신
    /// </summary>
    Stealth = 13,

    /// <summary>
    /// 보호막
    /// </summary>
    Shield = 14,

    /// <summary>
    /// 이중 공격
    /// </summary>
    DoubleAttack = 15,

    /// <summary>
    /// 빙결
    /// </summary>
    Freeze = 18,

    /// <summary>
    /// 중독
    /// </summary>
    Poison = 28,

    /// <summary>
    /// 행동 불가
    /// </summary>
    Stun = 30,

    /// <summary>
    /// 지속 회복량 
    /// </summary>
    DotHeal = 32,

    /// <summary>
    /// 출혈 구체적 피해치는 임의로 설정 버프 및 신성, 방어력 증가 효과 초기화
    /// </summary>
    Bleeding = 41,

    /// <summary>
    /// 방어력 증가
    /// </summary>
    DFIncrease = 33,

    /// <summary>
    /// 방어력 감소
    /// </summary>
    DFDecrease = 34,

    /// <summary>
    /// 방어력 무시
    /// </summary>
    DFBreaker = 35,

    /// <summary>
    /// 공격 불가 상태
    /// </summary>
    NotAbleToAttack = 22,

    /// <summary>
    /// [색스폰판데몬] 유닛은 영웅 공격 불가
    /// </summary>
    NotAbleToAttackToHero = 23,

    /// <summary>
    /// [로어스판테기노이] 유닛이 원거리에서 반격한다.
    /// </summary>
    RangeAttack = 24,

    /// <summary>
    ///오라[밤목] 공격에 빙결-5
    /// </summary>
    FreezeHand = 25,

    /// <summary>
    /// 오라[밤목] 공격에 중독-5
    /// </summary>
    PoisonHand = 29,

    /// <summary>
    /// 오라[밤목] 공격에 스턴-5
    /// </summary>
    StunHand = 31,
    
    /// <summary>
    /// 오라 [밤목] 공격에 출혈-5
    /// </summary>
    BleedingHand = 42,

    /// <summary>
    /// 아무효과 없이 유닛의 필드에서 사라짐.
    /// </summary>
    DieOnTheSpot = 37,

    /// <summary>
    /// 크리티컬 / 원소 7의 주인공투성이, 세잔
    /// </summary>
    Critical = 38,

    /// <summary>
    /// 회피 / 원소 8의아디와르
    /// </summary>
    Avoid = 39,

    /// <summary>
    /// 히어로 특수효과
    /// </summary>
    HeroSpecial = 40,

    // 영웅 전용 상태이상 - 마이나-데스 불멸 
    UnbeatableHero = 27,
}
