/// <summary>
/// The shop's tabs, as indexes into LobbyShop's TabControl: the order of the children of
/// Object_Tab. The shop opens on tab 0, Special.
/// </summary>
public enum eShopTab
{
    Special = 0,
    JobPack = 1,
    CardPack = 2,
    Jewel = 3,
}
