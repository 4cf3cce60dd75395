/*
 * Runs the settings jobs from recorded scenarios and input files, then checks the player's log,
 * the captured screens, the requests sent and the files left in the run's data folder. J65 runs
 * twice on one data folder to show that the saved preferences are read back. J81 runs in develop
 * mode to reach the console. ReadPreference parses the saved preference file for the J65 checks.
 */
using System.IO;
using ProtoBufLobby_ExtensionMenu;
using ProtoHeaderPackage;
using UnityEngine;
using Xunit;

/// <summary>The jobs of the extension menu, the preference popup, the account and the developer console (J64-J70, J81).</summary>
public class SettingsJobTests
{
    [Fact]
    public void J64_ExtensionMenuOpensTheCommunityPage()
    {
        GameRun run = GameRun.File("J64.xml", "J64.txt");

        // Opening the menu logs its analytics screen, and the community page is then opened
        // through the player's OpenURL.
        Assert.Contains("GoogleAnalyticsV4: LogScreen ExtensionMenu", run.Output);
        Assert.Contains("OpenURL: https://www.facebook.com/ExampleStudio", run.Output);
    }

    [Fact]
    public void J65_SoundMusicAndQualityAreSavedAndReadBackOnTheNextStart()
    {
        // The first start, on a fresh data folder, with the job's input turning off sound and
        // music and choosing quality 2.
        GameRun first = GameRun.File("J65.xml", "J65.txt");
        Assert.Contains(">> -1, 0, 1", first.Output);
        GamePreference saved = ReadPreference(first.DataFolder);
        // The output is passed as the failure message, so a wrong value shows the whole run.
        Assert.False(saved.playSFX, first.Output);
        Assert.False(saved.playBGM);
        Assert.Equal(2, saved.graphicQuality);

        // the next start on the same phone reads the choices back instead of writing the defaults
        GameRun second = GameRun.File("J65.xml", "login.txt", first.DataFolder);
        Assert.Contains(">> 2, 0, 1", second.Output);
        // Read from the same folder that the second run shared, so the values must survive its
        // start.
        GamePreference kept = ReadPreference(first.DataFolder);
        Assert.False(kept.playSFX);
        Assert.False(kept.playBGM);
        Assert.Equal(2, kept.graphicQuality);
    }

    [Fact]
    public void J66_PrivacyPolicyAndTermsPagesOpenInEnglish()
    {
        GameRun run = GameRun.File("J66.xml", "J66.txt");

        Assert.Contains("OpenURL: https://s3.ap-northeast-2.amazonaws.com/example-studio/privacy_en.html", run.Output);
        Assert.Contains("OpenURL: https://s3.ap-northeast-2.amazonaws.com/example-studio/terms_en.html", run.Output);
    }

    [Fact]
    public void J67_CustomerServiceCodeIsShownAndCopiedToTheClipboard()
    {
        GameRun run = GameRun.File("J67.xml", "J67.txt");

        // Single also fails if the job captured more than one screen.
        string popup = Assert.Single(run.Screens);
        Assert.Contains("/Object_Menu_1/Text_CS_Code: CS-7Q4K-2291", popup);
        Assert.Contains("Popup_Message(Clone)/Text_Message: The code was copied.", popup);
        Assert.Contains("clipboard: CS-7Q4K-2291", run.Output);
    }

