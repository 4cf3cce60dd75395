/// <summary>
/// How a spell effect is shown, from None = 0 to Sound = 3.
/// </summary>
public enum eSpellEffectType
{
	None, //없
	Normal, //일반
	Projectile, //투사체
	Sound,
}
