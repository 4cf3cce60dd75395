using System;
using System.IO;
using System.Linq;
using GameServerStandIn;
using ProtoBufLobby_Connect;
using ProtoBufManager_Notice;
using ProtoHeaderPackage;
using Xunit;

/// <summary>
/// The title, the login and the main menu, with the lobby's background services. Each job
/// runs as a user runs it: its scenario (stubs/GameServer/scenarios/Jnn.xml) and input
/// (stubs/Player/inputs/Jnn.txt), then what the client shows or sends.
/// </summary>
public class LoginJobTests
{
    /// <summary>
    /// Prefix of every line the screen dump prints for objects under the main menu; assertions
    /// append a child path, then ": " and the shown value.
    /// </summary>
    const string MainMenu = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Lobby_Main_Menu(Clone)";
    /// <summary>The id of the player whom the sign-in stand-in (Social.localUser) signs in.</summary>
    internal const string GooglePlayer = "100200300400500600700";

    /// <summary>A data folder as a phone keeps it, with these ExPlayerPrefs (the file "I207O"; plain JSON is read as it is).</summary>
    static string DataFolder(string exPlayerPrefs)
    {
        // A fresh folder under a unique temp directory for each call, so seeded prefs never leak
        // between tests; it ends in "data", as the folder Run makes when none is given.
        string folder = Path.Combine(Path.GetTempPath(), "gamerun-" + Guid.NewGuid().ToString("N"), "data");
        Directory.CreateDirectory(folder);
        // The JSON text is written as the file's whole contents, with no other encoding applied
        // here.
        File.WriteAllText(Path.Combine(folder, "I207O"), exPlayerPrefs);
        return folder;
    }

    /// <summary>Runs job Jnn (its scenario and input) and checks that nothing in the client threw.</summary>
    static GameRun Job(string job, string dataFolder = null)
    {
        // The job name picks both files: Jnn.xml among the scenarios and Jnn.txt among the inputs,
        // since neither name is an existing path on its own.
        GameRun run = GameRun.File(job + ".xml", job + ".txt", dataFolder);
        // An ordinal substring check over stdout plus stderr, so any line that merely contains the
        // word (for example a type name ending in Exception) fails the test; the full output
        // becomes the failure message.
        Assert.False(run.Output.Contains("Exception"), run.Output);
        return run;
    }

