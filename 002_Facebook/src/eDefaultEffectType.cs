/// <summary>
/// Selects the default effect; Default is 0, so an unset value means no effect.
/// </summary>
public enum eDefaultEffectType
{
    /// <summary>
    /// 별다른 효과 없음
    /// </summary>
    Default,

    /// <summary>
    /// 분홍색 트레일
    /// </summary>
    Trail,
}
