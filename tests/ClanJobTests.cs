/*
 * Runs the clan jobs end to end against scripted server scenarios and checks what the client
 * showed and sent. ClanJobTests plays each job from its own scenario and input file through
 * GameRun.File, then matches the captured screens with Shows and Lacks and reads the decoded
 * outgoing packets through Sent, picked by packet group and index. ClanRuleTests builds its input
 * lines in code instead: ToMainMenu leads every run from the title to the main menu, and Each
 * repeats a case's typing and clicks, captures a screen and dismisses the message, so a run yields
 * one screen per case. AssertMessages then pairs screen i with message i, so cases and screens
 * must stay in the same order.
 */
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using ProtoBufLobby_Clan;
using ProtoBufLobby_ClanMember;
using ProtoBufLobby_ClanMemberChat;
using ProtoBufLobby_ClanMemberManager;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The clan jobs, each from the title, logged in.</summary>
public class ClanJobTests
{
    /// <summary>
    /// The title-to-menu steps in order: agree, tap the title, then wait for Object_User_Grade, so
    /// any lines appended after them start from the main menu; ClanRuleTests prepends these to
    /// every run.
    /// </summary>
    internal static readonly string[] ToMainMenu = { "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image", "wait Object_User_Grade" };

    [Fact]
    public void J41ClanScreenShowsTheClanOfAMember()
    {
        // Each job pairs a scenario (the server's answers) with an input script (the taps and
        // waits).
        GameRun run = GameRun.File("J41.xml", "J41.txt");

        // Assert.True with run.Output as its message, rather than Assert.Equal, so a wrong screen
        // count prints the whole log of the run.
        Assert.True(run.Screens.Count == 1, run.Output);
        // The later checks give only a path's tail after a leading slash, relying on the full path
        // shown here to place them under UI_Clan_Member.
        run.Shows(0, "/UI_Clan_Member/Object_Clan_Menu/Object_Clan_Info/Text_Clan_Name: Knights");
        run.Shows(0, "/Object_Clan_Info/Text_Introduce: We fight together");
        run.Shows(0, "/Object_Clan_Info/Text_Leader_Name: Arthur");
        run.Shows(0, "/Object_Clan_Info/Text_Member_Count: 3 / 30");
        run.Shows(0, "/Object_Clan_Info/Text_Clan_Trophy: 1200");
        run.Shows(0, "/Object_Clan_Info/Text_Terms: 500");
        // Two of the three members are online in this scenario, against the 3 in the member count
        // above.
        run.Shows(0, "/Object_Clan_Info/Text_Online_Member: Online [ 2 / 3 ]");
        run.Shows(0, "/Object_Clan_Chat/Scroll View/Content/Element_Member_Chat(Clone)/Text_User_Name: Arthur");
        run.Shows(0, "/Element_Member_Chat(Clone)/Text_Chat: Welcome, Guest");
        run.Lacks(0, "UI_Clan_Nonmember");
        // The predicate form of Assert.Single requires exactly one sent info request, and that one
        // must carry req 1.
        Assert.Single(run.Sent<ProtoLobby_ClanMember>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member, 513), m => m.proto_clan_info_req.req == 1);
    }

    [Fact]
    public void J42NonMemberSeesRecommendedClansAndSearches()
    {
        GameRun run = GameRun.File("J42.xml", "J42.txt");

        // Two screens: the recommended list first, then the search results.
        Assert.True(run.Screens.Count == 2, run.Output);
        run.Shows(0, "/UI_Clan_Nonmember/Object_Recommend_Clan/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Knights");
        run.Shows(0, "/Object_Recommend_Clan/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Member_Count: 12 / 30");
        run.Shows(0, "/Object_Recommend_Clan/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Dragons");
        run.Shows(1, "/Object_Search_Results/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Dragons");
        run.Shows(1, "/Object_Search_Results/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Trophy: 2100");
        run.Lacks(1, "Object_Recommend_Clan");
        // Both lists go out as the same index 1537 and differ only in their type, so their order
        // here is the order the tabs were used.
        List<ProtoLobby_Clan> lists = run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 1537).ToList();
        Assert.Equal(new[] { ProtoLobby_Clan.EnumListType.eRecommend, ProtoLobby_Clan.EnumListType.eSearch }, lists.Select(m => m.proto_clan_list_req.type));
        // lists[1] is the search request, as the type order checked above shows.
        Assert.Equal("Dr", lists[1].proto_clan_list_req.search_string);
    }

    [Fact]
    public void J42MemberSearchesClansAndSeesOneReadOnly()
    {
        GameRun run = GameRun.File("J42-member.xml", "J42-member.txt");

        // One screen with the popup open over the search results, one after it is closed.
        Assert.True(run.Screens.Count == 2, run.Output);
        run.Shows(0, "/UI_Clan_Member/Object_Search_Results/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Dragons");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Text_Clan_Introduce: Fire and wings");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Image_Box/Text_Leader_Name: Pendragon");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Button_Ok/Text_Ok: OK");
        // With no Button_Yes, a member can only look at another clan; OK is the popup's one
        // button.
        run.Lacks(0, "Button_Yes");
        // A member searches through the Clan_Member group at 2049, while the clan's details still
        // come through the Nonmember group at 2561.
        ProtoLobby_ClanMember search = Assert.Single(run.Sent<ProtoLobby_ClanMember>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member, 2049));
        Assert.Equal((ProtoLobby_ClanMember.EnumListType.eSearch, "Dr"), (search.proto_clan_list_req.type, search.proto_clan_list_req.search_string));
        Assert.Equal("Dragons", Assert.Single(run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 2561)).proto_clan_info_req.clan_name);
        // Closing the popup leaves the search results as they were.
        run.Lacks(1, "Popup_Clan_Info");
        run.Shows(1, "/UI_Clan_Member/Object_Search_Results/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Dragons");
    }

    [Fact]
    public void J43ClanInfoPopupJoinsTheClan()
    {
        GameRun run = GameRun.File("J43.xml", "J43.txt");

        // The info popup first, then the member screen once the enrolment is answered.
        Assert.True(run.Screens.Count == 2, run.Output);
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Text_Clan_Name: Knights");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Text_Clan_Introduce: We fight together");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Image_Box/Text_Leader_Name: Arthur");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Object_Info/Image_Box/Text_Terms: 500");
        run.Shows(0, "/Popup_Clan_Info(Clone)/Button_Yes/Text_Yes: Yes");
        Assert.Equal("Knights", Assert.Single(run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 2561)).proto_clan_info_req.clan_name);
        // Joining sends the enrol request (2049) for the same clan name the info request (2561)
        // asked about.
        Assert.Equal("Knights", Assert.Single(run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 2049)).proto_enroll_req.clan_name);
        run.Lacks(1, "Popup_Clan_Info");
        run.Shows(1, "/UI_Clan_Member/Object_Clan_Menu/Object_Clan_Info/Text_Clan_Name: Knights");
        // The member count after joining comes from the scenario's answer.
        run.Shows(1, "/Object_Clan_Info/Text_Member_Count: 13 / 30");
    }

    [Fact]
    public void J44CreateClanRefusesAnEmptyAndAUsedNameThenMakesIt()
    {
        GameRun run = GameRun.File("J44.xml", "J44.txt");

        // Three screens: the refused empty name, the refused used name, then the clan made.
        Assert.True(run.Screens.Count == 3, run.Output);
        run.Shows(0, "/Popup_Clan_Make(Clone)/Text_Title: Create a clan");
        // The empty name is refused on the client, which is why only two make requests appear
        // below.
        run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Enter a clan name of at least 3 characters.");
        run.Shows(1, "/Object_Clan_Terms_Cost/Text_Cost: 1000");
        run.Shows(1, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: This clan name is already used.");
        run.Lacks(2, "Popup_Clan_Make");
        run.Shows(2, "/UI_Clan_Member/Object_Clan_Menu/Object_Clan_Info/Text_Clan_Name: Wolves");
        run.Shows(2, "/Object_Clan_Info/Text_Leader_Name: Guest");
        // the empty name was never sent; the used one and the made one were, with the introduction and terms
        List<ProtoLobby_Clan.ProtoMakeClan_Req> made = run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 1025).Select(m => m.proto_make_clan_req).ToList();
        // Only the names that got past the client's check reach the server, in the order they were
        // tried.
        Assert.Equal(new[] { "Knights", "Wolves" }, made.Select(m => m.name));
        // Both make requests carried the same introduction and terms, so the refusal of the first
        // did not clear those fields.
        Assert.All(made, m => Assert.Equal(("Hunt as a pack", 1000), (m.introduce, m.terms)));
    }

    [Fact]
    public void J45LeaderEditsIntroductionAndTerms()
    {
        GameRun run = GameRun.File("J45.xml", "J45.txt");

        Assert.True(run.Screens.Count == 2, run.Output);
        // The leader's settings reuse Popup_Clan_Make, with a settings title, the current values
        // filled in and Save as its button.
        run.Shows(0, "/Popup_Clan_Make(Clone)/Text_Title: Clan settings");
        run.Shows(0, "/Popup_Clan_Make(Clone)/Object_Make/InputField_Clan_Name [input]: Wolves");
        run.Shows(0, "/Popup_Clan_Make(Clone)/Object_Make/InputField_Clan_Introduce [input]: Hunt as a pack");
        run.Shows(0, "/Object_Clan_Terms_Cost/Text_Cost: 1000");
        run.Shows(0, "/Popup_Clan_Make(Clone)/Button_Yes/Text_Yes: Save");
        ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req modify = Assert.Single(run.Sent<ProtoLobby_ClanMemberManager>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, 513)).proto_modify_info_req;
        // Only the introduction and terms travel in the modify request; the name is not among its
        // checked fields.
        Assert.Equal(("Hunt as one", 1500), (modify.introduce, modify.terms));
        run.Lacks(1, "Popup_Clan_Make");
        run.Shows(1, "/Object_Clan_Info/Text_Introduce: Hunt as one");
        run.Shows(1, "/Object_Clan_Info/Text_Terms: 1500");
        // Three checks show the saved values on the clan screen together with the confirmation
        // popup.
        run.Shows(1, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: The clan settings were saved.");
    }

    [Fact]
    public void J46ClanChatShowsLinesAndSendsOne()
    {
        GameRun run = GameRun.File("J46.xml", "J46.txt");

        // Three screens: the chat list, the refusal of an empty line, and the list after sending.
        Assert.True(run.Screens.Count == 3, run.Output);
        // the list asked again on the lobby's refresh push
        run.Shows(0, "/Object_Clan_Chat/Scroll View/Content/Element_Member_Chat(Clone)/Text_Chat: Welcome, Guest");
        run.Shows(0, "/Object_Clan_Chat/Scroll View/Content/Element_Member_Chat(Clone)/Text_Chat: Anyone up for a match?");
        // The empty line is refused with Popup_Message, not the common popup the other clan
        // refusals use.
        run.Shows(1, "Popup_Message(Clone)/Text_Message: Enter a message.");
        Assert.Equal("Ready for a match?", Assert.Single(run.Sent<ProtoLobby_ClanMemberChat>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat, 513)).proto_write_chat_req.msg);
        // Three list requests at 1026 across the run, among them the one the refresh push
        // triggered.
        Assert.Equal(3, run.Sent<ProtoLobby_ClanMemberChat>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat, 1026).Count());
        // The own line is drawn as Element_User_Chat, the others' lines as Element_Member_Chat.
        run.Shows(2, "/Object_Clan_Chat/Scroll View/Content/Element_User_Chat(Clone)/Text_Chat: Ready for a match?");
        run.Shows(2, "/Element_Member_Chat(Clone)/Text_Chat: Welcome, Guest");
        run.Lacks(2, "InputField_Message [input]");
    }

    [Fact]
    public void J48MemberListShowsLiveStates()
    {
        GameRun run = GameRun.File("J48.xml", "J48.txt");

        Assert.True(run.Screens.Count == 2, run.Output);
        // Rows keeps the member list's order, here by rank.
        Assert.Equal(new[] { "Arthur", "Merlin", "Guest" }, Rows(run.Screens[0], "Text_User_Name"));
        Assert.Equal(new[] { "Leader", "Member", "Member" }, Rows(run.Screens[0], "Text_Member_Grade"));
        Assert.Equal(new[] { "1", "2", "3" }, Rows(run.Screens[0], "Text_Rank"));
        // the player's own row shows no state
        Assert.Equal(new[] { "Online", "<color=#B7B7B7FF>Last login" }, Rows(run.Screens[0], "Text_Status").Select(s => s.Split(" : ")[0]));
        // The second screen has only two states since the own row shows none; both changed after
        // the first screen.
        Assert.Equal(new[] { "In battle", "Online" }, Rows(run.Screens[1], "Text_Status"));
        // All three members counted online once the states changed.
        run.Shows(1, "/Object_Clan_Info/Text_Online_Member: Online [ 3 / 3 ]");
        // the member tab repeats the check (every 5 s)
        Assert.True(run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_State && r.PacketIndex == 513) >= 2);
    }

    [Fact]
    public void J49LeaderKicksAMember()
    {
        GameRun run = GameRun.File("J49.xml", "J49.txt");

        // The confirmation popup first, then the list after the kick.
        Assert.True(run.Screens.Count == 2, run.Output);
        run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Remove Merlin from the clan?");
        // The kick names the member by user name.
        Assert.Equal("Merlin", Assert.Single(run.Sent<ProtoLobby_ClanMemberManager>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager, 1025)).proto_kick_out_req.user_name);
        run.Shows(1, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Merlin was removed from the clan.");
        // Only the own row remains, and the member count matches it.
        Assert.Equal(new[] { "Guest" }, Rows(run.Screens[1], "Text_User_Name"));
        run.Shows(1, "/Object_Clan_Info/Text_Member_Count: 1 / 30");
        Assert.DoesNotContain("Exception", run.Output);
    }

    [Fact]
    public void J50MemberLeavesTheClan()
    {
        // The confirmation popup, then the non-member screen after leaving.
        GameRun run = GameRun.File("J50.xml", "J50.txt");

        Assert.True(run.Screens.Count == 2, run.Output);
        run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Leave the clan?");
        Assert.Single(run.Sent<ProtoLobby_ClanMember>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member, 1537), m => m.proto_drop_out_req.req == 1);
        run.Lacks(1, "UI_Clan_Member");
        // After leaving, the recommended list of the non-member screen is shown.
        run.Shows(1, "/UI_Clan_Nonmember/Object_Recommend_Clan/Scroll_View/Content/Element_Clan_Info(Clone)/Text_Clan_Name: Dragons");
    }

    /// <summary>The texts of the member list's rows at that child's name, in order.</summary>
    internal static string[] Rows(string screen, string child)
    {
        // Keeps the screen's lines that lie in an Element_Member(Clone) row and hold that child,
        // then cuts past "/child: " (the child's length plus 3 for the slash, colon and space) and
        // trims any \r of a CRLF dump. For child Text_Rank, ".../Element_Member(Clone)/Text_Rank:
        // 2" gives "2".
        return screen.Split('\n').Where(l => l.Contains("/Element_Member(Clone)/") && l.Contains("/" + child + ": ")).Select(l => l.Substring(l.IndexOf("/" + child + ": ") + child.Length + 3).TrimEnd('\r')).ToArray();
    }
}

