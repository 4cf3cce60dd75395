using System.IO;
using System.Linq;
using GameServerStandIn;
using ProtoBufLobby_CardBook;
using ProtoBufLobby_DeckSkin;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The hero, deck and card jobs, each from the start through the login scenario.</summary>
public class DeckJobTests
{
    /// <summary>
    /// Path prefixes that screen lines start with, so each assertion only adds the tail: the deck
    /// panel, the card book, and the common popup's text, which already ends in ": " and takes the
    /// message directly.
    /// </summary>
    const string Deck = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Deck_Skin(Clone)/UI_Deck/";
    const string CardBook = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Book(Clone)/";
    const string Popup = "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: ";

    /// <summary>A job run from its input and scenario (JNN.txt, JNN.xml), checked to throw nothing in the client.</summary>
    static GameRun Job(string job, string dataFolder = null)
    {
        // A null dataFolder gives a fresh run; passing an earlier run's DataFolder lets the second
        // run see what the first one saved, which J27 relies on.
        GameRun run = GameRun.File(job + ".xml", job + ".txt", dataFolder);
        // Any client exception in the output fails the job at once, even when the screen
        // assertions would still pass.
        Assert.False(run.Output.Contains("Exception"), run.Output);
        return run;
    }

    /// <summary>Runs a job's input lines on its scenario with some of the lobby's answers replaced (Request elements), through a temp scenario that includes it.</summary>
    static GameRun Replaced(string job, string lobbyRequests, params string[] lines)
    {
        // A GUID in the file name keeps concurrent tests from writing to the same temporary
        // scenario.
        string scenario = Path.Combine(Path.GetTempPath(), job + "-" + System.Guid.NewGuid().ToString("N") + ".xml");
        // The scenario's include attribute pulls in the job's full scenario from
        // GameServer.Folder/scenarios; only the Request elements inside Lobby are added on top of
        // it.
        File.WriteAllText(scenario, "<Scenario include=\"" + Path.Combine(GameServer.Folder, "scenarios", job + ".xml") + "\"><Lobby>" + lobbyRequests + "</Lobby></Scenario>");
        try
        {
            // GameRun.Lines takes the input as lines rather than a file, and the null data folder
            // gives a fresh run.
            return GameRun.Lines(scenario, null, lines);
        }
        finally
        {
            // In finally, so the temporary scenario is removed even when the run throws.
            File.Delete(scenario);
        }
    }

    /// <summary>A job's input lines up to the first line that starts with <paramref name="last"/>, then the given ones.</summary>
    static string[] After(string input, string last, params string[] lines)
    {
        // Input files live under GameServer.Root/stubs/Player/inputs; lines starting with "#" are
        // dropped here, so they never count as the cut point.
        string[] all = File.ReadAllLines(Path.Combine(GameServer.Root, "stubs", "Player", "inputs", input)).Where(l => !l.StartsWith("#")).ToArray();
        // Keeps every line up to and including the first one starting with last. For ["a", "click
        // X", "b"] and last "click X", FindIndex gives 1 and Take(2) keeps "a" and "click X"
        // before the new lines. If nothing matches, FindIndex gives -1, Take(0) keeps nothing and
        // only the given lines run.
        return all.Take(System.Array.FindIndex(all, l => l.StartsWith(last)) + 1).Concat(lines).ToArray();
    }

