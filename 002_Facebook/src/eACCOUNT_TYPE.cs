/// <summary>
/// Sign-in account kinds as sent in account_type and kept in ExPlayerPrefs "accountType" (LobbyTitle
/// stores 2 after a Google Play sign-in and 3 after Game Center; PopupPreference shows 2 as Google
/// Play and 3 as Game Center).
/// </summary>
public enum eACCOUNT_TYPE
{
    eGooglePaly = 2,
    eGameCenter = 3,
}
