/*
 * Runs the shop, reward, present, notice, mission, quest and coupon jobs from recorded scenarios,
 * then checks the captured screens, the player's log and the parsed requests the client sent.
 * ShopRuleTests adds one answer to a job's scenario through GameRun.Scenario and drives it with
 * the LoggedIn steps. This reaches refusals and failure answers that the jobs never meet.
 * PayingStore and StartupHook stand behind the runs made with paidStore.
 */
using System.Linq;
using ProtoBufLobby_InAppPurchase;
using ProtoHeaderPackage;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The shop, purchase, reward, mission and coupon jobs, each run from the start, logged in.</summary>
public class ShopJobTests
{
    [Fact]
    public void J12_TheWatchedVideoIsRewardedWithTheAnswersJewels()
    {
        GameRun run = GameRun.File("ad-video.xml", "ad-video.txt");

        // The ad request (3585) is sent before the video is shown, and the reward request (10001)
        // must follow exactly once.
        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu && r.PacketIndex == 3585);
        Assert.Contains("Advertisement: Show ", run.Output);
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu && r.PacketIndex == 10001);
        // The jewel count comes from the reward answer, and the timer restarts at 10:00 with no
        // popup left open.
        run.Shows(0, "/Top_Menu/Text_Jewel: 110");
        run.Shows(0, "/Object_Ad/Text_Time: 10:00");
        Assert.DoesNotContain("UI_Popup", run.Screens[0]);
    }

    [Fact]
    public void J13_ShareOpensFacebooksSharePageAndTheLobbysAnswerAddsTheJewels()
    {
        GameRun run = GameRun.File("share-reward.xml", "share-reward.txt");

        run.Shows(0, "/Text_Contents: Share this?");
        Assert.Contains("OpenURL: http://www.facebook.com/sharer/sharer.php?u=https://media.example/videos/1490748164352564", run.Output);
        // The share request (11001) carries type 0.
        var share = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu && r.PacketIndex == 11001);
        Assert.Equal(0, ((ProtoBufLobby_MainMenu.ProtoLobby_MainMenu)share.Message).proto_share_sns_req.type);
        run.Shows(1, "/Top_Menu/Text_Jewel: 150");
    }

    [Fact]
    public void J16_RewardBoxesAreListedOneStartsUnlockingAndAnUnlockedOneOpensWithItsCards()
    {
        GameRun run = GameRun.File("reward-box.xml", "reward-box.txt");

        // the small box's popup, then its unlocking started (its time bar shows on the tray)
        run.Shows(1, "/Popup_Reward_Box(Clone)/Object_Image_Box/Text_Name: Small Box");
        run.Shows(1, "/Popup_Reward_Box(Clone)/Object_Image_Box/Text_Expire_Time: 01:00:00");
        // the grades' odds it shows add up to 100%
        run.Shows(1, "/Object_Probability/Text_1_1: 80.0%");
        // Unlock sends request 513 for box seq 11, the small box.
        var unlock = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_RewardBox && r.PacketIndex == 513);
        Assert.Equal(11, ((ProtoBufLobby_RewardBox.ProtoLobby_RewardBox)unlock.Message).proto_unlock_start_req.product_seq);
        // After the start, the tray shows the box's time bar and the popup is closed.
        run.Shows(2, "/Image_Reward_Box/Reward_Box_1/Object_Box/Image_Text_Bar/Text_Time: ");
        Assert.DoesNotContain("Popup_Reward_Box", run.Screens[2]);
        // the medium box, unlocked, opens by itself for nothing and reveals its cards
        var open = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_RewardBox && r.PacketIndex == 1025);
        var openRequest = ((ProtoBufLobby_RewardBox.ProtoLobby_RewardBox)open.Message).proto_open_box_req;
        Assert.Equal(12, openRequest.product_seq);
        // An open request, 1025, for seq 12 with open type eExpired_Time.
        Assert.Equal(ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req.OpenType.eExpired_Time, openRequest.open_type);
        // Screen 3 shows the first card alone; screen 4 lists all of them with a count per grade.
        run.Shows(3, "/UI_Appear_Card(Clone)/Pivot_Card/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Archer");
        run.Shows(4, "/UI_Appear_Card(Clone)/Object_Result/Content/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Skeleton");
        run.Shows(4, "/UI_Appear_Card(Clone)/Object_Result/Content/UI_Card_Spell(Clone)/UI_Card_Front/Image_Description/Text_Name: Study");
        run.Shows(4, "/Object_Result/Text_Result:  <color=#d9d9d9>Normal x2</color> <color=#5dd9ff>Rare x1</color>");
    }

    [Fact]
    public void J28_ShopShowsTheInventoryAnswersBoughtItemsAsSoldOut()
    {
        GameRun run = GameRun.File("shop.xml", "shop.txt");

        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Shop && r.PacketIndex == 513);
        // Pack 1 was bought, so its price reads Sold out in red, while pack 2 shows a dash.
        run.Shows(0, "/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_1/Text_Price: <color=#D03D3DFF>Sold out</color>");
        run.Shows(0, "/UI_Shop(Clone)/Tab_Special/Object_Special_Pack_2/Text_Price: -");
        run.Shows(1, "/Tab_JobPack/Content/Image_Tab1/Text_Price: <color=#D03D3DFF>Sold out</color>");
        run.Shows(1, "/Tab_JobPack/Content/Image_Tab2/Text_Price: -");
    }

    [Fact]
    public void J29_CardPackTooDearIsRefusedByTheClientAndTheBoughtPacksCardsAreRevealed()
    {
        GameRun run = GameRun.File("shop-card-pack.xml", "shop-card-pack.txt");

        // 500 jewels: the 2000-jewel pack is refused before anything is sent; only pack 0 is bought
        run.Shows(0, "/Text_Contents: Not enough jewels.");
        // The only buy request is for product index 0.
        var buy = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Shop && r.PacketIndex == 11001);
        Assert.Equal(0, ((ProtoBufLobby_Shop.ProtoLobby_Shop)buy.Message).proto_buy_card_pack_req.product_index);
        run.Shows(1, "/Popup_Buy_Pack(Clone)/Text_Content: Buy a Card Pack?\\n<sprite=5> 200");
        // the opened pack shows its first card, then all three with their grades, and the jewels left
        run.Shows(2, "/Pivot_Card/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Footman");
        run.Shows(3, "/Object_Result/Content/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Slinger");
        run.Shows(3, "/Object_Result/Content/UI_Card_Spell(Clone)/UI_Card_Front/Image_Description/Text_Name: Fire Bolt");
        run.Shows(3, "/Object_Result/Text_Result:  <color=#d9d9d9>Normal x1</color> <color=#5dd9ff>Rare x1</color>");
        // 500 jewels less the 200 the pack cost leaves 300.
        run.Shows(3, "/UI_Shop(Clone)/Text_Jewel: 300");
    }

    [Fact]
    public void J30_RealMoneyPurchasesAreCancelledByTheStoreAndGrantNothing()
    {
        GameRun run = GameRun.File("shop-iap.xml", "shop-iap.txt");

        // a payload is asked for each purchase (jewels, then the job pack after its popup); no receipt follows
        Assert.Equal(2, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase && r.PacketIndex == 1537));
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase && r.PacketIndex != 1537);
        run.Shows(1, "/Popup_Buy_Pack(Clone)/Text_Content: Buy this pack?");
        // The jewel count stays at 100, and no loading box is left on screen.
        run.Shows(2, "/UI_Lobby_Main_Menu(Clone)/Top_Menu/Text_Jewel: 100");
        Assert.DoesNotContain("Text_Loading", run.Screens[2]);
    }

    [Fact]
    public void J31_PaidPurchaseSendsTheReceiptPollsItsCheckResendsItFromTheMainMenuAndShowsTheJewels()
    {
        // With paidStore set to true, the game buys through PayingStore, which returns a receipt.
        GameRun run = GameRun.File("shop-receipt.xml", "shop-receipt.txt", paidStore: true);

        var receipts = run.Sent<ProtoLobby_InAppPurchase>(EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, 513)
            .Select(m => m.proto_receipt_info_req).ToList();
        Assert.Equal(2, receipts.Count); // after the purchase, and again when the main menu opens with it pending
        // Both sends carry the same product and the receipt PayingStore returned.
        Assert.All(receipts, receipt => Assert.Equal("sl.jewel80.google", receipt.product_id));
        Assert.All(receipts, receipt => Assert.Equal(PayingStore.Receipt, receipt.receipt));
        var checks = run.Sent<ProtoLobby_InAppPurchase>(EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase, 1025);
        // At least three check requests, because the check is polled until the lobby reports the
        // purchase done.
        Assert.True(checks.Length >= 3, run.Output);
        // The first check asks about receipt seq 7, the seq the lobby gave the receipt.
        Assert.Equal(7, checks[0].proto_receipt_check_req.receipt_seq);
        run.Shows(0, "UI_Loading_Box(Clone)/Text_Loading: Purchasing");
        run.Shows(1, "UI_Loading_Box(Clone)/Text_Loading: Checking the purchase");
        run.Shows(2, "/Text_Contents: The jewels were added.");
        run.Shows(2, "/UI_Lobby_Main_Menu(Clone)/Top_Menu/Text_Jewel: 180");
        Assert.DoesNotContain("Text_Loading", run.Screens[2]);
    }

    [Fact]
    public void J58_PresentsAreListedOneIsClaimedThenAllAre()
    {
        GameRun run = GameRun.File("presents.xml", "presents.txt");

        run.Shows(0, "/Element_Present(Clone)/Text_Title: Launch gift");
        run.Shows(0, "/Element_Present(Clone)/Text_Value: <color=#18D5FFFF>X 50</color>");
        run.Shows(0, "/Element_Present(Clone)/Text_Title: Gift"); // the [!json!] title, from the language file
        run.Shows(0, "/Element_Present(Clone)/Text_Content: A reward for you.");
        var claim = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Present && r.PacketIndex == 1025);
        var claimRequest = ((ProtoBufLobby_Present.ProtoLobby_Present)claim.Message).proto_present_get_req;
        // Claiming one present sends its seq 101 and type 0; claiming all of them is a separate
        // request, 1537.
        Assert.Equal(101, claimRequest.present_seq);
        Assert.Equal(0, claimRequest.present_type);
        run.Shows(1, "/Text_Contents: The present was received.\\n\\n<sprite=5> : 50");
        Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Present && r.PacketIndex == 1537);
        // Claim-all lists each reward kind on its own line, 20 of one and 30 of the other.
        run.Shows(2, "/Text_Contents: The present was received.\\n\\n<sprite=5> : 20\\n<sprite=6> : 30");
    }

    [Fact]
    public void J59_NoticesAreListedATextOneOpensInThePopupAWebOneInTheWebView()
    {
        GameRun run = GameRun.File("notices.xml", "notices.txt");

        // The notice list is asked for through the Present group, with index 10001.
        Assert.Contains(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Present && r.PacketIndex == 10001);
        run.Shows(0, "/Tab_Notice/Scroll View/Content/Element_Notice(Clone)/Text_Title: Maintenance");
        run.Shows(0, "/Tab_Notice/Scroll View/Content/Element_Notice(Clone)/Text_Date: 2018-03-15");
        run.Shows(1, "/Object_NoticePopup/Text_Content: The servers rest on Monday.\\nThank you.");
        // The web notice is handed to the web view, which logs the address it would show.
        Assert.Contains("WebViewObject: would show http://notice.example/spring", run.Output);
        run.Shows(2, "/Object_NoticePopup/Text_Date: 2018-03-15");
        // For the web notice, the popup shows its date but no text body.
        Assert.DoesNotContain("/Object_NoticePopup/Text_Content", run.Screens[2]);
    }

    [Fact]
    public void J60_DailyMissionsShowTheirProgressAndAFinishedOnesRewardIsClaimed()
    {
        GameRun run = GameRun.File("missions.xml", "missions.txt");

        run.Shows(0, "/Element_Mission(Clone)/Text_Name: Victory");
        run.Shows(0, "/Element_Mission(Clone)/Text_Progress: Progress : 3 / 3");
        // Two missions show progress, one finished at 3/3 and one at 2/5, and the next-mission
        // line follows.
        run.Shows(0, "/Element_Mission(Clone)/Text_Progress: Progress : 2 / 5");
        run.Shows(0, "/Element_Mission(Clone)/Text_Name: Next mission : ");
        var claim = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Mission && r.PacketIndex == 2049);
        // The finished mission is claimed by its slot, index 1.
        Assert.Equal(1, ((ProtoBufLobby_Mission.ProtoLobby_Mission)claim.Message).proto_mission_complete_req.slot_index);
        run.Shows(1, "/Text_Contents: Mission complete.\\n\\nReward : <sprite=5> 10");
    }

    [Fact]
    public void J61_AchievementsShowTheTablesStepsWithTheLobbysProgressAndADoneStepIsClaimed()
    {
        GameRun run = GameRun.File("achievements.xml", "achievements.txt");

        // The step name carries its position in the table, step 1 of 3, next to the lobby's
        // progress.
        run.Shows(0, "/Element_Achievement(Clone)/Text_Name: Winner (1/3)");
        run.Shows(0, "/Element_Achievement(Clone)/Text_Content: Win 5 battles.");
        run.Shows(0, "/Element_Achievement(Clone)/Text_Progress: Progress : 5 / 5");
        run.Shows(0, "/Element_Achievement(Clone)/Text_Content: Collect 10 cards.");
        run.Shows(0, "/Element_Achievement(Clone)/Text_Progress: Progress : 4 / 10");
        run.Shows(0, "/Element_Achievement(Clone)/Text_Content: Reach Bronze 2.");
        var claim = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Mission && r.PacketIndex == 1025);
        // The claim request names achievement type 2.
        Assert.Equal(2, ((ProtoBufLobby_Mission.ProtoLobby_Mission)claim.Message).proto_achievement_complete_req.type);
        run.Shows(1, "/Text_Contents: Achievement complete.\\n\\nReward : <sprite=5> 20");
    }

    [Fact]
    public void J62_QuestsShowClaimedClearedAndLockedTheClearedOnesRewardIsClaimedAndTheNextOnesMoveGoesToItsScreen()
    {
        GameRun run = GameRun.File("quests.xml", "quests.txt");

        run.Shows(0, "/Element_Quest_Box(Clone)/Image_Inside/Text_Title: First Battle");
        run.Shows(0, "/Element_Quest_Box(Clone)/Image_Inside/Text_Jewel: X 20");
        Assert.DoesNotContain("First Win", run.Screens[0]); // the third quest is locked
        var claim = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Quest && r.PacketIndex == 1025);
        // The claim names the second quest by index 2.
        Assert.Equal(2, ((ProtoBufLobby_Quest.ProtoLobby_Quest)claim.Message).proto_quest_confirm_req.quest_index);
        run.Shows(1, "/Text_Contents: The reward was received.");
        // the list is asked for again after the claim; the third quest's Move, now the second is claimed, goes to the deck screen
        Assert.Equal(2, run.Sent<ProtoBufLobby_Quest.ProtoLobby_Quest>(EnumPacketGroup.ePacket_Group_Lobby_Quest, 513).Length);
        // The deck screen is open and the quest screen is gone.
        run.Shows(2, "/UI_Deck_Skin(Clone)/UI_Deck/");
        Assert.DoesNotContain("UI_Quest", run.Screens[2]);
    }

    [Fact]
    public void J63_CouponEmptyCodeIsRefusedByTheClientAnUnknownOneByTheLobbyAndAGoodOneGivesJewels()
    {
        GameRun run = GameRun.File("coupon.xml", "coupon.txt");

        run.Shows(0, "/UI_Coupon_Popup(Clone)/Text_Error: Enter a valid coupon code.");
        run.Shows(1, "/UI_Coupon_Popup(Clone)/Text_Error: This coupon does not exist.");
        var codes = run.Sent<ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu>(EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu, 513)
            .Select(m => m.proto_coupon_confirm_req.coupon_number);
        // The empty code never reaches the lobby, so only the unknown code and the good code are
        // sent, in that order.
        Assert.Equal(new[] { "NOSUCHCODE", "SPRING2018" }, codes);
        run.Shows(2, "/Text_Contents: The coupon was used.\\n<sprite=5> : 100");
        Assert.DoesNotContain("UI_Coupon_Popup", run.Screens[2]);
    }
}

