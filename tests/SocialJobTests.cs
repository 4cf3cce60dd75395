/*
 * Runs scripted game sessions through GameRun and checks the screens they capture and the messages
 * the client sent. Most tests load a scenario and its steps from a pair of files. The Rules tests
 * build their steps inline: Run puts the Login steps first, and Times repeats a block of steps.
 * Captured screens are text dumps of object paths with their texts, and Texts cuts them into
 * per-object value lists. Sent is asked for the messages of one packet group and index, so each
 * test can read back the fields the client wrote.
 */
using System.Collections.Generic;
using System.Linq;
using GameServerStandIn;
using ProtoBufLobby_Friend;
using ProtoBufLobby_Profile;
using ProtoBufManager_Relation;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The friends, friendly-match, profile, lobby-chat and ranking jobs, each run from the start, logged in.</summary>
public class SocialJobTests
{
	/// <summary>
	/// Steps that Run puts before every inline script, so each one begins at the lobby main menu.
	/// The File-based tests do not use them.
	/// </summary>
	static readonly string[] Login = { "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image", "wait UI_Lobby_Main_Menu" };

	/// <summary>The texts a screen shows under objects of that name, in order.</summary>
	static List<string> Texts(string screen, string name)
	{
		// The leading slash and trailing ": " make the name match a whole path segment.
		// "Text_Name" thus matches "/Text_Name: " but not "/Object_Text_Name: ".
		string key = "/" + name + ": ";
		// Keeps the lines that hold the key, in screen order, and returns the text after the first
		// occurrence of the key with any trailing '\r' removed. For example, "/Row/Text_Rank: 1\r"
		// gives "1". A screen with no matching line gives an empty list.
		return screen.Split('\n').Where(l => l.Contains(key)).Select(l => l.Substring(l.IndexOf(key) + key.Length).TrimEnd('\r')).ToList();
	}

	static GameRun Run(string scenario, params string[] lines)
	{
		// The caller's steps follow the Login steps in order, so every scripted step runs in the
		// lobby after login.
		return GameRun.Lines(scenario, null, Login.Concat(lines).ToArray());
	}

