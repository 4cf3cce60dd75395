/// <summary>
/// Named pivot points; each StringValue is the member name prefixed with Pivot_, so Weapon_01 maps
/// to Pivot_Weapon_01.
/// </summary>
public enum ePivot
{
    [StringValue("Pivot_Bottom")]
    Bottom,
    [StringValue("Pivot_Head")]
    Head,
    [StringValue("Pivot_Front")]
    Front,
    [StringValue("Pivot_Weapon")]
    Weapon,
    [StringValue("Pivot_Weapon_01")]
    Weapon_01,
    [StringValue("Pivot_Weapon_02")]
    Weapon_02
}