    [Fact]
    public void J18PicksAHeroJobAndADeck()
    {
        GameRun run = Job("J18");

        // Screens 0 and 1 show the deck panel before and after switching job (Knight, then Archers
        // with Fire Shot); screen 2 is the main menu after the choice.
        Assert.True(run.Screens.Count == 3, run.Output);
        Assert.Contains(Deck + "Object_Job/Text_Job: Knight", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_1/Text_Deck_Name: Knight 1", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_2/Text_Deck_Name: Rush", run.Screens[0]);
        Assert.Contains(Deck + "Text_Lv: LV 3", run.Screens[0]);
        Assert.Contains(Deck + "Object_Hero_Ability/Text_Ability_Name: Field Supply", run.Screens[0]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_2/Text_Deck_Name: Archers", run.Screens[1]);
        Assert.Contains(Deck + "Object_Hero_Ability/Text_Ability_Name: Fire Shot", run.Screens[1]);

        // Exactly one change-hero-and-deck request (Deck_Skin index 1025) is sent, carrying job 2,
        // skin 1 and deck 1.
        ProtoLobby_DeckSkin.ProtoChangeHeroAndDeck_Req choice = Assert.Single(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 1025)).proto_change_hero_and_deck_req;
        Assert.Equal((2, 1, 1), (choice.hero_job, choice.hero_skin, choice.deck_seq));
        Assert.Contains("/UI_Lobby_Main_Menu(Clone)/Object_Hero_Info/Text_Name:", run.Screens[2]);
    }

    [Fact]
    public void J19BuysASkinAfterRefusingOneTooDearAndAppliesIt()
    {
        GameRun run = Job("J19");

        Assert.True(run.Screens.Count == 4, run.Output);
        // 600 jewels: skin 3 (2000) is refused by the client, skin 2 (500) is bought
        Assert.Contains(Popup + "Not enough jewels.", run.Screens[0]);
        Assert.Contains(Popup + "The skin was bought.", run.Screens[1]);
        // 600 jewels minus the 500 paid for skin 2 leaves 100.
        Assert.Contains("/UI_Skin/Text_Jewel: 100", run.Screens[1]);
        // A single buy request for job 1, skin 2 shows the too-dear skin 3 never reached the
        // lobby.
        ProtoLobby_DeckSkin.ProtoBuySkin_Req buy = Assert.Single(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 3073)).proto_buy_skin_req;
        Assert.Equal((1, 2), (buy.job, buy.skin));