    [Fact]
    public void J68_LogOutReturnsToTheTitleSignedOut()
    {
        GameRun run = GameRun.File("J68.xml", "J68.txt");

        // Exactly two screens, with the output as the failure message: the confirm popup, then the
        // title.
        Assert.True(run.Screens.Count == 2, run.Output);
        Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Log out?", run.Screens[0]);
        Assert.Contains("/UI_Title(Clone)/Text_Ver: v 1.0", run.Screens[1]);
        Assert.DoesNotContain("UI_Lobby_Main_Menu", run.Screens[1]);
        // signed out: the tap on the title offers the account choice and logs nothing in
        Assert.DoesNotContain("no active object Object_Account_Select", run.Output);
        // The title tap after signing out sends just one Lobby_Connect request, with index 514.
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect && r.PacketIndex == 514);
    }

    [Fact]
    public void J69_GooglePlayLinkIsCheckedThenSentWithTheSignedInPlayersId()
    {
        GameRun run = GameRun.File("J69.xml", "J69.txt");

        // the loading box shown on Yes may be gone already by the next screen: the lobby answers at once
        Assert.True(run.Screens.Count == 3, run.Output);
        Assert.Contains("Text_Contents: Link this account to Google Play?", run.Screens[0]);
        Assert.Contains("/Object_Menu_2/Text_Account_ID: Guest", run.Screens[0]);
        Assert.DoesNotContain("Text_Loading", run.Screens[2]);
        Assert.Contains("UI_Common_Popup/Text_Contents: The account was linked.", run.Screens[2]);
        Assert.Contains("/Object_Menu_2/Text_Account_ID: Robin", run.Screens[2]);

        // The check request carries account type 2 before anything else is sent; the change
        // request then sends the same type with the id the sign-in returned.
        Assert.Equal(2, Assert.Single(run.Sent<ProtoLobby_ExtensionMenu>(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, 1537)).proto_account_change_check_req.account_type);
        var change = Assert.Single(run.Sent<ProtoLobby_ExtensionMenu>(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, 1025)).proto_account_change_req;
        Assert.Equal((2, LoginJobTests.GooglePlayer), (change.account_type, change.account_id));
    }

    [Fact]
    public void J69_AnAccountChangedTooOftenIsRefusedBeforeTheSignIn()
    {
        GameRun run = GameRun.File("J69-over-count.xml", "J69.txt");

        Assert.True(run.Screens.Count == 3, run.Output);
        Assert.Contains("UI_Common_Popup/Text_Contents: The account cannot be changed any more.", run.Screens[2]);
        Assert.DoesNotContain("Text_Loading", run.Screens[2]);
        // Only the check reaches the lobby, and its refusal stops the change request from being
        // sent.
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu);
    }

    [Fact]
    public void J70_FirstWonBattleAsksForARatingAndYesOpensTheStorePage()
    {
        GameRun run = GameRun.File("J70.xml", "J70.txt");

        string result = Assert.Single(run.Screens);
        Assert.Contains("/UI_Battle_Result(Clone)/Object_Exp/Text_Lv: Lv.2", result);
        Assert.DoesNotContain("no active object Popup_Review", run.Output);
        Assert.Contains("OpenURL: market://details?id=com.example.cardgame", run.Output);
        // The prompt is marked as shown in the saved player prefs, stored as the int 1.
        Assert.Contains("\"ReviewPopup\": \"i:1\"", File.ReadAllText(Path.Combine(run.DataFolder, "PlayerPrefs.json")));
    }

    [Fact]
    public void J81_DeveloperConsoleRunsEachCommand()
    {
        // Run in develop mode, where the console's commands are used.
        GameRun run = GameRun.File("J81.xml", "J81.txt", develop: true);

        string terminal = Assert.Single(run.Screens);
        // Each command is listed under Commands with its own name as the label text.
        foreach (string command in new[] { "System Infomation", "FPS", "Disk Space" })
            Assert.Contains("UI_Console(Clone)/Commands/" + command + ": " + command, terminal);
        Assert.Contains("deviceModel: Headless Phone", run.Output);
        Assert.Contains("processorCount: 8", run.Output);
        // The disk space line only has to start a line and hold a number.
        Assert.Matches(@"\nDisk Space: \d+", run.Output);
        Assert.Contains("FPS: 40.0", run.Output);
    }

    /// <summary>
    /// Fails the test if the preference file is missing or empty, then parses it with Unity's
    /// JsonUtility.
    /// </summary>
    static GamePreference ReadPreference(string dataFolder)
    {
        string json = ExFile.ReadStringFromFile(Path.Combine(dataFolder, GameDefine.GamePreferenceName));
        Assert.False(string.IsNullOrEmpty(json));
        return JsonUtility.FromJson<GamePreference>(json);
    }
}
