/// <summary>
/// Card categories with explicit, non-contiguous values 1, 2, 8, 9 and 11; casting any other
/// integer yields an unnamed value.
/// </summary>
public enum eCardType
{
    /// <summary>
    /// 유닛
    /// </summary>
    UnitCard = 1,

    /// <summary>
    /// 스펠
    /// </summary>
    SpellCard = 2,

    DrawCard = 8,

    /// <summary>
    /// 히어로 스킬 가짜카드용
    /// </summary>
    HeroAbility = 9,

    /// <summary>
    /// 레전드 전용
    /// </summary>
    UnitCard_Legend = 11,    
}
