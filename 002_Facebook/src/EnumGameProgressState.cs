/// <summary>
/// The account's progress as the main-menu answer carries it (ProtoMainMenu_Res_v14.progress, a plain
/// int). GAME_LOBBY sends the player straight into a first game from the title (LobbyTitle asks for a
/// tutorial start); any other value, and an absent field (0), goes on to the room check and the menu.
/// </summary>
public enum EnumGameProgressState
{
    GAME_LOBBY = 1,
}
