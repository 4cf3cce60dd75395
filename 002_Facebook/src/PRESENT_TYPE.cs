/// <summary>
/// Kinds of gift in the present box, as the server sends them in InnerPresent.present_type and
/// ProtoPresentGet_Res.present_type (the contract keeps them as plain ints). LobbyPresent derives
/// the pack art from the value: a card pack shows sprite_0607_100{type - 1} (1001 general, 1002
/// nobility) and a job growth pack sprite_0607_1{type} (1101..1104). Jewel and powder take 0 and
/// 1, the order the Mission table's reward_type uses for them.
/// </summary>
public enum PRESENT_TYPE
{
    JEWEL = 0,
    POWDER = 1,
    GENERAL_PACKAGE = 2,
    NOBILITY_PACKAGE = 3,
    GROWTH_PACKAGE_JOB_1 = 101,
    GROWTH_PACKAGE_JOB_2 = 102,
    GROWTH_PACKAGE_JOB_3 = 103,
    GROWTH_PACKAGE_JOB_4 = 104,
}
