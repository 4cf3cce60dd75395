/// <summary>
/// Lists hero animation clips. The members take default values 0 to 19 in declaration order, while
/// each StringValue holds the two-part text after Ani_; for example, Ani_01_04 maps to 01_04.
/// </summary>
public enum eHeroAnimation
{
    [StringValue("00_01")]
    Ani_00_01,

    [StringValue("00_02")]
    Ani_00_02,

    [StringValue("00_03")]
    Ani_00_03,

    [StringValue("01_01")]
    Ani_01_01,

    [StringValue("01_02")]
    Ani_01_02,

    [StringValue("01_03")]
    Ani_01_03,

    [StringValue("01_04")]
    Ani_01_04,

    [StringValue("01_05")]
    Ani_01_05,

    [StringValue("01_06")]
    Ani_01_06,

    [StringValue("02_01")]
    Ani_02_01,

    [StringValue("02_02")]
    Ani_02_02,

    [StringValue("03_01")]
    Ani_03_01,

    [StringValue("03_02")]
    Ani_03_02,

    [StringValue("03_03")]
    Ani_03_03,

    /// <summary>
    /// Declared fourth in the 03 group, so its numeric value is 14, between Ani_03_03 (13) and
    /// Ani_03_05 (15), while its string is 03_08.
    /// </summary>
    [StringValue("03_08")]
    Ani_03_08,

    [StringValue("03_05")]
    Ani_03_05,

    [StringValue("03_06")]
    Ani_03_06,

    [StringValue("03_07")]
    Ani_03_07,

    [StringValue("04_01")]
    Ani_04_01,

    [StringValue("04_02")]
    Ani_04_02,     
}