    static ProtoLobby_Connect.ProtoConnect_Req_v14 SignIn(GameRun run)
    {
        // Assert.Single both returns the request and demands exactly one with this group and index
        // 514, so a run that signs in twice fails here; J79 uses Count for that reason.
        ReceivedRequest request = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect && r.PacketIndex == 514);
        // The cast assumes every message in this group is a ProtoLobby_Connect; any other type
        // throws InvalidCastException.
        return ((ProtoLobby_Connect)request.Message).proto_connect_req_v14;
    }

    /// <summary>The parts appear in the output in this order (other lines may come between).</summary>
    static void InOrder(GameRun run, params string[] parts)
    {
        // Each search starts where the previous match ended, so parts must appear in sequence
        // without overlapping. In J02, the second "> click Button_Agree" is searched only after
        // the first one's end, so two separate click lines are required.
        int at = 0;
        foreach (string part in parts)
        {
            int found = run.Output.IndexOf(part, at, StringComparison.Ordinal);
            Assert.True(found >= 0, "not found in order: " + part + "\n" + run.Output);
            at = found + part.Length;
        }
    }

    /// <summary>
    /// Counts instead of asserting one, so tests can demand zero, exactly one, or at least some
    /// number.
    /// </summary>
    static int Count(GameRun run, EnumPacketGroup group, int index)
    {
        return run.Requests.Count(r => r.Group == group && r.PacketIndex == index);
    }

    [Fact]
    public void J02_TermsPopupOnFirstStartOnly()
    {
        // First run with a new temp data folder, as on a fresh install; it records the agreement
        // for the next run.
        GameRun first = Job("J02");
        // Both document links are opened through OpenURL on this first start; the privacy one is
        // checked next.
        Assert.Contains("OpenURL: https://s3.ap-northeast-2.amazonaws.com/example-studio/terms_en.html", first.Output);
        Assert.Contains("OpenURL: https://s3.ap-northeast-2.amazonaws.com/example-studio/privacy_en.html", first.Output);
        // agreed: the popup is gone at once
        InOrder(first, "> click Button_Agree", "> wait 1s", "> click Button_Agree", "Player: no active object Button_Agree");

        // Reuses the first run's data folder, so the saved agreements are read back; the terms
        // button is then absent and no OpenURL line appears at all.
        GameRun next = Job("J02", first.DataFolder);
        Assert.Contains("Player: no active object Button_Terms_Of_Service", next.Output);
        Assert.DoesNotContain("OpenURL:", next.Output);
    }

    [Fact]
    public void J03_TitleTapSignsInWithTheKeptAccount()
    {
        // Run twice on one data folder: the second run starts as the same install, with whatever
        // account the first one kept.
        GameRun first = Job("J03");
        GameRun next = Job("J03", first.DataFolder);

        // a new install signs in with Google Play's player; so does the next start
        ProtoLobby_Connect.ProtoConnect_Req_v14 made = SignIn(first), kept = SignIn(next);
        // The tuple comparison checks the account type and the id in one assertion, and its
        // failure message shows both.
        Assert.Equal((2, GooglePlayer), (made.account_type, made.account_uuid));
        Assert.Equal((2, GooglePlayer), (kept.account_type, kept.account_uuid));
        // Last throws if the run printed no screen block, which also fails the test.
        Assert.Contains(MainMenu + "/Top_Menu/Object_User_Info/Text_User_Name: Guest", next.Screens.Last());
    }

    [Fact]
    public void J04_GooglePlaySignsInWithTheSignedInPlayersId()
    {
        GameRun run = Job("J04", DataFolder("{\"TermsOfService\":1,\"PrivacyPolicy\":1,\"accountType\":2,\"accountID\":\"g-1234\"}"));

        ProtoLobby_Connect.ProtoConnect_Req_v14 signIn = SignIn(run);
        Assert.Equal(2, signIn.account_type);
        Assert.Equal(GooglePlayer, signIn.account_uuid);
        Assert.Contains(MainMenu + "/Object_Hero_Info/Text_Name: Knight", run.Screens.Last());
    }

    [Fact]
    public void J05_GameCenterSignsInWithTheSignedInPlayersId()
    {
        // These prefs carry no accountID at all; the expected id is still GooglePlayer, with
        // account type 3.
        GameRun run = Job("J05", DataFolder("{\"TermsOfService\":1,\"PrivacyPolicy\":1,\"accountType\":3}"));

        ProtoLobby_Connect.ProtoConnect_Req_v14 signIn = SignIn(run);
        Assert.Equal((3, GooglePlayer), (signIn.account_type, signIn.account_uuid));
        // Assert.Single also requires that the input printed exactly one screen block.
        Assert.Contains(MainMenu + "/Object_Hero_Info/Text_Name: Knight", Assert.Single(run.Screens));
    }

    [Fact]
    public void J06_GuestFromTheAccountChoiceReachesTheMainMenuWithTheScenariosPlayer()
    {
        // The stored accountType is -1; the test expects the sign-in to send type 100 with the
        // stored guest id.
        GameRun run = Job("J06", DataFolder("{\"TermsOfService\":1,\"PrivacyPolicy\":1,\"accountType\":-1,\"accountID\":\"guest-0c7d\"}"));

        // Only the first five requests are compared, in exact order, and later ones are ignored; a
        // run with fewer than five fails, because the sequences differ in length.
        Assert.Equal(new[] { (EnumPacketGroup.ePacket_Group_Lobby_Connect, 20001), (EnumPacketGroup.ePacket_Group_Lobby_Connect, 514),
            (EnumPacketGroup.ePacket_Group_Lobby_Connect, 2050), (EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 514), (EnumPacketGroup.ePacket_Group_Lobby_Connect, 10001) },
            run.Requests.Take(5).Select(r => (r.Group, r.PacketIndex)));
        // SignIn is called again on the next line and re-runs its Single check each time.
        Assert.Equal(100, SignIn(run).account_type);
        Assert.Equal("guest-0c7d", SignIn(run).account_uuid);
        string menu = run.Screens.Last();
        Assert.Contains(MainMenu + "/Top_Menu/Object_User_Info/Text_User_Name: Rookie", menu);
        Assert.Contains(MainMenu + "/Object_Hero_Info/Text_Lv: Lv. 7", menu);
        Assert.Contains(MainMenu + "/Object_Hero_Info/Text_Name: Mage", menu);
        Assert.Contains(MainMenu + "/Top_Menu/Text_Jewel: 1234", menu);
        Assert.Contains(MainMenu + "/Top_Menu/Object_User_Grade/Text_Trophy: 250", menu);
    }

    [Fact]
    public void J07_NewAccountRefusesBadNamesThenEnrollsAGoodOne()
    {
        GameRun run = Job("J07");

        // Four blocks in order: two refused names, the confirmation of the accepted name, then the
        // main menu.
        Assert.Equal(4, run.Screens.Count);
        Assert.Contains("/Object_LogIn/Text_Invalid: Enter a name of 3 to 10 characters.", run.Screens[0]);
        Assert.Contains("/Object_LogIn/Text_Invalid: The name contains words that are not allowed.", run.Screens[1]);
        Assert.Contains("/Object_LogIn/Object_Correct/Text_Nickname: [ Hero77 ]", run.Screens[2]);
        // Exactly one enroll request (index 1538), so neither refused name reached the lobby.
        ReceivedRequest enroll = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect && r.PacketIndex == 1538);
        ProtoLobby_Connect.ProtoEnroll_Req_v14 sent = ((ProtoLobby_Connect)enroll.Message).proto_enroll_req_v14;
        Assert.Equal("Hero77", sent.user_name);
        Assert.Equal(2, sent.account_type);
        Assert.Equal(1, sent.accept_terms_of_service);
        Assert.Equal(1, sent.accept_privacy_policy);
        Assert.Contains(MainMenu + "/Top_Menu/Object_User_Info/Text_User_Name: Hero77", run.Screens[3]);
    }

    /// <summary>
    /// Runs once per InlineData row, each a typed name and the message expected under the input
    /// field.
    /// </summary>
    [Theory]
    [InlineData("ab", "Enter a name of 3 to 10 characters.")]
    [InlineData("Abcdefghijk", "Enter a name of 3 to 10 characters.")]
    [InlineData("SysAdmin", "The name contains words that are not allowed.")]
    [InlineData("O'Brien", "The message contains words that are not allowed.")]
    public void NicknameTheClientRefusesShowsItsMessageAndSendsNothing(string name, string message)
    {
        // With a null data folder each row starts fresh, so the agreement is clicked every time.
        // The trailing wait leaves the client time, after the screen, in which any enroll request
        // would be sent and recorded.
        GameRun run = GameRun.Lines("J07.xml", null, "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image",
            "wait Object_LogIn", "type InputField_ID " + name, "click Button_Confirm", "screen", "wait 2s");

        string screen = Assert.Single(run.Screens);
        Assert.Contains("/Object_LogIn/Text_Invalid: " + message, screen);
        Assert.DoesNotContain("Text_Nickname", screen);
        // Zero enroll requests: the refusal happens before anything is sent.
        Assert.Equal(0, Count(run, EnumPacketGroup.ePacket_Group_Lobby_Connect, 1538));
    }

    [Fact]
    public void NicknameTheLobbyFindsTakenIsToldAndAnotherCanBeSent()
    {
        // Built by hand as GameRun.Scenario does, with J07.xml included and the lobby's answer to
        // enroll request 1538 replaced by a failing result code.
        string scenario = Path.Combine(Path.GetTempPath(), "J07-taken-" + Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(scenario, "<Scenario include=\"" + Path.Combine(GameServer.Folder, "scenarios", "J07.xml") + "\"><Lobby>"
            + "<Request group=\"Lobby_Connect\" index=\"1538\"><Answer group=\"Lobby_Connect\"><ProtoLobby_Connect><packet_index>1538</packet_index>"
            + "<proto_enroll_res_v14><result><result>-101030001</result></result></proto_enroll_res_v14></ProtoLobby_Connect></Answer></Request>"
            + "</Lobby></Scenario>");
        // The first name is typed and confirmed twice (the input button, then the confirmation
        // panel's), and the screen is taken after half a second. A second name then goes through
        // the same steps.
        GameRun run = GameRun.Lines(scenario, null, "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image",
            "wait Object_LogIn", "type InputField_ID Hero77", "click Button_Confirm", "click Object_Correct/Button_Confirm", "wait 0.5s", "screen",
            "wait 1s", "type InputField_ID Hero78", "click Button_Confirm", "click Object_Correct/Button_Confirm", "wait 0.5s");
        File.Delete(scenario);

        Assert.Contains("/Object_LogIn/Text_Invalid: This name is already used.", Assert.Single(run.Screens));
        // Sent casts each matching message to ProtoLobby_Connect; the names must be exactly these
        // two, in the order sent.
        Assert.Equal(new[] { "Hero77", "Hero78" }, run.Sent<ProtoLobby_Connect>(EnumPacketGroup.ePacket_Group_Lobby_Connect, 1538)
            .Select(m => m.proto_enroll_req_v14.user_name));
    }

    [Fact]
    public void BlockedAccountIsToldAndTheGameQuits()
    {
        // Overrides login.xml's answer to sign-in request 514 with a failure result and a code.
        string scenario = Path.Combine(Path.GetTempPath(), "blocked-" + Guid.NewGuid().ToString("N") + ".xml");
        File.WriteAllText(scenario, "<Scenario include=\"" + Path.Combine(GameServer.Folder, "scenarios", "login.xml") + "\"><Lobby>"
            + "<Request group=\"Lobby_Connect\" index=\"514\"><Answer group=\"Lobby_Connect\"><ProtoLobby_Connect><packet_index>514</packet_index>"
            + "<proto_connect_res_v14><result><result>-2</result><code>-101039003</code></result></proto_connect_res_v14></ProtoLobby_Connect></Answer></Request>"
            + "</Lobby></Scenario>");
        GameRun run = GameRun.Lines(scenario, null, "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image",
            "wait UI_Popup", "screen", "click Button_Ok", "wait 1s");
        File.Delete(scenario);

        Assert.Contains("/Text_Contents: This account is blocked.", Assert.Single(run.Screens));
        Assert.Contains("Application.Quit", run.Output);
        // No main-menu request 514, the step that follows sign-in in J06's sequence, so the client
        // stopped before the menu.
        Assert.Equal(0, Count(run, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 514));
    }

    [Fact]
    public void AGameWhoseRoomCannotBeReachedAtLoginGoesOnToTheMainMenu()
    {
        // Binding to port 0 makes the system choose a free port; stopping the listener straight
        // away leaves nothing listening there, so a connection to it is refused.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int closedPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // The answer to request 10001 reports a battle in progress and sends the client to that
        // closed port.
        string scenario = GameRun.Scenario("login.xml", "<Request group=\"Lobby_Connect\" index=\"10001\"><Answer group=\"Lobby_Connect\"><ProtoLobby_Connect><packet_index>10001</packet_index>"
            + "<proto_room_playing_check_res><result><result>1</result></result><state>eBattle</state><room_ip>{Host}</room_ip><room_port>" + closedPort
            + "</room_port><room_uuid>room-1</room_uuid><room_key>game-me</room_key></proto_room_playing_check_res></ProtoLobby_Connect></Answer></Request>");
        GameRun run = GameRun.Lines(scenario, null, "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image", "wait Object_User_Info/Text_User_Name: Guest", "screen");
        File.Delete(scenario);

        Assert.Contains(MainMenu + "/Top_Menu/Object_User_Info/Text_User_Name: Guest", Assert.Single(run.Screens));
        // No request in the room group reached the servers at all.
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Connect_Room);
    }

    [Fact]
    public void J10_MainMenuAsksItsInfoAndShowsTheChatPreviewItKeepsAskingFor()
    {
        GameRun run = Job("J10");

        // Two requests are asked once, while index 3073 must arrive at least twice, as the preview
        // is asked for again.
        Assert.Equal(1, Count(run, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 3585));
        Assert.Equal(1, Count(run, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 20001));
        Assert.True(Count(run, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 3073) >= 2, run.Output);
        Assert.Contains("found " + MainMenu + "/Object_Sns/Button_Facebook", run.Output);
        Assert.Equal(2, run.Screens.Count);
        // Successive screens show successive previews; the colour tags are part of the label's
        // text.
        Assert.Contains(MainMenu + "/Object_Chat/Text_Chat: <color=#D9B45CFF>Bob</color> : gg", run.Screens[0]);
        Assert.Contains(MainMenu + "/Object_Chat/Text_Chat: <color=#D9B45CFF>Ann</color> : hello all", run.Screens[1]);
    }

    [Fact]
    public void J11_TappingTheHeroPlaysATapAnimationThatEnds()
    {
        GameRun run = Job("J11");

        Assert.Equal(3, run.Screens.Count);
        Assert.DoesNotContain("[animation]: 04_0", run.Screens[0]);
        // The regex accepts either 04_01 or 04_02, and the newline makes it match the whole value.
        Assert.Matches(@"/Pivot_Hero/Hero_0001_Model\(Clone\) \[animation\]: 04_0[12]\n", run.Screens[1]);
        Assert.DoesNotContain("[animation]: 04_0", run.Screens[2]);
    }

    [Fact]
    public void J14_AchievementsButtonAsksGooglePlayForItsScreen()
    {
        GameRun run = Job("J14");

        InOrder(run, "> click Button_Menu_Android", "PlayGamesPlatform: ShowAchievementsUI");
        Assert.Contains("Player: no active object Button_Menu_Ios", run.Output);
    }

    [Fact]
    public void J15_CommunityLinkIsHidden()
    {
        GameRun run = Job("J15");

        Assert.Contains("Player: no active object Button_Cafe", run.Output);
        Assert.DoesNotContain("OpenURL", run.Output);
    }

    [Fact]
    public void J72_KeepAliveEveryTenSecondsIsAnswered()
    {
        GameRun run = Job("J72");

        // Keep-alives are counted within a bound rather than exactly, which allows for timing over
        // the run.
        ReceivedRequest[] keepAlives = run.Requests.Where(r => r.Group == EnumPacketGroup.ePacket_Group_Manager_Notice && r.PacketIndex == 513).ToArray();
        Assert.True(keepAlives.Length >= 2 && keepAlives.Length <= 3, run.Output);
        // Every keep-alive went to the lobby server, with a req field of 0.
        Assert.All(keepAlives, r => Assert.Equal(ServerRole.Lobby, r.Server));
        Assert.All(keepAlives, r => Assert.Equal(0, ((ProtoManager_Notice)r.Message).proto_keep_alive_req.req));
    }

    [Fact]
    public void J73_BackFromABattleEndedAwayTheClientSaysItIsInTheLobby()
    {
        GameRun run = Job("J73");

        // Exactly one connection-state request (index 1025), and its state must be eLobby.
        ReceivedRequest state = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Manager_Notice && r.PacketIndex == 1025);
        Assert.Equal(ProtoCommon.EnumUserConnectionState.eLobby, ((ProtoManager_Notice)state.Message).proto_change_connection_state_req.connect_state);
        Assert.Contains(MainMenu + "/Object_Hero_Info/Text_Name: Knight", run.Screens.Last());
    }

    [Fact]
    public void J74_AchievementAndMissionPushesShowTheirToastsInTurn()
    {
        GameRun run = Job("J74");

        Assert.Equal(3, run.Screens.Count);
        Assert.Contains("UI_Canvas_Mission_Complete(Clone)/Text_Title: Ranked Player", run.Screens[0]);
        Assert.Contains("UI_Canvas_Mission_Complete(Clone)/Text_Content: Play 1 ranked battles.", run.Screens[0]);
        Assert.Contains("UI_Canvas_Mission_Complete(Clone)/Text_Title: Victory", run.Screens[1]);
        Assert.Contains("UI_Canvas_Mission_Complete(Clone)/Text_Content: Win battles.", run.Screens[1]);
        Assert.DoesNotContain("UI_Canvas_Mission_Complete", run.Screens[2]);
        // Progress is reported with the value 100 for this id.
        Assert.Contains("PlayGamesPlatform: ReportProgress CgkI2riqxYUCEAIQAw 100", run.Output);
    }

    [Fact]
    public void J75_ServerClosedDisconnectsAndItsPopupQuits()
    {
        GameRun run = Job("J75");

        string screen = Assert.Single(run.Screens);
        Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: You were disconnected. The game will close.", screen);
        // pushed after the first chat preview: the menu asks for no more in the 5 s that follow
        Assert.Equal(1, Count(run, EnumPacketGroup.ePacket_Group_Lobby_MainMenu, 3073));
        // The quit only follows the click on the popup's Ok button.
        InOrder(run, "> click Button_Ok", "Application.Quit");
    }

    [Fact]
    public void J76_AlarmPushPutsBadgesOnTheButtonsWithNews()
    {
        GameRun run = Job("J76");

        // Badges are checked by the Player's "found" lines for the first two menu buttons and the
        // quest button; the third button must lack one.
        Assert.Contains("found " + MainMenu + "/Top_Menu/Object_Menu/Button_Menu_1/Pivot_Alarm/Object_Alarm(Clone)", run.Output);
        Assert.Contains("found " + MainMenu + "/Top_Menu/Object_Menu/Button_Menu_2/Pivot_Alarm/Object_Alarm(Clone)", run.Output);
        Assert.Contains("found " + MainMenu + "/Button_Quest/Pivot_Alarm/Object_Alarm(Clone)", run.Output);
        Assert.Contains("Player: no active object Button_Menu_3/Pivot_Alarm/Object_Alarm", run.Output);
    }

    [Fact]
    public void J77_BackKeyClosesTheTopThenAsksToQuit()
    {
        GameRun run = Job("J77");

        // The escape key closes the battle object before the quit popup appears.
        InOrder(run, "> find Object_Battle", "found " + MainMenu + "/Object_Battle", "> key escape", "> find Object_Battle", "Player: no active object Object_Battle");
        Assert.Equal(2, run.Screens.Count);
        Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Quit the game?", run.Screens[0]);
        Assert.DoesNotContain("UI_Popup", run.Screens[1]);
        InOrder(run, "> click Button_Yes", "Application.Quit");
    }

    [Fact]
    public void J78_SceneChangeShowsTheLoadingOverlayWithATip()
    {
        GameRun run = Job("J78");

        Assert.Equal(2, run.Screens.Count);
        Assert.Contains("-- screen: Scene_Lobby", run.Screens[0]);
        // In the verbatim string, \\n matches a literal backslash followed by n in the label's
        // text. The tip itself must be one or more characters with no '<' and no newline.
        Assert.Matches(@"UI_Loading_Scene\(Clone\)/Text_Tip: <color=#FDC123FF>Tip !</color>\\n<color=#FFFFFFFF><size=80%>[^<\n]+</color>\n", run.Screens[0]);
        Assert.Contains("-- screen: Scene_Arena", run.Screens[1]);
        Assert.DoesNotContain("UI_Loading_Scene", run.Screens[1]);
    }

    [Fact]
    public void J79_PauseAndAnHourAwayStartsOverAtTheTitle()
    {
        GameRun run = Job("J79");

        // The 20-second pause must end one session and start another before the next wait.
        InOrder(run, "> pause 20s", "IGAWorks: endSession", "IGAWorks: startSession", "IGAWorks: LiveOps.resume", "> wait 1s");
        Assert.Equal(2, run.Screens.Count);
        Assert.Contains("/UI_Title(Clone)/Text_Ver: v 1.0", run.Screens[0]);
        Assert.DoesNotContain("UI_Lobby_Main_Menu", run.Screens[0]);
        Assert.True(run.Screens[1].Contains(MainMenu + "/Object_Hero_Info/Text_Name: Knight"), run.Output);
        // signed in again on the lobby connection still open: no second gateway request
        Assert.Equal(1, Count(run, EnumPacketGroup.ePacket_Group_Lobby_Connect, 20001));
        // Two sign-ins (index 514): one at the start and one after returning to the title.
        Assert.Equal(2, Count(run, EnumPacketGroup.ePacket_Group_Lobby_Connect, 514));
    }

    [Fact]
    public void J80_SettingStartsTheAnalyticsAndSdksWithTheInstallsOwnId()
    {
        GameRun run = Job("J80");

        // Reads the saved prefs and captures the text after "s:" in the IGAWorksID entry; when
        // there is no match the group's value is empty, and NotEmpty fails.
        string id = System.Text.RegularExpressions.Regex.Match(File.ReadAllText(Path.Combine(run.DataFolder, "PlayerPrefs.json")), "IGAWorksID\"\\s*:\\s*\"s:([^\"]+)\"").Groups[1].Value;
        Assert.NotEmpty(id);
        // One contiguous block, so these SDK start-up lines must come adjacent and in this exact
        // order, including the id read above.
        Assert.Contains("GoogleAnalyticsV4: StartSession 1.0\nFB: Init\nFB: ActivateApp\nAdvertisement: Initialize YOUR_UNITY_ADS_ANDROID_GAME_ID\n"
            + "IGAWorks: InitPlugin\nIGAWorks: setUserId " + id + "\nIGAWorks: LiveOps.initialize\n", run.Output);
        Assert.Contains("GoogleAnalyticsV4: LogScreen Title", run.Output);
        Assert.Contains("GoogleAnalyticsV4: LogScreen MainMenu", run.Output);
    }
}