/// <summary>The checks and refusal branches the clan jobs rest on, each group in one run.</summary>
public class ClanRuleTests
{
    /// <summary>
    /// Every rule run starts with ToMainMenu, so its lines begin at the main menu.
    /// </summary>
    static GameRun Run(string scenario, IEnumerable<string> lines)
    {
        return GameRun.Lines(scenario, null, ClanJobTests.ToMainMenu.Concat(lines).ToArray());
    }

    /// <summary>Each case's lines, a screen, then the OK that closes the message.</summary>
    static IEnumerable<string> Each<T>(IEnumerable<T> cases, System.Func<T, IEnumerable<string>> lines, string waitFor = null)
    {
        // Lazily yields, per case: the case's lines, a wait when waitFor is given, a screen
        // capture, then the OK that closes the message. Answers from the server need the wait so
        // the popup is up before the capture; the client's own refusals come at once. Six cases
        // give six screens.
        foreach (T c in cases)
        {
            foreach (string line in lines(c)) yield return line;
            if (waitFor != null) yield return "wait " + waitFor;
            yield return "screen";
            yield return "click UI_Popup/Button_Ok";
        }
    }

    static void AssertMessages(GameRun run, string[] messages)
    {
        // One screen per expected message, or the whole log is printed.
        Assert.True(run.Screens.Count == messages.Length, run.Output);
        // Screen i must hold exactly one Text_Contents line, and it must be the common popup's
        // line with message i.
        for (int i = 0; i < messages.Length; i++)
            Assert.Equal("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: " + messages[i], Assert.Single(run.Screens[i].Split('\n'), l => l.Contains("/Text_Contents: ")).TrimEnd('\r'));
    }

