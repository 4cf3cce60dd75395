///////////////////////////////////////////////////////////////////////////////
/// \file eUnitAnimation.cs
///////////////////////////////////////////////////////////////////////////////
public enum eUnitAnimation
{
    /// <summary>
    /// Idle
    /// </summary>
    [StringValue("Idle")]
    Idle = 0,
    
    /// <summary>
    /// 공격
    /// </summary>
    [StringValue("Attack")]
    Attack = 1,

    /// <summary>
    /// 승리
    /// </summary>
    [StringValue("Victory")]
    Victory = 2,
}