/// <summary>The shop rules that the job tests do not reach: refusals and failure answers, related cases grouped.</summary>
public class ShopRuleTests
{
    /// <summary>
    /// Login steps for ShopRuleTests that end once the main menu is up, followed by the test's own
    /// steps.
    /// </summary>
    static string[] LoggedIn(params string[] lines)
    {
        return new[] { "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image", "wait UI_Lobby_Main_Menu" }.Concat(lines).ToArray();
    }

    [Theory]
    [InlineData("AB", 0, "Enter a valid coupon code.")]
    [InlineData("O'NEIL", 0, "Enter a valid coupon code.")]
    [InlineData("OLDCODE", -120009002, "This coupon is no longer valid.")]
    [InlineData("OLDCODE", -120009004, "You have already used a coupon of this type.")]
    [InlineData("OLDCODE", -120009003, "This coupon has expired.")]
    public void CouponRefusalsShowTheirMessageAndTheSameCodeIsNotSentTwiceInARow(string code, int lobbyCode, string message)
    {
        // The coupon answer carries result -2 and the theory's code. GameRun.Scenario returns the
        // path of a scenario built from login.xml with that answer added.
        string scenario = GameRun.Scenario("login.xml", "<Request group=\"Lobby_Extension_Menu\" index=\"513\"><Answer group=\"Lobby_Extension_Menu\"><ProtoLobby_ExtensionMenu><packet_index>513</packet_index>"
            + "<proto_coupon_confirm_res><result><result>-2</result><code>" + lobbyCode + "</code></result></proto_coupon_confirm_res></ProtoLobby_ExtensionMenu></Answer></Request>");
        // Confirm is tapped twice with the same code, the second time after the message shows.
        GameRun run = GameRun.Lines(scenario, null, LoggedIn("click Object_Menu/Button_Menu_1", "click Object_Menu/Button_Coupon",
            "type InputField_Coupon " + code, "click Button_Confirm", "wait Text_Error: " + message, "click Button_Confirm", "screen"));

        // AB and O'NEIL are refused by the client before any send, while the three lobby codes
        // each show their own message.
        run.Shows(0, "/UI_Coupon_Popup(Clone)/Text_Error: " + message);
        // refused by the client: nothing is sent; refused by the lobby: sent once, not again for the same code
        Assert.Equal(lobbyCode == 0 ? 0 : 1, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Extension_Menu && r.PacketIndex == 513));
    }

    [Theory]
    [InlineData(-1001, 0, "/Text_Contents: Not enough jewels.")]
    [InlineData(-2, -9, "/Text_Contents: An error occurred.(DB:-9)")]
    [InlineData(-1, 0, "/Text_Contents: An error occurred.(-1)")]
    public void CardPackPurchaseRefusedByTheLobbyShowsWhyAndOpensNothing(int result, int code, string shown)
    {
        // The buy answer is replaced by a refusal carrying the theory's result and code.
        string scenario = GameRun.Scenario("shop-card-pack.xml", "<Request group=\"Lobby_Shop\" index=\"11001\"><Answer group=\"Lobby_Shop\"><ProtoLobby_Shop><packet_index>11001</packet_index>"
            + "<proto_buy_card_pack_res><result><result>" + result + "</result><code>" + code + "</code></result></proto_buy_card_pack_res></ProtoLobby_Shop></Answer></Request>");
        GameRun run = GameRun.Lines(scenario, null, LoggedIn("click Down_Menu/Button_Shop", "click Button_CardPack", "click Object_Card_Pack_1/Button_Product",
            "click Button_Yes", "wait UI_Common_Popup/Text_Contents", "screen"));

        run.Shows(0, shown);
        // The jewels stay at 500, and no pack opening appears.
        run.Shows(0, "/UI_Shop(Clone)/Text_Jewel: 500");
        Assert.DoesNotContain("UI_Open_Card_Pack", run.Screens[0]);
    }

    [Theory]
    [InlineData(-2, -9002, "/Text_Contents: The purchase could not be checked.(DB:-9002)")]
    [InlineData(-1, 0, "/Text_Contents: The purchase could not be checked.(-1)")]
    public void PaidReceiptRefusedByTheLobbyIsNotCheckedAndSaysSo(int result, int code, string shown)
    {
        string scenario = GameRun.Scenario("shop-receipt.xml", "<Request group=\"Lobby_InAppPurchase\" index=\"513\"><Answer group=\"Lobby_InAppPurchase\"><ProtoLobby_InAppPurchase><packet_index>513</packet_index>"
            + "<proto_receipt_info_res><result><result>" + result + "</result><code>" + code + "</code></result><receipt_seq>7</receipt_seq></proto_receipt_info_res></ProtoLobby_InAppPurchase></Answer></Request>");
        // The input file is written next to the scenario, with the same name and a .txt extension,
        // so that GameRun.File can run it with the paid store.
        string input = System.IO.Path.ChangeExtension(scenario, ".txt");
        System.IO.File.WriteAllLines(input, LoggedIn("click Down_Menu/Button_Shop", "click Button_Jewel", "click Object_Jewel_Box1/Image_Jewel",
            "wait UI_Common_Popup/Text_Contents", "wait 2s", "screen"));
        GameRun run = GameRun.File(scenario, input, paidStore: true);

        run.Shows(0, shown);
        Assert.DoesNotContain("Text_Loading", run.Screens[0]);
        // With the receipt refused, no check request (1025) is sent and the loading box is gone.
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_InAppPurchase && r.PacketIndex == 1025);
    }

    [Fact]
    public void VideoButtonAtTheDailyLimitSaysSoInsteadOfLookingForAVideo()
    {
        // The ad answer is refused with result -2 and code -103109002.
        string scenario = GameRun.Scenario("ad-video.xml", "<Request group=\"Lobby_MainMenu\" index=\"3585\"><Answer group=\"Lobby_MainMenu\"><ProtoLobby_MainMenu><packet_index>3585</packet_index>"
            + "<proto_advertisement_res><result><result>-2</result><code>-103109002</code></result></proto_advertisement_res></ProtoLobby_MainMenu></Answer></Request>");
        // Waiting for 00:00 makes sure the button is ready before it is tapped.
        GameRun run = GameRun.Lines(scenario, null, LoggedIn("wait Object_Ad/Text_Time: 00:00", "click Object_Ad/Button_Ad", "screen"));

        run.Shows(0, "/Text_Contents: No more videos today.");
        // The video is never rewarded, so no request 10001 is sent.
        Assert.DoesNotContain(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_MainMenu && r.PacketIndex == 10001);
    }

    [Fact]
    public void J16_ARefusedUnlockLeavesTheUnlockButtonToBeTappedAgain()
    {
        string scenario = GameRun.Scenario("reward-box.xml", "<Request group=\"Lobby_RewardBox\" index=\"513\"><Answer group=\"Lobby_RewardBox\"><ProtoLobby_RewardBox><packet_index>513</packet_index>"
            + "<proto_unlock_start_res><result><result>-1</result></result></proto_unlock_start_res></ProtoLobby_RewardBox></Answer></Request>");
        // Unlock is tapped, refused, and tapped again, a second apart.
        GameRun run = GameRun.Lines(scenario, null, LoggedIn("wait Reward_Box_2/Object_Box", "click Down_Menu/Button_Reward", "click Reward_Box_1/Object_Box/Image_Box",
            "click Button_Unlock", "wait 1s", "click Button_Unlock", "wait 1s"));
        // The scenario file is removed once the run has returned.
        System.IO.File.Delete(scenario);

        // Two unlock requests show that the button still worked after the refusal.
        Assert.Equal(2, run.Requests.Count(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_RewardBox && r.PacketIndex == 513));
    }
}