    [Fact]
    public void MakeClanRefusesShortLongAndForbiddenNamesAndIntroductionsWithoutAsking()
    {
        // 81 characters, used as an overlong name or introduction.
        string long81 = new string('x', 81);
        // Each case is name, introduction and the expected message; the list's order is the order
        // of the screens.
        var cases = new[]
        {
            ("Ab", "", "Enter a clan name of at least 3 characters."),
            ("Wolfpack123", "", "The clan name or introduction is too long."),
            ("Wolves", long81, "The clan name or introduction is too long."),
            ("Wolf's", "", "The clan name is not allowed."),
            ("TheAdmins", "", "The clan name is not allowed."),
            ("Wolves", "We're wolves", "The introduction contains a character that is not allowed."),
        };
        // The make popup is opened once; each case clicks only OK on the message, so the popup
        // stays for the next case, which types both fields anew.
        GameRun run = Run("J44.xml", new[] { "click Button_Clan", "wait Element_Clan_Info", "click Button_Make_Clan" }
            .Concat(Each(cases, c => new[] { "type InputField_Clan_Name " + c.Item1, "type InputField_Clan_Introduce " + c.Item2, "click Popup_Clan_Make/Button_Yes" })));

        AssertMessages(run, cases.Select(c => c.Item3).ToArray());
        // None of the six cases sent a make request.
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember && r.PacketIndex == 1025);
    }

    [Fact]
    public void MakeClanRefusalsOfTheServerShowTheirMessagesAndKeepThePopup()
    {
        // Each message is the one the scenario's answer to the make request in turn should show,
        // some with their error codes.
        string[] messages =
        {
            "You cannot create a clan yet.", "The clan name is not valid.", "An error occurred.(DB:-109029002)",
            "The message contains words that are not allowed.", "Not enough jewels.", "An error occurred.(-9)",
        };
        // The name is typed once; each case only presses Yes and waits for the server's refusal
        // popup.
        GameRun run = Run("J44-refused.xml", new[] { "click Button_Clan", "wait Element_Clan_Info", "click Button_Make_Clan", "type InputField_Clan_Name Wolves" }
            .Concat(Each(messages, m => new[] { "click Popup_Clan_Make/Button_Yes" }, "UI_Popup")));

        AssertMessages(run, messages);
        // Every refusal keeps the popup open with the typed name.
        Assert.All(run.Screens, s => Assert.Contains("/Popup_Clan_Make(Clone)/Object_Make/InputField_Clan_Name [input]: Wolves", s));
        // One make request per refusal.
        Assert.Equal(messages.Length, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember && r.PacketIndex == 1025));
    }

    [Fact]
    public void EnrollRefusalsCloseTheClanInfoAndShowTheirMessages()
    {
        // Each message answers one enrol request, in this order.
        string[] messages =
        {
            "The clan was not found.", "The clan is full.", "You cannot join a clan yet.",
            "You do not meet the clan's trophy requirement.", "An error occurred.(DB:-109029002)",
        };
        // Each case clicks a clan row again, as a refusal closes the info popup.
        GameRun run = Run("J43-refused.xml", new[] { "click Button_Clan", "wait Element_Clan_Info" }
            .Concat(Each(messages, m => new[] { "click Element_Clan_Info", "click Popup_Clan_Info/Button_Yes" }, "UI_Popup")));

        AssertMessages(run, messages);
        // Every refusal screen shows the message without the info popup.
        Assert.All(run.Screens, s => Assert.DoesNotContain("Popup_Clan_Info", s));
        // No refusal put the player on the member screen.
        Assert.All(run.Screens, s => Assert.DoesNotContain("UI_Clan_Member", s));
    }

    [Fact]
    public void ARefusedClanInfoClosesThePopupWithItsMessage()
    {
        // GameRun.Scenario adds this Request element to J43-refused.xml, answering the info
        // request with result -1, and gives the path of the new file.
        string scenario = GameRun.Scenario("J43-refused.xml", "<Request group=\"Lobby_Clan_Nonmember\" index=\"2561\"><Answer group=\"Lobby_Clan_Nonmember\"><ProtoLobby_Clan><packet_index>2561</packet_index>"
            + "<proto_clan_info_res><result><result>-1</result></result></proto_clan_info_res></ProtoLobby_Clan></Answer></Request>");
        GameRun run = Run(scenario, new[] { "click Button_Clan", "wait Element_Clan_Info", "click Element_Clan_Info", "wait UI_Popup", "screen" });
        // Deleted right after the run and ahead of the asserts, so a failing assert does not leave
        // the file behind.
        System.IO.File.Delete(scenario);

        // An unnamed result code shows as the general error with the code in brackets.
        AssertMessages(run, new[] { "An error occurred.(-1)" });
        Assert.DoesNotContain("Popup_Clan_Info", run.Screens[0]);
    }

    [Fact]
    public void ARefusedClanSettingsSaveShowsItsMessageAndCanBeSavedAgain()
    {
        // The settings save is answered with result -1 by the added Request element.
        string scenario = GameRun.Scenario("J45.xml", "<Request group=\"Lobby_Clan_Member_Manager\" index=\"513\"><Answer group=\"Lobby_Clan_Member_Manager\"><ProtoLobby_ClanMemberManager><packet_index>513</packet_index>"
            + "<proto_modify_info_res><result><result>-1</result></result></proto_modify_info_res></ProtoLobby_ClanMemberManager></Answer></Request>");
        // After OK on the error, Yes is pressed again; the last wait lets the second answer
        // arrive, though only the first screen is captured.
        GameRun run = Run(scenario, new[] { "click Button_Clan", "wait Text_Online_Member", "click Button_Clan_Admin", "type InputField_Clan_Introduce Hunt as one",
            "click Popup_Clan_Make/Button_Yes", "wait UI_Popup", "screen", "click UI_Popup/Button_Ok", "click Popup_Clan_Make/Button_Yes", "wait UI_Popup" });
        System.IO.File.Delete(scenario);

        // Only the screen of the first refusal was captured.
        AssertMessages(run, new[] { "An error occurred.(-1)" });
        // The typed introduction survives the refusal.
        Assert.Contains("/Popup_Clan_Make(Clone)/Object_Make/InputField_Clan_Introduce [input]: Hunt as one", run.Screens[0]);
        // Both saves reached the server, so a refusal does not block saving again.
        Assert.Equal(2, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager && r.PacketIndex == 513));
    }

    [Fact]
    public void ClanSearchRefusesShortAndForbiddenWordsAndDoesNotRepeatASearch()
    {
        // One letter is refused, the quote is refused, Dr searches, then Search is pressed again
        // on the same word and given a second.
        GameRun run = Run("J42.xml", new[]
        {
            "click Button_Clan", "wait Element_Clan_Info", "click Button_Tab_Search",
            "type InputField_Word D", "click Button_Search", "screen", "click UI_Popup/Button_Ok",
            "type InputField_Word Dr'", "click Button_Search", "screen", "click UI_Popup/Button_Ok",
            "type InputField_Word Dr", "click Button_Search", "wait Object_Search_Results/Scroll_View/Content/Element_Clan_Info",
            "click Button_Search", "wait 1s",
        });

        // Both refusals are the client's own, one per captured screen.
        AssertMessages(run, new[] { "Enter at least 2 characters.", "The message contains words that are not allowed." });
        // Only one search request went out, so pressing Search again on the same word sent nothing
        // more.
        ProtoLobby_Clan search = Assert.Single(run.Sent<ProtoLobby_Clan>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Nonmember, 1537), m => m.proto_clan_list_req.type == ProtoLobby_Clan.EnumListType.eSearch);
        Assert.Equal("Dr", search.proto_clan_list_req.search_string);
    }

    [Fact]
    public void ClanSettingsRefuseALongOrForbiddenIntroductionWithoutAsking()
    {
        // Both cases are refused on the client, so Each gets no wait.
        GameRun run = Run("J45.xml", new[] { "click Button_Clan", "wait Text_Online_Member", "click Button_Clan_Admin" }
            .Concat(Each(new[] { new string('x', 81), "We're one" }, intro => new[] { "type InputField_Clan_Introduce " + intro, "click Popup_Clan_Make/Button_Yes" })));

        AssertMessages(run, new[] { "The introduction is too long.", "The introduction contains a character that is not allowed." });
        // No request of the manager group at all, not even a save.
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Manager);
    }

    [Fact]
    public void ClanChatRefusesLongAndForbiddenLinesAndShowsTheServersRefusal()
    {
        // The first two lines are refused on the client; the third is sent and the scenario
        // refuses it, so that case waits for the popup.
        GameRun run = Run("J46-refused.xml", new[]
        {
            "click Button_Clan", "wait Text_Online_Member",
            "type InputField_Message " + new string('x', 81), "click Button_Confirm", "screen", "wait 2s",
            "type InputField_Message It's me", "click Button_Confirm", "screen", "wait 2s",
            "type InputField_Message damn it", "click Button_Confirm", "wait Popup_Message", "screen",
        });

        // One screen per line tried.
        Assert.True(run.Screens.Count == 3, run.Output);
        // Each screen must hold exactly one Popup_Message line; the message is the text after its
        // first ": ".
        string[] shown = run.Screens.Select(s => Assert.Single(s.Split('\n'), l => l.StartsWith("Popup_Message(Clone)/Text_Message: ")).TrimEnd('\r')).ToArray();
        // The server's refusal of the third line shows the same text as the client's refusal of
        // the second.
        Assert.Equal(new[] { "The message is too long.", "The message contains words that are not allowed.", "The message contains words that are not allowed." }, shown.Select(l => l.Substring(l.IndexOf(": ") + 2)));
        // Only the third line reached the server.
        Assert.Equal("damn it", Assert.Single(run.Sent<ProtoLobby_ClanMemberChat>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat, 513)).proto_write_chat_req.msg);
    }

    [Fact]
    public void MemberListShowsEachConnectionState()
    {
        // One screen of the member tab in a scenario with a member in each state.
        GameRun run = Run("J48-states.xml", new[] { "click Button_Clan", "wait Text_Online_Member", "click Button_Tab_Member", "wait Element_Member", "screen" });

        Assert.True(run.Screens.Count == 1, run.Output);
        string screen = run.Screens[0];
        // Eleven names in the list's order.
        Assert.Equal(new[] { "Arthur", "Guest", "Bedivere", "Gawain", "Kay", "Lancelot", "Merlin", "Percival", "Tristan", "Galahad", "Mordred" }, ClanJobTests.Rows(screen, "Text_User_Name"));
        // Ten states for eleven names, as the own row, Guest, shows none; a last-login state is
        // cut at " : ", keeping its coloured label only.
        Assert.Equal(new[]
        {
            "Online", "Online", "Waiting for a match", "In battle", "In single play", "Watching a game", "Watching a replay",
            "Editing a deck", "Busy", "<color=#B7B7B7FF>Last login",
        }, ClanJobTests.Rows(screen, "Text_Status").Select(s => s.Split(" : ")[0]));
        // Ten of the eleven counted online: all but the member shown by last login.
        run.Shows(0, "/Object_Clan_Info/Text_Online_Member: Online [ 10 / 11 ]");
    }
}
