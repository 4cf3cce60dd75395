/*
 * Runs the observe and replay jobs end to end from recorded scenarios, then checks the captured
 * screens, the packets the client sent and the connection states it reported. ReplayJobTests
 * replays each job's own input file. ReplayRuleTests builds a temporary scenario that includes a
 * job's scenario plus extra lobby and room entries, and runs it with the shared Login steps
 * followed by its own, to reach decoding failures, lobby refusals and watching from the clan list.
 * The Answer and Recording helpers build replay answers and recording bytes from the protocol
 * contracts, and each Spoilt case damages them in one way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GameServerStandIn;
using ProtoBufInGame_Info;
using ProtoBufInGame_Turn;
using ProtoBufLobby_ClanMemberChat;
using ProtoBufLobby_Observe;
using ProtoBufLobby_Replay;
using ProtoBufManager_Notice;
using ProtoCommon;
using ProtoHeaderPackage;
using Xunit;

/// <summary>The jobs of watching a friend's game, and replays (mine from my profile, one shared in clan chat, sharing one), each run from the start, logged in.</summary>
public class ReplayJobTests
{
	/// <summary>
	/// Common prefix of the arena's object paths, joined to the rest of a path in the Shows checks
	/// and in the output searches.
	/// </summary>
	internal const string Arena = "UI_Root_Arena(Clone)/UI_Canvas_Arena/";
	/// <summary>
	/// Input steps that accept the terms and tap the title until the main menu shows;
	/// ReplayRuleTests puts them ahead of every scenario it runs.
	/// </summary>
	internal static readonly string[] Login = { "wait Object_Title_Image", "click Button_Agree", "click Object_Title_Image", "wait Object_User_Grade" };
	/// <summary>From the main menu to my profile's replay tab, and Play on its one replay.</summary>
	internal static readonly string[] ProfilePlay = { "click Button_User_Info", "wait Object_Profile/Text_User_Name{Guest}", "click Button_Replay", "wait Element_Replay_Data/Button_Play", "click Element_Replay_Data/Button_Play" };
	/// <summary>From the main menu to the clan chat, and View on its replay card.</summary>
	internal static readonly string[] ClanView = { "click Button_Clan", "wait Element_Battle/Button_View", "click Element_Battle/Button_View" };

	/// <summary>
	/// Collects the connect_state of each Manager_Notice packet with index 1025 that the client
	/// sent, so a test can compare the whole sequence of states it reported.
	/// </summary>
	static EnumUserConnectionState[] States(GameRun run)
	{
		return run.Sent<ProtoManager_Notice>(EnumPacketGroup.ePacket_Group_Manager_Notice, 1025).Select(n => n.proto_change_connection_state_req.connect_state).ToArray();
	}

	[Fact]
	public void L39_B17_WatchingAFriendsBattleShowsHerGameToItsResultAndComesBack()
	{
		GameRun run = GameRun.File("J39.xml", "J39.txt");

		run.Shows(0, "/Text_Contents: Watch the game of Alice?");
		// Single fails the test unless exactly one observe request, index 513, was sent.
		var observe = run.Sent<ProtoLobby_Observe>(EnumPacketGroup.ePacket_Group_Lobby_Observe, 513).Single().proto_observe_request_req;
		Assert.Equal(("Alice", EnumRelationType.eFriend), (observe.user_name, observe.relation_type));
		// the observer's connect goes to the room the lobby named
		ReceivedRequest connect = Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Observe && r.PacketIndex == 1537);
		var connectReq = ((ProtoLobby_Observe)connect.Message).proto_observe_connect_req;
		// Tuples compare element by element, so one assertion covers the server role, room uuid,
		// room key and observer name.
		Assert.Equal((ServerRole.Room, "room-7", "game-alice", "Guest"), (connect.Server, connectReq.room_uuid, connectReq.room_key, connectReq.observer_name));
		// in the arena, on Alice's side: the game so far (turn 2, her hand and her Footman)
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_0/Text_UserName: Alice");
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_1/Text_UserName: Bob");
		run.Shows(1, "<size=70%>TURN</size>  2/20");
		run.Shows(1, "/UI_Hand_0/CardPivot/UI_Card_Unit(Clone)/UI_Card_Front/Image_Description/Text_Name: Shield Guard");
		run.Shows(1, "Characters(Clone)/AllyLine/Unit_1001_Model");
		// Entering the arena reports eObserve and leaving it reports eLobby, and no other state
		// may be sent in between.
		Assert.Equal(new[] { EnumUserConnectionState.eObserve, EnumUserConnectionState.eLobby }, States(run));
		// Exactly one leave request (index 2561) goes to the lobby, and exactly one info request
		// (index 2049) goes to the room.
		Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_Lobby_Observe && r.PacketIndex == 2561 && r.Server == ServerRole.Lobby);
		Assert.Single(run.Requests, r => r.Group == EnumPacketGroup.ePacket_Group_InGame_Info && r.PacketIndex == 2049 && r.Server == ServerRole.Room);
		// what came after the room's message 6 is asked for, and played: Shield Guard on the board, Bob defeated
		Assert.Equal(6, run.Sent<ProtoInGame_Info>(EnumPacketGroup.ePacket_Group_InGame_Info, 1537).Single().proto_lost_packet_req.message_seq);
		run.Shows(2, "Characters(Clone)/AllyLine/Unit_1003_Model");
		// The played card no longer appears among the hand's names on this later screen.
		Assert.DoesNotContain("Text_Name: Shield Guard", run.Screens[2]);
		run.Shows(2, Arena + "UI_Arena/UI_Arena_Face_1/Text_Message: I am defeated.");
		// The result popup is checked through the player's find output rather than through a
		// captured screen.
		Assert.Contains("found " + Arena + "UI_Observe_Result(Clone)", run.Output);
		run.Shows(3, "-- screen: Scene_Lobby");
		run.Shows(3, "/UI_Lobby_Main_Menu(Clone)/Top_Menu/Object_User_Info/Text_User_Name: Guest");
	}

	[Fact]
	public void L54_MyReplayIsFetchedUnzippedAndPlayedAtEachSpeedToItsResult()
	{
		GameRun run = GameRun.File("J54.xml", "J54.txt");

		run.Shows(0, "/Element_Replay_Data(Clone)/Text_Trophy: <color=#00ff00>+30");
		run.Shows(0, "/Element_Replay_Data(Clone)/Object_User_2/Text_User_Name: Rival");
		// The replay data request asks for identifier 77, the replay listed on the profile.
		Assert.Equal(77, run.Sent<ProtoLobby_Replay>(EnumPacketGroup.ePacket_Group_Lobby_Replay, 513).Single().proto_replay_data_req.identifier);
		// the arena on my side, the replay's controls at x1; the speed button steps x2, x4, x8
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_0/Text_UserName: Guest");
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_1/Text_UserName: Rival");
		// Reads the speed label from screens 1 to 4. Each screen must hold exactly one Text_Velo
		// line, and the text after ': ' is kept, so a line ending 'Text_Velo: x2' yields x2.
		string[] speeds = run.Screens.Skip(1).Take(4).Select(s => s.Split('\n').Single(l => l.Contains("/Button_Velo/Text_Velo: ")).Split(": ")[1].Trim()).ToArray();
		Assert.Equal(new[] { "x1", "x2", "x4", "x8" }, speeds);
		// A replay plays without a room: the states are eReplay then eLobby, and no request goes
		// to a room server.
		Assert.Equal(new[] { EnumUserConnectionState.eReplay, EnumUserConnectionState.eLobby }, States(run));
		Assert.DoesNotContain(run.Requests, r => r.Server == ServerRole.Room);
		// the recorded game to its end: Shield Guard played (out of the hand, on the board), Rival defeated, x1 again
		run.Shows(5, Arena + "UI_Arena/UI_Arena_Face_1/Text_Message: I am defeated.");
		run.Shows(5, "UI_HUD_Unit_Stat(Clone)/Text_HP: 3");
		Assert.DoesNotContain("Text_Name: Shield Guard", run.Screens[5]);
		// Reaching the result puts the speed label back to x1 after the three steps up to x8.
		run.Shows(5, "/Button_Velo/Text_Velo: x1");
		Assert.Contains("found " + Arena + "UI_Replay_Result(Clone)", run.Output);
		run.Shows(6, "/UI_Lobby_Main_Menu(Clone)/Top_Menu/Object_User_Info/Text_User_Name: Guest");
	}

	[Fact]
	public void L47_AReplaySharedInClanChatIsCountedFetchedGunzippedAndPlayedFromTheSharersSide()
	{
		GameRun run = GameRun.File("J47.xml", "J47.txt");

		// The sharer line keeps its color and size tags, so the check matches the rich text
		// exactly as written into the label.
		run.Shows(0, "/Element_Battle(Clone)/Text_User_Name: <color=#D9B45CFF>Arthur</color> <size=15>shared a replay</size>");
		run.Shows(0, "/Element_Battle(Clone)/Text_Hit: Views : 4");
		run.Shows(0, "/Element_Battle(Clone)/Object_Player_2/Text_Name: Morgan");
		// Viewing the card first counts the view with the chat message's seq 9, then fetches
		// replay 88 from the lobby.
		Assert.Equal(9, run.Sent<ProtoLobby_ClanMemberChat>(EnumPacketGroup.ePacket_Group_Lobby_Clan_Member_Chat, 1537).Single().proto_replay_view_req.seq);
		Assert.Equal(88, run.Sent<ProtoLobby_Replay>(EnumPacketGroup.ePacket_Group_Lobby_Replay, 513).Single().proto_replay_data_req.identifier);
		// Face 0 is the sharer's side, so the replay plays from the player who shared it, not from
		// the viewer.
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_0/Text_UserName: Arthur");
		run.Shows(1, Arena + "UI_Arena/UI_Arena_Face_1/Text_UserName: Morgan");
		// Morgan won: Arthur, on whose side the replay plays, is defeated
		run.Shows(2, Arena + "UI_Arena/UI_Arena_Face_0/Text_Message: I am defeated.");
		Assert.Contains("found " + Arena + "UI_Replay_Result(Clone)", run.Output);
		run.Shows(3, "/UI_Lobby_Main_Menu(Clone)/Top_Menu/Object_User_Info/Text_User_Name: Guest");
	}

	[Fact]
	public void L55_SharingAReplayPostsItAndHidesItsShareButton()
	{
		GameRun run = GameRun.File("J55.xml", "J55.txt");

		// Sharing sends one share request, index 1537, for replay 5.
		Assert.Equal(5, run.Sent<ProtoLobby_Replay>(EnumPacketGroup.ePacket_Group_Lobby_Replay, 1537).Single().proto_replay_share_req.identifier);
		run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: The replay was shared.");
		// The Share button is gone after the share: the player logs a missing active object for
		// it, while Play on the same element is still found.
		Assert.Contains("Player: no active object Element_Replay_Data/Button_Share", run.Output);
		Assert.Contains("found UI_Root_Lobby/UI_Canvas_Lobby/UI_Profile(Clone)/Object_Profile_Replay/Scroll_View/Content/Element_Replay_Data(Clone)/Button_Play", run.Output);
	}
}

/// <summary>
/// The branches and error paths the jobs rest on: the replay file's decoding (LobbyProfile and
/// LobbyClan each have their own), the lobby's refusals, watching from the clan. Each runs a job's
/// scenario with answers replaced or added by the test: the recorded game of the job packed
/// otherwise, or a file made here from the contracts and spoilt in one way.
/// </summary>
public class ReplayRuleTests
{
	/// <summary>A scenario of the test's own: the job's scenario, with these entries in its place (a temp file).</summary>
	static GameRun Run(string job, string lobby, string room, params string[] lines)
	{
		// A fresh name on each call, so no two runs write the same file.
		string path = Path.Combine(Path.GetTempPath(), "replay-scenario-" + Guid.NewGuid().ToString("N") + ".xml");
		// The wrapper includes the job's scenario from the server folder and adds the test's lobby
		// and room entries. These are spliced in as raw XML, so each must be well formed on its
		// own.
		File.WriteAllText(path, "<Scenario include=\"" + Path.Combine(GameServer.Folder, "scenarios", job) + "\"><Lobby>" + lobby + "</Lobby><Room>" + room + "</Room></Scenario>");
		try
		{
			// Every scenario starts with the shared login steps, ahead of the test's own steps.
			return GameRun.Lines(path, null, ReplayJobTests.Login.Concat(lines).ToArray());
		}
		finally
		{
			File.Delete(path);
		}
	}

	static string[] Opening(string job)
	{
		// J54 reaches its replay from the profile's Play button; every other job passed here
		// reaches it through View on the clan chat card.
		return job == "J54.xml" ? ReplayJobTests.ProfilePlay : ReplayJobTests.ClanView;
	}

	/// <summary>The replay answer as the lobby sends it: its header (result, total_size, extension), then each chunk (current_size, offset, bytes).</summary>
	static string Answer(int result, int code, int totalSize, string extension, params (int size, int offset, byte[] data)[] chunks)
	{
		// The header answer (packet 1025) replies to the client's data request (index 513), and
		// each chunk follows as a push with packet index 513. For example, Answer(1, 0, -1,
		// ".rec") is the header alone, with no push.
		string answer = "<Request group=\"Lobby_Replay\" index=\"513\"><Answer group=\"Lobby_Replay\"><ProtoLobby_Replay><packet_index>1025</packet_index><proto_replay_data_header_res>"
			+ "<result><result>" + result + "</result><code>" + code + "</code></result><total_size>" + totalSize + "</total_size><file_extension>" + extension + "</file_extension>"
			+ "</proto_replay_data_header_res></ProtoLobby_Replay></Answer>";
		foreach ((int size, int offset, byte[] data) in chunks)
		{
			answer += "<Push group=\"Lobby_Replay\"><ProtoLobby_Replay><packet_index>513</packet_index><proto_replay_data_res><current_size>" + size + "</current_size><offset>" + offset
				+ "</offset><recording_data>" + Convert.ToBase64String(data) + "</recording_data></proto_replay_data_res></ProtoLobby_Replay></Push>";
		}
		return answer + "</Request>";
	}

	/// <summary>A short recording made from the contracts: the header (with these players' uuids), then one turn-start record.</summary>
	static byte[] Recording(params string[] players)
	{
		// One turn, with a fixed write time and battle type; the players are added below in the
		// order given.
		ProtoLobby_Replay.ProtoRecordingHeader header = new ProtoLobby_Replay.ProtoRecordingHeader { total_turn_count = 1, write_date_time = "2024-1-1 12:5:0", battle_type = 41 };
		foreach (string uuid in players)
		{
			header.players.Add(new ProtoLobby_Replay.ProtoRecordingHeader.InnerPlayerInfo { uuid = uuid, global_uuid = uuid });
		}
		// The turn belongs to the first player, or to an empty uuid when no player is given, as in
		// the ViewerNotRecorded case.
		ProtoInGame_Turn turn = new ProtoInGame_Turn { packet_index = 1025, proto_turn_start_noti = new ProtoInGame_Turn.ProtoTurnStart_Noti { current_turn = players.FirstOrDefault() ?? "", turn = 0, seq = 0, turn_expire_time = "2024-1-1 12:0:45", turn_expire_time_sec = 20 } };
		// ReplayFile.Recording packs the header and the single turn message, paired with 0, into
		// the recording's bytes.
		return ReplayFile.Recording(header, new[] { (new Scenario.Message { Group = EnumPacketGroup.ePacket_Group_InGame_Turn, Envelope = turn }, 0) });
	}

	[Theory]
	[InlineData("J54.xml", ".gz", "UI_Arena_Face_1")]
	[InlineData("J54.xml", ".rec", "UI_Arena_Face_1")]
	[InlineData("J47.xml", ".zip", "UI_Arena_Face_0")]
	[InlineData("J47.xml", "", "UI_Arena_Face_0")]
	public void TheRecordedGameIsReadZippedGzippedOrPlainToItsEnd(string job, string extension, string defeated)
	{
		// The job's recorded replay answer, taken from its scenario; Single fails if the scenario
		// holds none or several.
		XElement replay = XDocument.Load(Path.Combine(GameServer.Folder, "scenarios", job)).Descendants("Replay").Single();
		// An empty string is written as an empty attribute, not removed, so the plain case sends a
		// replay with no extension.
		replay.SetAttributeValue("file_extension", extension);
		// Wrapped as the answer to the client's replay data request, group Lobby_Replay, index
		// 513.
		string request = new XElement("Request", new XAttribute("group", "Lobby_Replay"), new XAttribute("index", "513"), replay).ToString();

		// Three taps on the speed button step the replay up to x8 before the run waits for its
		// result.
		GameRun run = Run(job, request, "", Opening(job).Concat(new[] { "wait UI_Replay", "click Button_Velo", "click Button_Velo", "click Button_Velo", "wait UI_Replay_Result", "screen" }).ToArray());

		// In J54 the rival on face 1 loses, and in J47 the sharer on face 0 loses, whichever way
		// the file was packed.
		run.Shows(0, ReplayJobTests.Arena + "UI_Arena/" + defeated + "/Text_Message: I am defeated.");
	}

	/// <summary>
	/// Each value damages a valid recording in one way, and all six must end in the same error
	/// popup.
	/// </summary>
	public enum Spoilt { NegativeSize, ChunkPastTheFile, HeaderPastTheEnd, RecordFieldsCut, RecordPastTheEnd, ViewerNotRecorded }

	[Theory]
	[InlineData("J54.xml", Spoilt.NegativeSize)]
	[InlineData("J54.xml", Spoilt.ChunkPastTheFile)]
	[InlineData("J54.xml", Spoilt.HeaderPastTheEnd)]
	[InlineData("J54.xml", Spoilt.RecordFieldsCut)]
	[InlineData("J54.xml", Spoilt.RecordPastTheEnd)]
	[InlineData("J54.xml", Spoilt.ViewerNotRecorded)]
	[InlineData("J47.xml", Spoilt.NegativeSize)]
	[InlineData("J47.xml", Spoilt.ChunkPastTheFile)]
	[InlineData("J47.xml", Spoilt.HeaderPastTheEnd)]
	[InlineData("J47.xml", Spoilt.RecordFieldsCut)]
	[InlineData("J47.xml", Spoilt.RecordPastTheEnd)]
	[InlineData("J47.xml", Spoilt.ViewerNotRecorded)]
	public void AnUnreadableRecordingShowsTheErrorAndLetsThePlayerTryAgain(string job, Spoilt spoilt)
	{
		// The viewer's uuid goes first in the header, so the turn record belongs to the viewer.
		string viewer = job == "J54.xml" ? "game-me" : "game-arthur";
		byte[] file = Recording(viewer, "game-other");
		string answer;
		switch (spoilt)
		{
			// The total size is -1 and no chunk is sent at all.
			case Spoilt.NegativeSize: answer = Answer(1, 0, -1, ".rec"); break;
			// The full file is sent at offset 10: with length N its bytes would run from 10 to
			// N+10, ten past the announced size.
			case Spoilt.ChunkPastTheFile: answer = Answer(1, 0, file.Length, ".rec", (file.Length, 10, file)); break;
			// The file is cut to its first 18 bytes and announced at that length.
			case Spoilt.HeaderPastTheEnd: file = file.Take(18).ToArray(); answer = Answer(1, 0, file.Length, ".rec", (file.Length, 0, file)); break;
			// Six zero bytes are appended after the turn record.
			case Spoilt.RecordFieldsCut: file = file.Concat(new byte[6]).ToArray(); answer = Answer(1, 0, file.Length, ".rec", (file.Length, 0, file)); break;
			// The last three bytes of the turn record are dropped.
			case Spoilt.RecordPastTheEnd: file = file.Take(file.Length - 3).ToArray(); answer = Answer(1, 0, file.Length, ".rec", (file.Length, 0, file)); break;
			// A valid file with no players at all, so the viewer is not among them.
			default: file = Recording(); answer = Answer(1, 0, file.Length, ".rec", (file.Length, 0, file)); break;
		}
		// The same button as the opening's last tap, used to ask for the file a second time.
		string again = job == "J54.xml" ? "click Element_Replay_Data/Button_Play" : "click Element_Battle/Button_View";

		// The screen is captured while the error popup is up; Ok then closes it, the button is
		// tapped again, and a one-second wait lets the new request go out.
		GameRun run = Run(job, answer, "", Opening(job).Concat(new[] { "wait Text_Contents: An error occurred.", "screen", "click UI_Popup/Button_Ok", again, "wait 1s" }).ToArray());

		run.Shows(0, "-- screen: Scene_Lobby");
		run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: An error occurred.");
		// No replay screen appears anywhere in the run's output.
		Assert.DoesNotContain("UI_Replay", run.Output);
		// the button is usable again: a second tap asks for the file again
		Assert.Equal(2, run.Sent<ProtoLobby_Replay>(EnumPacketGroup.ePacket_Group_Lobby_Replay, 513).Length);
	}

	[Theory]
	[InlineData("J54.xml", -108030001, 0, "The replay was not found.")]
	[InlineData("J54.xml", -2, -7, "An error occurred.(DB:-7)")]
	[InlineData("J54.xml", -9, 0, "An error occurred.(-9)")]
	[InlineData("J47.xml", -108030001, 0, "The replay was not found.")]
	[InlineData("J47.xml", -2, -7, "An error occurred.(DB:-7)")]
	[InlineData("J47.xml", -9, 0, "An error occurred.(-9)")]
	public void AReplayTheLobbyRefusesIsNotPlayed(string job, int result, int code, string shown)
	{
		// The answer has total size 0, no extension and no chunks, so only the header's result and
		// code matter. -108030001 shows the not-found text, -2 shows the DB code (-7 gives
		// '(DB:-7)'), and -9 is shown as itself, '(-9)'.
		GameRun run = Run(job, Answer(result, code, 0, ""), "", Opening(job).Concat(new[] { "wait Text_Contents: " + shown, "screen" }).ToArray());

		// The player is still in the lobby scene when the popup shows.
		run.Shows(0, "-- screen: Scene_Lobby");
		run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: " + shown);
	}

	[Fact]
	public void AShareTheLobbyRefusesKeepsItsShareButton()
	{
		// A share answer with result -108030001 and no code.
		string refused = "<Request group=\"Lobby_Replay\" index=\"1537\"><Answer group=\"Lobby_Replay\"><ProtoLobby_Replay><packet_index>1537</packet_index><proto_replay_share_res><result><result>-108030001</result></result></proto_replay_share_res></ProtoLobby_Replay></Answer></Request>";

		// Share, dismiss the not-found popup, then tap Share again.
		GameRun run = Run("J55.xml", refused, "", "click Button_User_Info", "wait Object_Profile/Text_User_Name{Guest}", "click Button_Replay", "wait Element_Replay_Data/Button_Share",
			"click Element_Replay_Data/Button_Share", "wait Text_Contents: The replay was not found.", "click UI_Popup/Button_Ok", "click Element_Replay_Data/Button_Share", "wait 1s");

		// A second share request proves the button was still there after the refusal.
		Assert.Equal(2, run.Sent<ProtoLobby_Replay>(EnumPacketGroup.ePacket_Group_Lobby_Replay, 1537).Length);
	}

	[Fact]
	public void L39_AClanMembersBattleIsWatchedFromTheMemberList()
	{
		// the clan's member list of J48 (Arthur in a battle), and the lobby's and room's answers of J39
		XElement watch = XDocument.Load(Path.Combine(GameServer.Folder, "scenarios", "J39.xml")).Root;
		// J39's lobby answers without its Lobby_Friend requests, so the member list that J48 gives
		// is the one used, while the observe answers stay.
		string lobby = string.Concat(watch.Element("Lobby").Elements("Request").Where(r => (string)r.Attribute("group") != "Lobby_Friend"));
		// All of J39's room entries, so the observer's connect and catch-up are answered as in the
		// friend case.
		string room = string.Concat(watch.Element("Room").Elements());

		GameRun run = Run("J48.xml", lobby, room, "click Button_Clan", "wait Text_Online_Member", "click Button_Tab_Member", "wait Element_Member{Arthur}/Button_View",
			"click Element_Member{Arthur}/Button_View", "screen", "click UI_Popup/Button_Yes", "wait UI_Observe_Result", "find UI_Observe_Result");

		run.Shows(0, "/Text_Contents: Watch the game of Arthur?");
		var observe = run.Sent<ProtoLobby_Observe>(EnumPacketGroup.ePacket_Group_Lobby_Observe, 513).Single().proto_observe_request_req;
		// Watching from the member list sends relation eClan, where the friend list sends eFriend.
		Assert.Equal(("Arthur", EnumRelationType.eClan), (observe.user_name, observe.relation_type));
		Assert.Contains("found " + ReplayJobTests.Arena + "UI_Observe_Result(Clone)", run.Output);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AGameThatCannotBeWatchedIsSaidSoInTheLobby(bool roomRefuses)
	{
		// Lobby case: the observe answer carries result 1 and port 0 in place of J39's room
		// server.
		string lobby = roomRefuses ? "" : "<Request group=\"Lobby_Observe\" index=\"513\"><Answer group=\"Lobby_Observe\"><ProtoLobby_Observe><packet_index>1025</packet_index><proto_observe_room_server_info><result><result>1</result></result><port>0</port></proto_observe_room_server_info></ProtoLobby_Observe></Answer></Request>";
		// Room case: the lobby answers as in J39, and the room's connect answer carries result -1.
		string room = roomRefuses ? "<Request group=\"Lobby_Observe\" index=\"1537\"><Answer group=\"Lobby_Observe\"><ProtoLobby_Observe><packet_index>1537</packet_index><proto_observe_connect_res><result><result>-1</result></result></proto_observe_connect_res></ProtoLobby_Observe></Answer></Request>" : "";

		GameRun run = Run("J39.xml", lobby, room, "click Button_Menu_4", "wait Element_Friend_Info{Alice}/Button_View", "click Element_Friend_Info{Alice}/Button_View", "click UI_Popup/Button_Yes",
			"wait Text_Contents: The game cannot be watched.", "screen");

		run.Shows(0, "-- screen: Scene_Lobby");
		run.Shows(0, "UI_Popup(Clone)/UI_Common_Popup/Text_Contents: The game cannot be watched.");
		// The room is contacted only in the room case, and only once; in the lobby case nothing
		// goes to it.
		Assert.Equal(roomRefuses ? 1 : 0, run.Requests.Count(r => r.Server == ServerRole.Room && r.Group == EnumPacketGroup.ePacket_Group_Lobby_Observe));
	}
}
