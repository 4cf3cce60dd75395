/// <summary>
/// Names animation events; each StringValue attribute supplies a text name that differs from the
/// member name.
/// </summary>
public enum eAnimationEventType
{
    [StringValue("AnimationEventEffect")]
    EventEffect,//메시 이펙트
    [StringValue("AnimationEventAttack")]
    EventAttack,//피격신호
    [StringValue("AnimationEventTrail")]
    EventTrail,//트레일 이펙트
}