        // the skin info now owns skin 2: it applies
        Assert.Contains("/UI_Skin/Button_Confirm/Text_Confirm: Apply", run.Screens[2]);
        // Applying the owned skin sends one change-hero-skin request (index 1537) for the same job
        // and skin.
        ProtoLobby_DeckSkin.ProtoChangeHeroSkin_Req change = Assert.Single(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 1537)).proto_change_hero_skin_req;
        Assert.Equal((1, 2), (change.hero_job, change.hero_skin));
        Assert.Contains(Deck + "Object_Job/Text_Job: Knight", run.Screens[3]);
    }

    /// <summary>
    /// Each case replaces the lobby's buy answer with a result and code; the client must show the
    /// matching refusal text.
    /// </summary>
    [Theory]
    [InlineData(-1001, 0, "Not enough jewels.")]
    [InlineData(-2, -106009002, "You already own this skin.")]
    public void J19SaysWhyTheLobbyRefusedTheBuy(int result, int code, string refusal)
    {
        // The replaced answer keeps user_jewel at 600. The input stops after the first popup's OK
        // is clicked, then picks skin 2, confirms and accepts.
        GameRun run = Replaced("J19", "<Request group=\"Lobby_Deck_Skin\" index=\"3073\"><Answer group=\"Lobby_Deck_Skin\"><ProtoLobby_DeckSkin><packet_index>3073</packet_index><proto_buy_skin_res><result><result>"
            + result + "</result><code>" + code + "</code></result><user_jewel>600</user_jewel></proto_buy_skin_res></ProtoLobby_DeckSkin></Answer></Request>",
            After("J19.txt", "click UI_Popup/Button_Ok", "click Image_Skin_2", "click UI_Skin/Button_Confirm", "click UI_Popup/Button_Yes", "wait 1s", "screen"));

        // Two screens: the first refusal from the original input, then the popup for the replaced
        // answer.
        Assert.True(run.Screens.Count == 2 && run.Screens[1].Contains(Popup + refusal), run.Output);
        // The client still sends the buy exactly once; the refusal comes only from the replaced
        // answer.
        Assert.Single(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 3073));
    }

    [Fact]
    public void J20EditsADeckWithinItsLimitsAndSavesIt()
    {
        GameRun run = Job("J20");

        Assert.True(run.Screens.Count == 4, run.Output);
        // a Footman is added (39); a fourth Footman (three owned) and a fourth Shield Guard (three at most) are not
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 39/40", run.Screens[0]);
        Assert.Contains("Content/UI_Card_Unit(Clone)/UI_Card_Name(Clone)/Text_Name: Shield Guard\n" + CardBook + "UI_Deck/Scroll View/Viewport/Content/UI_Card_Unit(Clone)/UI_Card_Name(Clone)/Text_Count: X3", run.Screens[0]);
        // an Archer makes 40; a Slinger is refused
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 40/40", run.Screens[1]);
        Assert.Contains("Popup_Message(Clone)/Text_Message: A deck holds at most 40 cards.", run.Screens[1]);
        Assert.Contains(Popup + "Save the deck?", run.Screens[2]);

        // The saved deck goes out as one Card_Book request with index 1537, for job 1 and deck 0.
        ProtoLobby_CardBook.ProtoModUserDeck_Req saved = Assert.Single(run.Sent<ProtoLobby_CardBook>(EnumPacketGroup.ePacket_Group_Lobby_Card_Book, 1537)).proto_mod_user_deck_req;
        Assert.Equal((1, 0), (saved.hero_job, saved.deck_seq));
        // The saved cards add up to the full deck size, matching the 40/40 shown on screen 1.
        Assert.Equal(GameDefine.MAX_CARD_COUNT_IN_DECK, saved.card_list.Sum(c => c.card_count));
        var counts = saved.card_list.ToDictionary(c => c.card_index, c => c.card_count);
        // Per-card counts keyed by card index: three each of 1001 to 1003, and two each of 1005
        // and 2003.
        Assert.Equal((3, 3, 3, 2, 2), (counts["1001"], counts["1002"], counts["1003"], counts["1005"], counts["2003"]));
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_1/Text_Deck_Name: Knight 1", run.Screens[3]);
    }

    [Fact]
    public void J20KeepsALegendCardToTwoCopiesInADeck()
    {
        // the Mage's deck 1 (already chosen: one tap opens it) holds a Skeleton; the player owns three of the legend Demon
        string Answer(int index, string body, string cards) => "<Request group=\"Lobby_Card_Book\" index=\"" + index + "\"><Answer group=\"Lobby_Card_Book\"><ProtoLobby_CardBook><packet_index>" + index
            + "</packet_index><" + body + "><result><result>1</result></result><card_list>" + cards + "</card_list></" + body + "></ProtoLobby_CardBook></Answer></Request>";
        // The same drag is repeated three times below: the first two copies go in and the third
        // must be refused.
        string demon = "drag UI_Card_Inventory/Scroll View/Viewport/Content/UI_Card_Unit_Legend{Demon} to UI_Deck";
        // The input is cut at the job list's appearance, then it picks the second job's first
        // deck, dismisses the guide, waits for the deck's cards and drags three Demons.
        GameRun run = Replaced("J20",
            Answer(513, "proto_user_card_list_res", "<InnerCardInfo><card_index>1006</card_index><card_count>3</card_count><state>0</state></InnerCardInfo><InnerCardInfo><card_index>1008</card_index><card_count>3</card_count><state>0</state></InnerCardInfo>")
            + Answer(1025, "proto_deck_card_list_res", "<InnerCardInfo><card_index>1006</card_index><card_count>1</card_count></InnerCardInfo>"),
            After("J20.txt", "wait Button_Job_1", "click Button_Job_2", "click Button_Deck_1",
            "click UI_Mask_Area/Canvas/Button_Ok", "wait UI_Deck/Scroll View/Viewport/Content/UI_Card_Unit", demon, demon, demon, "screen"));

        // the second Demon is taken, the third is not
        Assert.True(run.Screens.Count == 1 && run.Screens[0].Contains(CardBook + "Text_Selected_Card_Count: 3/40"), run.Output);
        // The Demon's own line under the deck shows X2, so the 3/40 count is the Skeleton plus two
        // Demons.
        Assert.Contains("UI_Card_Name(Clone)/Text_Name: Demon\n" + CardBook + "UI_Deck/Scroll View/Viewport/Content/UI_Card_Unit_Legend(Clone)/UI_Card_Name(Clone)/Text_Count: X2", run.Screens[0]);
    }

    [Fact]
    public void J21FiltersTheCardsAndClearsTheFilter()
    {
        GameRun run = Job("J21");

        Assert.True(run.Screens.Count == 3, run.Output);
        // Keeps only inventory lines naming a card and takes the text after the last ": ". The
        // order is that of the screen, which Assert.Equal compares in order.
        string[] Names(string screen) => screen.Split('\n').Where(l => l.Contains("/UI_Card_Inventory/") && l.Contains("/Text_Name: ")).Select(l => l.Substring(l.LastIndexOf(": ") + 2)).ToArray();
        // the text "Beast" finds the War Hound by its tribe; cleared, the Knight's three cards; cost 2 and grade 2 among the neutral ones
        Assert.Equal(new[] { "War Hound" }, Names(run.Screens[0]));
        Assert.Equal(new[] { "Rally", "War Hound", "Knight Captain" }, Names(run.Screens[1]));
        Assert.Equal(new[] { "Archer", "Scout", "Study" }, Names(run.Screens[2]));
    }

    [Fact]
    public void J22ShowsTheDeckStatisticsAndRenamesTheDeck()
    {
        GameRun run = Job("J22");

        Assert.True(run.Screens.Count == 4, run.Output);
        string info = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Deck_Info(Clone)/";
        // Expected counts for costs 1 to 7 are 5, 14, 7, 3, 3, 3 and 3, which sum to 38.
        string[] curve = Enumerable.Range(1, 7).Select(i => info + "Object_Cost/Object_Cost_" + i + "/Text_Amount: " + new[] { 5, 14, 7, 3, 3, 3, 3 }[i - 1]).ToArray();
        Assert.All(curve, line => Assert.Contains(line, run.Screens[0]));
        // 32 units and 6 spells make the same 38 cards as 9 job and 29 neutral ones.
        Assert.Contains(info + "Object_Figure/Object_Unit/Text_Figure: 32\n" + info + "Object_Figure/Object_Spell/Text_Figure: 6\n"
            + info + "Object_Figure/Object_Job/Text_Figure: 9\n" + info + "Object_Figure/Object_Neutral/Text_Figure: 29\n" + info + "Text_Average: 3.2", run.Screens[0]);

        // an empty name is refused by the client; the new one is sent for the deck's own job (the card book was on the neutral tab)
        Assert.Contains(Popup + "Enter a deck name.", run.Screens[1]);
        // Exactly one rename request (Deck_Skin index 2049) is sent, after the empty name was
        // refused without one.
        ProtoLobby_DeckSkin.ProtoChangeDeckName_Req rename = Assert.Single(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 2049)).proto_change_deck_name_req;
        Assert.Equal((1, 0, "Vanguard"), (rename.hero_job, rename.deck_seq, rename.deck_name));
        Assert.Contains(CardBook + "Job_name: Vanguard", run.Screens[2]);
        Assert.Contains(Deck + "Object_Deck_List/Button_Deck_1/Text_Deck_Name: Vanguard", run.Screens[3]);
    }

    /// <summary>
    /// "Knights Guard" has 13 characters against a limit of 10; "Knight's" holds the quote.
    /// </summary>
    [Theory]
    [InlineData("Knights Guard", "The deck name can have at most 10 characters.")]
    [InlineData("Knight's", "The message contains words that are not allowed.")]
    public void J22RefusesADeckNameTooLongOrWithAQuote(string name, string refusal)
    {
        // Uses J22's own scenario unchanged; only the input is cut at the name-edit click and the
        // new name is typed and confirmed.
        GameRun run = GameRun.Lines("J22.xml", null, After("J22.txt", "click Button_Deck_Name_Edit",
            "type InputField_Deck_Name " + name, "click Popup_Deck_Name_Edit/Button_Confirm", "screen"));

        // The second screen shows the client's own refusal message.
        Assert.True(run.Screens.Count == 2 && run.Screens[1].Contains("Popup_Message(Clone)/Text_Message: " + refusal), run.Output);
        // No rename request reaches the lobby in either case.
        Assert.Empty(run.Sent<ProtoLobby_DeckSkin>(EnumPacketGroup.ePacket_Group_Lobby_Deck_Skin, 2049));
    }

    [Fact]
    public void J23ShowsACardsDetailSendsItsNewStateAndAddsOrRemovesIt()
    {
        GameRun run = Job("J23");

        Assert.True(run.Screens.Count == 4, run.Output);
        string card = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Detail(Clone)/Object_Unit/Pivot_Info/Object_Card/";
        Assert.Contains(card + "Pivot_Card/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Slinger", run.Screens[0]);
        Assert.Contains(card + "Pivot_Card/UI_Card_Unit(Clone)/UI_Card_Attack_Type(Clone)/Text_Attack_Type: Ranged", run.Screens[0]);
        Assert.Contains(card + "Pivot_Card/UI_Card_Unit(Clone)/UI_Card_ToolTip(Clone)/Text_Description: Deals damage.", run.Screens[0]);
        Assert.Contains(card + "Text_Count: Owned : 2", run.Screens[0]);
        Assert.Contains(card + "Text_Grade: <color=#25D1FFFF>Rare</color>", run.Screens[0]);
        Assert.Contains(card + "Button_Yes/Text_Yes: Add", run.Screens[0]);
        // Opening the card's detail sends one change-card-state request, for card 1005.
        Assert.Equal("1005", Assert.Single(run.Sent<ProtoLobby_CardBook>(EnumPacketGroup.ePacket_Group_Lobby_Card_Book, 2049)).proto_change_card_state_req.card_index);

        // Adding from the detail takes the deck to 39/40; the button then reads Remove, and
        // removing takes it to 38/40.
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 39/40", run.Screens[1]);
        Assert.Contains(card + "Button_Yes/Text_Yes: Remove", run.Screens[2]);
        Assert.Contains(CardBook + "Text_Selected_Card_Count: 38/40", run.Screens[3]);
    }

    [Fact]
    public void J24ListsTheCardsToMakeWithTheOwnedCountsAndThePowder()
    {
        GameRun run = Job("J24");

        Assert.True(run.Screens.Count == 3, run.Output);
        string making = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Making(Clone)/";
        string cards = making + "ScrollView_Cards/Content/UI_Card_Unit(Clone)/";
        // The Archer's name line may be followed by description or department lines before its
        // count line, which must read X5.
        Assert.Matches(@"/Text_Name: Archer\n([^\n]*/Text_(Description|Department): [^\n]*\n)*[^\n]*/UI_Card_Count\(Clone\)/Text_Count: X5\n", run.Screens[0]);
        Assert.Contains(making + "Text_Powder: 150", run.Screens[0]);
        Assert.Contains(making + "Object_Top/Text_Decompose_Powder: <color=#00ff00>+630", run.Screens[0]);
        // The C# string holds a backslash followed by n, so the screen text must contain those
        // literal characters around "/", for page 1 of 2.
        Assert.Contains(making + "Object_Page_Info/Text_Page_Info: 1\\n/\\n2", run.Screens[0]);
        Assert.Contains(cards + "UI_Card_Front/Image_Description/Text_Name: Ogre", run.Screens[1]);
        Assert.Contains("Text_Name: Knight Captain", run.Screens[2]);
        Assert.DoesNotContain("Text_Name: Footman", run.Screens[2]);
        // At least one card-list request (index 513) asks for a refresh.
        Assert.Contains(run.Sent<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(EnumPacketGroup.ePacket_Group_Lobby_Card_Making, 513), m => m.proto_user_card_list_req.refresh == 1);
    }

    [Fact]
    public void J25MakesACardRefusesOneTooDearAndBreaksOneDown()
    {
        GameRun run = Job("J25");

        Assert.True(run.Screens.Count == 4, run.Output);
        string screen = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Decompose(Clone)/";
        // the costs of a normal card come from Card_Making_Cost's grade 2 row
        Assert.Contains(screen + "Button_Make/Text_Cost: <color=#ff0000>-40", run.Screens[0]);
        Assert.Contains(screen + "Button_Decompose/Text_Cost: <color=#00ff00>+5", run.Screens[0]);
        Assert.Contains(Popup + "The card was made.", run.Screens[1]);
        // 150 powder minus the 40 the normal card cost leaves 110.
        Assert.Contains(screen + "Text_Powder: 110", run.Screens[1]);
        // 110 powder, an epic card costs 400: the make button takes no touch
        Assert.Contains(screen + "Button_Make/Text_Cost: <color=#ff0000>-400", run.Screens[2]);
        Assert.Contains("Player: UI_Card_Decompose/Button_Make takes no touch", run.Output);
        // Breaking down the second card raises the powder from 110 to 210.
        Assert.Contains("UI_Card_Making(Clone)/Text_Powder: 210", run.Screens[3]);

        var production = run.Sent<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(EnumPacketGroup.ePacket_Group_Lobby_Card_Making, 1025).Select(m => m.proto_card_production_req).ToArray();
        // Production requests (index 1025) go out in order: make 1010, then break down 1014. The
        // refused epic card sends nothing.
        Assert.Equal(new[] { ("1010", "eCard_Make"), ("1014", "eCard_Decompose") }, production.Select(p => (p.card_index, p.type.ToString())).ToArray());
    }

    [Theory]
    [InlineData("Crossbowman", "UI_Card_Decompose/Button_Decompose", "Player: UI_Card_Decompose/Button_Decompose takes no touch")]
    [InlineData("Footman", "UI_Card_Decompose/Button_Make", "Player: no active object UI_Card_Decompose/Button_Make")]
    public void J25RefusesToBreakDownAnUnownedCardOrToMakeAFreeOne(string card, string button, string refusal)
    {
        // The Crossbowman is on the second page, so Next is clicked first; for the Footman a '#'
        // line takes that step's place.
        GameRun run = GameRun.Lines("J25.xml", null, After("J25.txt", "wait ScrollView_Cards",
            card == "Crossbowman" ? "click UI_Card_Making/Button_Next" : "# on the first page", "click ScrollView_Cards/Content/UI_Card_Unit{" + card + "}", "click " + button, "wait 1s"));

        Assert.Contains(refusal, run.Output);
        // Neither refusal sends a production request.
        Assert.Empty(run.Sent<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(EnumPacketGroup.ePacket_Group_Lobby_Card_Making, 1025));
    }

    [Theory]
    [InlineData(-107020001, "Not enough powder.")]
    [InlineData(-107020002, "This card cannot be made.")]
    [InlineData(-2, "An error occurred.(-2)")]
    public void J25SaysWhyTheLobbyRefusedTheMaking(int result, string refusal)
    {
        // Replaces the lobby's answer to the production request with the given result; -2 has no
        // message of its own and shows the generic error with the code.
        GameRun run = Replaced("J25", "<Request group=\"Lobby_Card_Making\" index=\"1025\"><Answer group=\"Lobby_Card_Making\"><ProtoLobby_CardMaking><packet_index>1025</packet_index><proto_card_production_res><result><result>"
            + result + "</result></result></proto_card_production_res></ProtoLobby_CardMaking></Answer></Request>",
            After("J25.txt", "click UI_Popup/Button_Yes", "wait 1s", "screen"));

        Assert.True(run.Screens.Count == 2 && run.Screens[1].Contains(Popup + refusal), run.Output);
        // The powder stays at 150 after a refused making.
        Assert.Contains("UI_Card_Decompose(Clone)/Text_Powder: 150", run.Screens[1]);
    }

    [Fact]
    public void J26BreaksDownAllSpareCopies()
    {
        GameRun run = Job("J26");

        Assert.True(run.Screens.Count == 2, run.Output);
        string popup = "UI_Root_Lobby/UI_Canvas_Lobby/UI_Card_Decompose_All_Popup(Clone)/Image_Inside_Box/";
        // two of the legend Demon are kept and its own Card_Making_Cost row (500) is used, three of each other card by its grade
        Assert.Contains(popup + "Image_Grade/Text_Legend: Legend  ( X  1 )", run.Screens[0]);
        Assert.Contains(popup + "Image_Grade/Text_Legend_Powder: 500", run.Screens[0]);
        Assert.Contains(popup + "Image_Grade/Text_Epic_Powder: 100", run.Screens[0]);
        Assert.Contains(popup + "Image_Grade/Text_Rare_Powder: 20", run.Screens[0]);
        Assert.Contains(popup + "Image_Grade/Text_Normal: Normal  ( X  2 )", run.Screens[0]);
        Assert.Contains(popup + "Text_Total_Powder: 630", run.Screens[0]);
        // The decompose-all request (index 1537) carries the total of 630 shown in the popup.
        Assert.Equal(630, Assert.Single(run.Sent<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(EnumPacketGroup.ePacket_Group_Lobby_Card_Making, 1537)).proto_card_decompose_all_req.powder);
        // 150 powder plus the 630 from breaking down makes 780.
        Assert.Contains("UI_Card_Making(Clone)/Text_Powder: 780", run.Screens[1]);
        // Exactly two card-list requests (index 513) are sent during the job.
        Assert.Equal(2, run.Sent<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking>(EnumPacketGroup.ePacket_Group_Lobby_Card_Making, 513).Length);
    }

    [Fact]
    public void J26SaysWhyTheLobbyRefusedTheBreakDown()
    {
        GameRun run = Replaced("J26", "<Request group=\"Lobby_Card_Making\" index=\"1537\"><Answer group=\"Lobby_Card_Making\"><ProtoLobby_CardMaking><packet_index>1537</packet_index><proto_card_decompose_all_res><result><result>-2</result></result>"
            + "</proto_card_decompose_all_res></ProtoLobby_CardMaking></Answer></Request>",
            After("J26.txt", "click UI_Card_Decompose_All_Popup/Button_Yes", "wait 1s", "screen"));

        Assert.True(run.Screens.Count == 2 && run.Screens[1].Contains(Popup + "An error occurred.(-2)"), run.Output);
    }

    [Fact]
    public void J27ShowsEachGuideOnTheFirstVisitOnly()
    {
        GameRun first = Job("J27");
        // The second run reuses the first run's data folder, so what the first run saved is seen
        // again.
        GameRun again = Job("J27", first.DataFolder);

        // the deck screen, the card book and card making: each guide's OK is there the first time, and not the next run
        Assert.True(first.Screens.Count == 1 && !first.Output.Contains("no active object UI_Mask_Area"), first.Output);
        Assert.True(again.Screens.Count == 1, again.Output);
        // Splitting on the message and subtracting one counts its occurrences: three missing guide
        // buttons, one for each screen.
        Assert.Equal(3, again.Output.Split("Player: no active object UI_Mask_Area/Canvas/Button_Ok").Length - 1);
    }
}