	[Fact]
	public void J33_FriendsListShowsEachFriendsStateAndItsFiveSecondRefresh()
	{
		GameRun run = GameRun.File("J33.xml", "J33.txt");

		// The run's output is the failure message, so a wrong screen count shows what the session
		// did.
		Assert.True(run.Screens.Count == 2, run.Output);
		// sorted by trophies, the same trophies sharing a rank
		Assert.Equal(new[] { "Alice", "Carol", "Bob" }, Texts(run.Screens[0], "Text_User_Name"));
		Assert.Equal(new[] { "1", "1", "2" }, Texts(run.Screens[0], "Text_Rank"));
		// Statuses come in the same row order as the names. Offline friends carry a grey colour
		// tag before their last-login text, and the online one does not.
		Assert.Equal(new[] { "Online", "<color=#B7B7B7FF>Last login : 2 days ago", "<color=#B7B7B7FF>Last login : 3 hours ago" }, Texts(run.Screens[0], "Text_Status"));
		// The label counts the three listed friends against a limit of 50.
		Assert.Contains("/Tab_Friend/Text_Friend_Label: Friends  [ 3 / 50 ]", run.Screens[0]);
		Assert.Contains("/Tab_Friend/Text_Online: 1", run.Screens[0]);
		// 5 s on: the state check asked again finds Alice in a battle, and the pushed state brings Bob online
		Assert.Equal(new[] { "In battle", "<color=#B7B7B7FF>Last login : 2 days ago", "Online" }, Texts(run.Screens[1], "Text_Status"));
		Assert.Contains("/Tab_Friend/Text_Online: 2", run.Screens[1]);
		// At least two, not exactly two, so the test does not break if the run lasts long enough
		// for a further refresh.
		Assert.True(run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 11001).Length >= 2);
	}

	[Fact]
	public void J34_EmptySearchIsRefusedAndAFoundUserGetsAFriendRequest()
	{
		GameRun run = GameRun.File("J34.xml", "J34.txt");

		// Three screens: the refused empty search, the confirm for the found user, and the sent
		// notice.
		Assert.True(run.Screens.Count == 3, run.Output);
		Assert.Contains("/Text_Contents: Enter at least 2 characters.", run.Screens[0]);
		// Assert.Single also proves that the refused empty search sent no search request, because
		// only the "Car" search went out.
		Assert.Equal("Car", Assert.Single(run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 514)).proto_friend_search_req_v14.name);
		Assert.Equal(new[] { "Carol" }, Texts(run.Screens[1], "Text_User_Name"));
		Assert.Contains("/Text_Contents: Send a friend request?", run.Screens[1]);
		Assert.Equal("Carol", Assert.Single(run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 1025)).proto_friend_request_req.name);
		Assert.Contains("/Text_Contents: Friend request sent.", run.Screens[2]);
	}

	[Fact]
	public void J35_RequestsAreAcceptedAndRefused()
	{
		GameRun run = GameRun.File("J35.xml", "J35.txt");

		Assert.True(run.Screens.Count == 3, run.Output);
		Assert.Equal(new[] { "Dave" }, Texts(run.Screens[0], "Text_User_Name"));
		Assert.Contains("/Tab_Request/Text_Request: Friend requests  [ 1 / 50 ]", run.Screens[0]);
		Assert.Contains("/Text_Contents: Friend request accepted.", run.Screens[1]);
		Assert.Equal(new[] { "Erin" }, Texts(run.Screens[2], "Text_User_Name"));
		Assert.Contains("/Text_Contents: Friend request declined.", run.Screens[2]);
		var answers = run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 2561).Select(f => f.proto_friend_response_req);
		// The answers are checked in the order they were sent: Dave's accept, then Erin's refuse.
		// The type shows as its enum member name.
		Assert.Equal(new[] { "Dave eAccept", "Erin eRefuse" }, answers.Select(a => a.name + " " + a.type));
	}

	[Fact]
	public void J36_RemovingAFriendAsksAndSendsHerName()
	{
		GameRun run = GameRun.File("J36.xml", "J36.txt");

		Assert.True(run.Screens.Count == 1, run.Output);
		Assert.Contains("/Text_Contents: Remove this friend?", run.Screens[0]);
		// Exactly one removal message is sent, carrying the removed friend's name.
		Assert.Equal("Alice", Assert.Single(run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 3073)).proto_friend_ban_req.name);
	}

	[Fact]
	public void J37_InvitingAFriendWaitsForHerAndTheCancelIsSent()
	{
		GameRun run = GameRun.File("J37.xml", "J37.txt");

		Assert.True(run.Screens.Count == 2, run.Output);
		Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Waiting for Alice to answer.", run.Screens[0]);
		Assert.Contains("UI_Popup(Clone)/Button_Ok/Text_Ok: Cancel", run.Screens[0]);
		// The second screen has no popup left, so the cancel closed the waiting popup.
		Assert.DoesNotContain("UI_Popup(Clone)", run.Screens[1]);
		var invite = Assert.Single(run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 513)).proto_friendly_match_request_req;
		// The invite and the cancel are both checked on name and relation type, so the cancel must
		// match the invitation it withdraws.
		Assert.Equal("Alice eFriend", invite.name + " " + invite.relation_type);
		var cancel = Assert.Single(run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 2049)).proto_friendly_match_request_cancel_req;
		Assert.Equal("Alice eFriend", cancel.name + " " + cancel.relation_type);
	}

	[Fact]
	public void J38_PushedInvitationsPopUpAndTheirAnswersAreSent()
	{
		GameRun run = GameRun.File("J38.xml", "J38.txt");

		Assert.True(run.Screens.Count == 2, run.Output);
		Assert.Contains("/Popup_Request_Friendly_Match(Clone)/Text_Sender: ( <color=#FBCA4EFF>Alice</color> )", run.Screens[0]);
		// The countdown starts at 20 seconds on the popup.
		Assert.Contains("/Popup_Request_Friendly_Match(Clone)/Text_Time: <color=#FBCA4EFF><size=38>20</color></size>s", run.Screens[0]);
		Assert.Contains("/Popup_Request_Friendly_Match(Clone)/Text_Sender: ( <color=#FBCA4EFF>Bob</color> )", run.Screens[1]);
		// The second screen no longer mentions Alice, so her popup closed before Bob's appeared.
		Assert.DoesNotContain("Alice", run.Screens[1]);
		var answers = run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 1537).Select(r => r.proto_friendly_match_response_req);
		// Each answer echoes the session id, user session id and sequence from its invitation. For
		// example, Bob's accept carries 7, 4 and 40.
		Assert.Equal(new[] { "Refuse 7 3 30", "Accept 7 4 40" }, answers.Select(a => a.response + " " + a.server_session_id + " " + a.user_session_id + " " + a.user_session_seq));
	}

	[Fact]
	public void J40_AFriendsRowOpensHerProfileAndBackReturnsToTheList()
	{
		GameRun run = GameRun.File("J40.xml", "J40.txt");

		Assert.True(run.Screens.Count == 2, run.Output);
		// Opening a friend's row sends one profile request, and it carries that friend's name.
		Assert.Equal("Alice", Assert.Single(run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 514)).proto_user_profile_data_req_v14.user_name);
		Assert.Contains("/UI_Profile(Clone)/Object_Profile_Data/Object_Profile/Text_User_Name: Alice", run.Screens[0]);
		Assert.Contains("/Object_Grade/Text_Grade: Bronze 2", run.Screens[0]);
		Assert.Contains("/Object_Total_Record/Text_Won_Count: 40", run.Screens[0]);
		// After Back no profile object remains, and the friend list row shows again.
		Assert.DoesNotContain("UI_Profile", run.Screens[1]);
		Assert.Contains("/UI_Friend(Clone)/Tab_Friend/Scroll View/Content/Element_Friend_Info(Clone)/Object_Box/Object_User_Info/Text_User_Name: Alice", run.Screens[1]);
	}

	[Fact]
	public void J52_MyProfileDataTabShowsTheAnswer()
	{
		GameRun run = GameRun.File("J52.xml", "J52.txt");

		// Assert.Single both checks that exactly one screen was captured and returns it.
		string profile = Assert.Single(run.Screens);
		Assert.Equal("Guest", Assert.Single(run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 514)).proto_user_profile_data_req_v14.user_name);
		Assert.Contains("/Object_Profile/Text_User_Name: Guest", profile);
		Assert.Contains("/Object_Profile/Text_Clan_Name: Knights", profile);
		Assert.Contains("/Object_Grade/Text_Grade: Bronze 3", profile);
		Assert.Contains("/Object_Grade/Text_Trophy: 420", profile);
		// The C# literal "\\n" matches a backslash followed by n. The dump writes each multi-line
		// text on one line, with its breaks escaped, so one text lists one value per job.
		Assert.Contains("/Object_Record/Text_Job_LV_Value: 4\\n2", profile);
		Assert.Contains("/Object_Record/Text_Job_Won_Count: 20\\n5", profile);
		Assert.Contains("/Object_Contents_Box/Text_Job_Label: Knight\\nMage\\n", profile);
		Assert.Contains("/Object_Total_Record/Text_Lost_Count: 17", profile);
		Assert.Contains("/Text_Best_Season_Value: 610", profile);
		Assert.Contains("/Text_Last_Season_Value: 380", profile);
	}

	[Fact]
	public void J53_DeckTabShowsTheCardsAndThePublicBoxFollowsTheAnswer()
	{
		GameRun run = GameRun.File("J53.xml", "J53.txt");

		string deck = Assert.Single(run.Screens);
		Assert.Equal("Guest", Assert.Single(run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 1025)).proto_user_profile_deck_req.user_name);
		Assert.Equal(new[] { "Footman", "War Hound", "Fire Bolt" }, Texts(deck, "Text_Name"));
		// Only two count texts appear for the three cards shown.
		Assert.Equal(new[] { "X2", "X2" }, Texts(deck, "Text_Count"));
		Assert.Equal(new[] { "4", "0", "1", "0", "0", "0", "0" }, Texts(deck, "Text_Amount"));
		Assert.Equal(new[] { "3", "2", "3", "2" }, Texts(deck, "Text_Figure"));
		Assert.Contains("/Object_Deck_Info/Text_Average: 1.4", deck);
		// the first tap asks for a public deck; its answer read, the second asks for a private one
		Assert.Equal(new[] { 1, 0 }, run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 2561).Select(p => p.proto_public_deck_req_v14.public_state));
	}

	[Fact]
	public void J56_TheChosenFlagIsSentAndBecomesMine()
	{
		GameRun run = GameRun.File("J56.xml", "J56.txt");

		Assert.True(run.Screens.Count == 2, run.Output);
		Assert.Contains("/UI_Profile(Clone)/Object_Profile_Data/Object_Profile/Text_User_Name: Guest", run.Screens[0]);
		// the flag screen opened again starts on flag 3, so its confirm sends no second change
		Assert.Equal(3, Assert.Single(run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 2049)).proto_change_flag_req_v14.flag_index);
		Assert.Contains("/UI_Profile(Clone)/Object_Profile_Data/Object_Profile/Text_User_Name: Guest", run.Screens[1]);
	}

	[Fact]
	public void J56_AfterAnotherPlayersProfileMyOwnStillHasItsFlagButton()
	{
		GameRun run = GameRun.File("J56-after-J40.xml", "J56-after-J40.txt");

		// Alice's profile is asked for first, then the player's own "Guest" profile, and the test
		// checks this order.
		Assert.Equal(new[] { "Alice", "Guest" }, run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 514).Select(m => m.proto_user_profile_data_req_v14.user_name));
		// A single flag change with index 3 is sent even though the own profile was reached after
		// someone else's.
		Assert.Equal(3, Assert.Single(run.Sent<ProtoLobby_Profile>(EnumPacketGroup.ePacket_Group_Lobby_Profile, 2049)).proto_change_flag_req_v14.flag_index);
		run.Shows(0, "/UI_Profile(Clone)/Object_Profile_Data/Object_Profile/Text_User_Name: Guest");
	}

	[Fact]
	public void J51_LobbyChatShowsTheMessagesAndSendsMine()
	{
		GameRun run = GameRun.File("J51.xml", "J51.txt");

		Assert.True(run.Screens.Count == 2, run.Output);
		Assert.Equal(new[] { "Good morning", "Anyone up for a match?" }, Texts(run.Screens[0], "Text_Chat"));
		// The names pair up with the chat lines above in the same order.
		Assert.Equal(new[] { "Bob", "Alice" }, Texts(run.Screens[0], "Text_User_Name"));
		Assert.Equal(new[] { "2 hours ago", "10 minutes ago" }, Texts(run.Screens[0], "Text_Time"));
		Assert.Equal("Hello all", Assert.Single(run.Sent<ProtoBufLobby_Chat.ProtoLobby_Chat>(EnumPacketGroup.ePacket_Group_Lobby_Chat, 1025)).proto_write_chat_req.msg);
		Assert.Contains("/Element_My_Chat(Clone)/Text_Chat: Hello all", run.Screens[1]);
		// Two messages under this chat index are sent during the run.
		Assert.Equal(2, run.Sent<ProtoBufLobby_Chat.ProtoLobby_Chat>(EnumPacketGroup.ePacket_Group_Lobby_Chat, 514).Length);
	}

	[Fact]
	public void J57_RankingsOfPlayersAndClansForThisAndTheLastSeason()
	{
		GameRun run = GameRun.File("J57.xml", "J57.txt");

		Assert.True(run.Screens.Count == 4, run.Output);
		// The first screen shows the player's own rank and the season end time.
		Assert.Contains("/Object_User_Grade/Text_Rank: My rank : 12", run.Screens[0]);
		Assert.Contains("/UI_Ranking(Clone)/Text_Season_End_Time: Season ends in : 2 days", run.Screens[0]);
		Assert.Equal(new[] { "Alice", "Bob" }, Texts(run.Screens[0], "Text_User_Name"));
		Assert.Equal(new[] { "Carol" }, Texts(run.Screens[1], "Text_User_Name"));
		Assert.Equal(new[] { "Knights", "Dragons" }, Texts(run.Screens[2], "Text_Clan_Name"));
		Assert.Equal(new[] { "12 / 30", "7 / 30" }, Texts(run.Screens[2], "Text_Clan_Member_Count"));
		// The last screen shows no clan rows at all.
		Assert.DoesNotContain("Element_Clan", run.Screens[3]);
		// Every request sent in the ranking group is read, in order, as a ranking message.
		var ranking = run.Requests.Where(r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Ranking).Select(r => (ProtoBufLobby_Ranking.ProtoLobby_Ranking)r.Message);
		// Reads the season flag from whichever request part is set: player rank info first, then
		// player ranking, then clan ranking. The last has no null check, so it must be present
		// when the other two are null. The expected list holds one player-info request, then
		// player and clan rankings for the current season (1) and the last one (0).
		Assert.Equal(new[] { "513 1", "1026 1", "1026 0", "1537 1", "1537 0" }, ranking.Select(r => r.packet_index + " " + (r.proto_player_rank_info_req?.is_current_season ?? r.proto_player_ranking_req_v14?.is_current_season ?? r.proto_clan_ranking_req.is_current_season)));
	}

	static string[] Times(int count, params string[] lines)
	{
		// Flattens the block count times in order. For example, Times(2, "a", "b") gives a, b, a,
		// b.
		return Enumerable.Repeat(lines, count).SelectMany(l => l).ToArray();
	}

	[Fact]
	public void J34_Rules_SearchWithAQuoteIsRefusedAndEachRefusedRequestShowsItsMessage()
	{
		// One "screen" step for the quoted search plus one in each of the five repeated request
		// blocks makes the six screens asserted below.
		GameRun run = Run("J34-refused.xml", new[] { "click Button_Menu_4", "click Button_Tab_Search", "type InputField_Search Car'ol", "click Button_Search", "screen", "click Button_Ok",
			"type InputField_Search Car", "click Button_Search", "wait Element_Search_Info{Carol}" }
			.Concat(Times(5, "click Element_Search_Info{Carol}/Button_Request", "click Button_Yes", "wait UI_Popup", "screen", "click Button_Ok")).ToArray());

		Assert.True(run.Screens.Count == 6, run.Output);
		Assert.Contains("/Text_Contents: The message contains words that are not allowed.", run.Screens[0]);
		// The quoted search is refused without a search request, so only the "Car" search is
		// counted.
		Assert.Equal("Car", Assert.Single(run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 514)).proto_friend_search_req_v14.name);
		// Skip(1) drops the quote refusal screen. The five refusals match the five request
		// attempts in order. Single() fails if any screen holds no message or more than one.
		Assert.Equal(new[] { "The player's friend requests are full.", "You already sent a request.", "You are already friends.", "An error occurred.(DB:-114020000)", "An error occurred.(-5)" },
			run.Screens.Skip(1).Select(screen => Texts(screen, "Text_Contents").Single()));
	}

	[Fact]
	public void J33_J34_Rules_TheFriendsScreenOpenedAgainAsksForItsListAndSearchesAfterALeaveWithinASecond()
	{
		GameRun run = Run("J34.xml", "click Button_Menu_4", "click UI_Friend/Button_Back", "wait UI_Lobby_Main_Menu", "click Button_Menu_4",
			"click Button_Tab_Search", "type InputField_Search Car", "click Button_Search", "click UI_Friend/Button_Back", "wait UI_Lobby_Main_Menu",
			"click Button_Menu_4", "click Button_Tab_Search", "type InputField_Search Car", "click Button_Search", "wait Element_Search_Info{Carol}");

		// The friends screen is opened three times, and each opening sends this request once.
		Assert.Equal(3, run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 2050).Length);
		// The search abandoned by Back and the one after reopening are both sent, giving two
		// searches.
		Assert.Equal(2, run.Sent<ProtoLobby_Friend>(EnumPacketGroup.ePacket_Group_Lobby_Friend, 514).Length);
	}

	[Fact]
	public void J35_Rules_EachRefusedAnswerShowsItsMessage()
	{
		// Three accept attempts on Dave, each ending with one captured screen.
		GameRun run = Run("J35-refused.xml", new[] { "click Button_Menu_4", "click Button_Tab_Request", "wait Element_Request_Info{Dave}" }
			.Concat(Times(3, "click Element_Request_Info{Dave}/Button_Accept", "click Button_Yes", "wait UI_Popup", "screen", "click Button_Ok")).ToArray());

		Assert.True(run.Screens.Count == 3, run.Output);
		// Each refused accept shows its own message, in the order the answers came.
		Assert.Equal(new[] { "Your friend list is full.", "The player's friend list is full.", "An error occurred.(DB:-114050000)" },
			run.Screens.Select(screen => Texts(screen, "Text_Contents").Single()));
	}

	[Fact]
	public void J37_Rules_AnInvitationsAnswersAndItsTimeOutCloseTheWaitWithTheirMessages()
	{
		// For each expected answer, the five steps invite Alice, confirm, and wait for a popup
		// text containing that answer's word. They then capture the screen and close it, so four
		// invitations give four screens.
		GameRun run = Run("J37-answered.xml", new[] { "click Button_Menu_4", "wait Element_Friend_Info{Alice}/Button_Match" }
			.Concat(new[] { "deck", "refused", "not possible", "declined" }.SelectMany(answer => new[] { "click Element_Friend_Info{Alice}/Button_Match", "click Button_Yes", "wait Text_Contents: " + answer, "screen", "click Button_Ok" })).ToArray());

		Assert.True(run.Screens.Count == 4, run.Output);
		// the fourth is not answered: after 20 s the client gives up on it
		Assert.Equal(new[] { "Your deck is not complete.", "The friendly battle was refused.", "A friendly battle is not possible now.", "The friendly battle request was declined." },
			run.Screens.Select(screen => Texts(screen, "Text_Contents").Single()));
		// Four invitations are sent, one per attempt.
		Assert.Equal(4, run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 513).Length);
		// No cancel is sent in any of the four cases, including the one the client gave up on
		// after 20 seconds.
		Assert.Empty(run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 2049));
	}

	[Fact]
	public void J38_Rules_ASecondInvitationIsImpossibleACancelAndATimeOutCloseThePopupAndAnAcceptMayBeRefused()
	{
		// The steps wait for the cancelled notice and Carol's popup together, close it, then
		// accept Dave's invitation and capture the deck refusal.
		GameRun run = Run("J38-others.xml", "wait Text_Contents: cancelled", "wait Text_Sender: Carol", "screen", "click Button_Ok", "wait Text_Sender: Dave", "click Button_Accept", "wait Text_Contents: deck", "screen");

		Assert.True(run.Screens.Count == 2, run.Output);
		// The first screen holds the cancellation notice while Carol's popup is shown.
		Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: The friendly battle request was cancelled.", run.Screens[0]);
		var answers = run.Sent<ProtoManager_Relation>(EnumPacketGroup.ePacket_Group_Manager_Relation, 1537).Select(r => r.proto_friendly_match_response_req);
		// Three answers are sent in order: Impossible, then Refuse, then Accept. Each carries its
		// own user session id and sequence.
		Assert.Equal(new[] { "Impossible 7 4 40", "Refuse 7 5 50", "Accept 7 6 60" }, answers.Select(a => a.response + " " + a.server_session_id + " " + a.user_session_id + " " + a.user_session_seq));
		Assert.Contains("UI_Popup(Clone)/UI_Common_Popup/Text_Contents: Your deck is not complete.", run.Screens[1]);
		// Bob's came while Alice's was open; Carol's ran out of time
		Assert.Equal(new[] { "( <color=#FBCA4EFF>Carol</color> )" }, Texts(run.Screens[0], "Text_Sender"));
	}

	[Fact]
	public void J51_Rules_EmptyLongAndQuotedMessagesAreRefusedByTheClientAndARefusedOneByTheLobby()
	{
		// The empty, 81-character and quoted messages are each captured right after confirming.
		// The two-second wait comes before "Hello all" is sent and refused.
		GameRun run = Run("J51-refused.xml", "click Button_Menu_5", "wait Element_Your_Chat",
			"click Object_Chat_Input/Button_Confirm", "screen",
			"type InputField_Message " + new string('a', 81), "click Object_Chat_Input/Button_Confirm", "screen",
			"type InputField_Message it's me", "click Object_Chat_Input/Button_Confirm", "screen", "wait 2s",
			"type InputField_Message Hello all", "click Object_Chat_Input/Button_Confirm", "wait Text_Message", "screen");

		Assert.True(run.Screens.Count == 4, run.Output);
		Assert.Contains("/Text_Message: Enter a message.", run.Screens[0]);
		Assert.Contains("/Text_Message: The message is too long.", run.Screens[1]);
		Assert.Contains("/Text_Message: The message contains words that are not allowed.", run.Screens[2]);
		// The last screen holds exactly one message text: the refusal for "Hello all".
		Assert.Equal(new[] { "The message contains words that are not allowed." }, Texts(run.Screens[3], "Text_Message"));
		// After the refusal, the input field still holds the text.
		Assert.Contains("/InputField_Message [input]: Hello all", run.Screens[3]);
		// Only "Hello all" was sent, so the empty, too-long and quoted messages were stopped
		// before sending.
		Assert.Equal("Hello all", Assert.Single(run.Sent<ProtoBufLobby_Chat.ProtoLobby_Chat>(EnumPacketGroup.ePacket_Group_Lobby_Chat, 1025)).proto_write_chat_req.msg);
	}
}