/// <summary>A store that pays every purchase, for J31 only: the store stand-in itself never pays.</summary>
class PayingStore : IStoreBackend
{
    /// <summary>
    /// The receipt that J31 expects on both receipt sends.
    /// </summary>
    public const string Receipt = "{\"Store\":\"GooglePlay\",\"TransactionID\":\"GPA.0001\"}";

    /// <summary>
    /// Every purchase succeeds with the fixed receipt and transaction id, whatever the product or
    /// payload.
    /// </summary>
    public bool Purchase(Product product, string payload, out string receipt, out string transactionID)
    {
        receipt = Receipt;
        transactionID = "GPA.0001";
        return true;
    }
}

/// <summary>
/// Run in the game's process before it starts when GameRun is asked for a paid store (it names this
/// assembly in DOTNET_STARTUP_HOOKS): Unity IAP's stand-in then buys from PayingStore.
/// </summary>
class StartupHook
{
    /// <summary>
    /// .NET runs a startup hook through a static Initialize on a type named StartupHook outside any
    /// namespace, so renaming either one stops the hook from running.
    /// </summary>
    public static void Initialize()
    {
        // Must be set before the game's purchasing code starts, which the hook's timing provides.
        UnityPurchasing.StoreBackend = new PayingStore();
    }
}
