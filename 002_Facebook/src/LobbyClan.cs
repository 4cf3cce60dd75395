/*
 * Runs the lobby's clan screen. It shows a member view (chat, a roster with live connection
 * states, clan search) or a non-member view (recommended and searched clans), chosen by the
 * server's reply to a clan info request. Activation hooks on_message to lobby-server packets, and
 * on_message passes each packet to the non-member, member and state handlers. The member handler
 * forwards it to the chat, member-manager and replay handlers, and each acts only when its own
 * group parses. Replies fill shared state: clanInfo, clanMembers and the lowercase-keyed
 * clanMemberState. Initialize must run before Activation.
 */
using ProtoBuf;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ProtoBuf.Meta;
using System.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBufLobby_Clan;
using ProtoBufLobby_ClanMember;
using ProtoBufLobby_ClanMemberChat;
using ICSharpCode.SharpZipLib.Zip;
using System.IO.Compression;
using ProtoBufLobby_Replay;
using ICSharpCode.SharpZipLib.GZip;
using System.Text;
using ProtoBufLobby_ClanMemberManager;
using ProtoBufLobby_ClanMemberState;
using ProtoBufManager_Relation;

/// <summary>
/// A MonoBehaviour on the clan screen's root object. Initialize wires the UI once, then Activation
/// and DeActivation open and close the screen together with its network subscriptions.
/// </summary>
public class LobbyClan :MonoBehaviour
{
    /// <summary>
    /// Buffer for the replay being downloaded, sized from the data header reply. It is replaced by
    /// the unpacked bytes before parsing, and FailReplayLoad sets it to null so chunks arriving
    /// after a failure are dropped.
    /// </summary>
    private byte[] recordingData;
    /// <summary>
    /// Total byte count announced in the replay header; the chunk whose end reaches it starts
    /// unpacking and parsing.
    /// </summary>
    int recordingFileSize;
    /// <summary>
    /// Packing of the downloaded replay, set from the file extension: 1 for .zip, 2 for .gz, 0 for
    /// anything else, which is parsed as it arrived.
    /// </summary>
    int fileType;
    /// <summary>
    /// Index into the recording header's player list whose uuid the replay follows. It is set from
    /// the chat card's viewer value when that card's replay button is pressed.
    /// </summary>
    enInt32 viewerArrayIndex = 0;
    /// <summary>
    /// Text fields of the clan info panel, found in MemberInit and filled from the eClan_Info
    /// reply.
    /// </summary>
    TextBinder textClanName = null;
    TextBinder textClanIntroduce = null;
    TextBinder textClanLeader = null;
    TextBinder textClanMemberCount = null;
    TextBinder textClanTrophy = null;
    TextBinder textClanTerms = null;
    TextBinder textClanOnlineMemberCount = null;
    /// <summary>
    /// Hidden templates under the chat and roster tabs. Chat entries are cloned from the first
    /// three; roster rows come from the pool prepared with elementMember.
    /// </summary>
    GameObject elementMemberChat = null;
    GameObject elementUserChat = null;
    GameObject elementBattle = null;
    GameObject elementMember = null;
    ScrollRect scrollClanChat = null;
    ScrollRect scrollMember = null;
    ScrollRect scrollMemberSearchResult = null;
    /// <summary>
    /// Chat send button, disabled while a write request is pending and enabled again by any
    /// eWrite_Chat reply.
    /// </summary>
    Button buttonChat = null;
    /// <summary>
    /// Replay button of the chat card whose replay is loading, kept so the failure paths can enable
    /// it again.
    /// </summary>
    Button buttonReplay = null;
    /// <summary>
    /// Admin button, shown only when the clan info reply gives the user grade 1.
    /// </summary>
    Button buttonAdmin = null;
    TextInputFieldBinder inputMessage = null;
    TextInputFieldBinder inputMemberClanSearch = null;
    /// <summary>
    /// Last clan name searched from the member-side search tab; searching the same text again sends
    /// nothing.
    /// </summary>
    string memberClanSearchText = null;
    /// <summary>
    /// Connection state per member, keyed by the lowercased name so lookups ignore case. It is
    /// filled by the full state check reply and by single-member notices.
    /// </summary>
    Dictionary<string, ProtoCommon.EnumUserConnectionState> clanMemberState = new Dictionary<string, ProtoCommon.EnumUserConnectionState>();

    /// <summary>
    /// Roster rows keyed by the user name exactly as the member list reply gives it. SetMemberState
    /// lowercases these keys to find the matching state.
    /// </summary>
    Dictionary<string, InnerMemberInfo> clanMembers = new Dictionary<string, InnerMemberInfo>();
    /// <summary>
    /// Parts of one roster row that SetMemberState switches on and off, plus the last connection
    /// date shown while the member is offline.
    /// </summary>
    class InnerMemberInfo
    {
        public GameObject go = null;
        public GameObject objectOnline = null;
        public TextBinder textState = null;
        public Button buttonBattle = null;
        public Button buttonView = null;
        public Button buttonBan = null;
        public Image imageFlag = null;
        public string lastConnect = null;

    }

    /// <summary>
    /// SetMemberState overwrites memberCount with the number of entries in clanMemberState;
    /// onlineMemberCount counts the entries that are not eOffline.
    /// </summary>
    int memberCount = 0;
    int onlineMemberCount = 0;
    /// <summary>
    /// Clan grade of the local user from the clan info reply. Grade 1 shows the admin button and
    /// gives other members' rows a working ban button.
    /// </summary>
    enInt32 userGrade = 0;
    /// <summary>
    /// Name chosen for kicking, stored when a ban button is pressed so the eKick_Out reply can
    /// remove and report that member.
    /// </summary>
    enString kickOutUserName = string.Empty;
    /// <summary>
    /// Timeout coroutine of the pending friendly match request; only one request is tracked at a
    /// time.
    /// </summary>
    Coroutine cancelCoroutine = null;

    /// <summary>
    /// Member view tabs by child order under Object_Top_Tab: 0 chat, 1 roster, 2 clan search.
    /// </summary>
    TabControl memberTabs = new TabControl();
    /// <summary>
    /// Handles chat-group packets forwarded from on_protobuf_clan_member_message; it acts only when
    /// the header parses as Lobby_ClanMemberChat.
    /// </summary>
    void on_protobuf_clan_member_chat_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        ProtoLobby_ClanMemberChat package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_ClanMemberChat>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_ClanMemberChat, out success);

        if (success)
        {
            switch ((ProtoLobby_ClanMemberChat.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_ClanMemberChat.EnumPacketIndex.eWrite_Chat:
                    // Enabled again for every write reply whatever the result, so a refused line
                    // still lets the user try again.
                    buttonChat.interactable = true;
                    switch (package.proto_write_chat_res.result.result)
                    {
                        // This server result shows the same text as the local special-character
                        // check in OnButtonWriteMessage.
                        case -4001:
                            {
                                PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), true);
                            }
                            break;

                        case 1:
                            {
                                // On success the input is cleared and the whole list is fetched
                                // again, so the new line appears from the server's list rather
                                // than being added locally.
                                inputMessage.text = string.Empty;
                                RequestChatList();
                            }
                            break;
                    }

                    break;

               case ProtoLobby_ClanMemberChat.EnumPacketIndex.eChat_List_v14:
                    if (package.proto_chat_list_res_v14.result.result == 1)
                    {
                        // Destroy takes effect only at the end of the frame, so removing the old
                        // entries does not disturb this foreach over the content transform.
                        foreach(Transform trans in scrollClanChat.content)
                        {
                            GameObject.Destroy(trans.gameObject);
                        }

                        // AddChatMessage places each new entry first in the content, so the
                        // reply's order is reversed on screen: entry 0 ends up at the bottom.
                        for (int i = 0; i < package.proto_chat_list_res_v14.chat_list.Count; i++)
                        {
                            AddChatMessage(package.proto_chat_list_res_v14.chat_list[i]);
                        }

                        // Layout is forced before and after setting the scroll position, so the
                        // new entries have their sizes and position 0 lands on the bottom of the
                        // content.
                        Canvas.ForceUpdateCanvases();
                        scrollClanChat.verticalNormalizedPosition = 0f;
                        Canvas.ForceUpdateCanvases();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Builds one chat entry. Type 0 is text, drawn as the user's own bubble or as a member bubble;
    /// type 1 is a replay card; any other type adds nothing.
    /// </summary>
    void AddChatMessage(ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14.InnerChat chatInfo)
    {
        // The message is passed through the language controller's filter before it is shown.
        string _msg = Singleton<LanguageController>.Instance.FilteredString(chatInfo.msg);

        if (chatInfo.type == 0) {

            GameObject _object;

            if (chatInfo.is_own == 1) {//is my talk

                _object = GameObject.Instantiate(elementUserChat, scrollClanChat.content, false) as GameObject;
                ExObject.SetActive(_object, true);
                // Placing each entry first is what reverses the reply's order in the content, as
                // described in the chat list handler.
                _object.transform.SetAsFirstSibling();
                LayoutElement _layoutElement = _object.GetComponent<LayoutElement>();

                TextBinder _textChat = TextBinder.FindObjectByName(_object, "Text_Chat");
                _textChat.text = _msg;
                TextBinder _textTime = TextBinder.FindObjectByName(_object, "Text_Time");

                _textTime.text = DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, chatInfo.write_date);

                // The bubble only shrinks to the text and never grows. With a preferred width of
                // 400 and text needing 250, the width becomes 250; text needing 500 leaves it at
                // 400.
                if(_layoutElement.preferredWidth > _textChat.textUGUI.preferredWidth ) {

                    _layoutElement.preferredWidth = _textChat.textUGUI.preferredWidth;
                }

                // A text needing 60 pixels of height gives a bubble 96 tall.
                _layoutElement.preferredHeight = _textChat.textUGUI.preferredHeight + 36;//+ 클랜챗 박스 패딩 36

            } else {

                _object = GameObject.Instantiate(elementMemberChat, scrollClanChat.content, false) as GameObject;
                ExObject.SetActive(_object, true);
                _object.transform.SetAsFirstSibling();
                LayoutElement _layoutElement = _object.GetComponent<LayoutElement>();

                TextBinder _textChat = TextBinder.FindObjectByName(_object, "Text_Chat");
                _textChat.text = _msg;
                TextBinder _textTime = TextBinder.FindObjectByName(_object, "Text_Time");
                

                Image _imagePortrait = ExObject.GetComponentInChild<Image>(_object, "Image_Portrait");
                TextBinder _textName = TextBinder.FindObjectByName(_object, "Text_User_Name");
                Image _imageFlag = ExObject.GetComponentInChild<Image>(_object, "Image_Flag");

                _textTime.text = DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, chatInfo.write_date);

                // Flag 0 hides the flag image. Any other value loads the sprite named by the value
                // padded to four digits, so flag 7 loads 0007.png.
                if (chatInfo.flag == 0) {
                    ExObject.SetActive(_imageFlag.gameObject, false);
                } else {
                    ExObject.SetActive(_imageFlag.gameObject, true);
                    _imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", chatInfo.flag), ResourceLoader.eResourceLocation.External);
                }

                // The hero skin table is indexed by job, then skin, to find the hero index whose
                // portrait is shown.
                _imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[chatInfo.hero_job][chatInfo.hero_skin].heroIndex);
                _textName.text = chatInfo.user_name;

                // 110 pixels of the member bubble are kept beside the text. With 500 preferred and
                // text needing 300, 390 is over 300, so the width becomes 410; text needing 450
                // leaves 500.
                if (_layoutElement.preferredWidth - 110 > _textChat.textUGUI.preferredWidth) {

                    _layoutElement.preferredWidth = _textChat.textUGUI.preferredWidth + 110;
                }

                // A text needing 60 pixels of height gives a member bubble 126 tall.
                _layoutElement.preferredHeight = _textChat.textUGUI.preferredHeight + 36 + 30;//+ 클랜챗 박스 패딩 36, + 이미지 오브젝트 사이즈 30
            }

        } else if (chatInfo.type == 1)

        {
            SetReplayInfo(chatInfo);
        }
    }

    /// <summary>
    /// Builds a replay card from a chat entry whose msg holds JSON. The JSON gives the record and
    /// data sequence numbers, the viewer index, the battle type and two players.
    /// </summary>
    void SetReplayInfo(ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14.InnerChat chatInfo)
    {
        // Type 1 entries carry JSON in msg rather than display text; JsonUtility maps it onto
        // ReplayJson.
        ReplayJson json = JsonUtility.FromJson<ReplayJson>(chatInfo.msg);
        
        GameObject _object = GameObject.Instantiate(elementBattle, scrollClanChat.content, false) as GameObject;
        ExObject.SetActive(_object, true);
        _object.transform.SetAsFirstSibling();

        // This local hides the buttonReplay field; OnReplayButton copies the pressed button into
        // the field. The lambda captures json, so each card keeps its own sequence numbers.
        Button buttonReplay = ExObject.GetComponentInChild<Button>(_object, "Button_View");
        buttonReplay.onClick.AddListener(delegate () { OnReplayButton(buttonReplay, json.record_seq, json.data_seq, json.viewer); });
        // A chat entry whose data_seq is 0 gets no visible view button, so no replay can be
        // requested from that card.
        if (chatInfo.data_seq == 0) {
            ExObject.SetActive(buttonReplay.gameObject, false);
        }

        GameObject _player1Object = ExObject.FindChild(_object, "Object_Player_1");
        GameObject _player2Object = ExObject.FindChild(_object, "Object_Player_2");

        TextBinder _textName = TextBinder.FindObjectByName(_object, "Text_User_Name");
        TextBinder _textHit = TextBinder.FindObjectByName(_object, "Text_Hit");
        TextBinder _textTime = TextBinder.FindObjectByName(_object, "Text_Time");

        // The uploader's name is coloured and followed by a smaller localized label; the view
        // count goes on the next text.
        _textName.text = string.Format("<color=#D9B45CFF>{0}</color> <size=15>{1}</size>", chatInfo.user_name, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10001"));
        _textHit.text = string.Format("{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10002"),chatInfo.view_count);
        _textTime.text = DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, chatInfo.write_date);
        // Only the first two players of the JSON are shown, so its player array needs at least two
        // entries.
        SetReplayPlayerInfo(json.player[0], _player1Object, json.battle_type);
        SetReplayPlayerInfo(json.player[1], _player2Object, json.battle_type);
    }
    
    /// <summary>
    /// Fills one player panel of a replay card. Trophies are shown only for battle type values 41
    /// and 42; for any other value the trophy object is hidden.
    /// </summary>
    void SetReplayPlayerInfo(PlayerJson player, GameObject playerObject, int battleType)
    {
        Image _imagePortrait = ExObject.GetComponentInChild<Image>(playerObject, "Image_Portrait");
        TextBinder _textName = TextBinder.FindObjectByName(playerObject, "Text_Name");
        TextBinder _textClanName = TextBinder.FindObjectByName(playerObject, "Text_Clan_Name");
        Image _imageFlag = ExObject.GetComponentInChild<Image>(playerObject, "Image_Flag");

        _imagePortrait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[player.job][player.skin].heroIndex);
        _textName.text = player.name;
        _textClanName.text = player.clan;

        if (battleType != 41 
            && battleType != 42) {

            ExObject.SetActive(ExObject.FindChild(playerObject, "Object_Trophy"), false);
        } else {

            TextBinder _textTrophy = TextBinder.FindObjectByName(playerObject, "Text_Trophy");
            _textTrophy.text = player.trophy.ToString();
        }

        if (player.flag == 0) {
            ExObject.SetActive(_imageFlag.gameObject, false);
        } else {
            ExObject.SetActive(_imageFlag.gameObject, true);
            _imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", player.flag), ResourceLoader.eResourceLocation.External);
        }
    }

    /// <summary>
    /// Starts a replay download. The pressed button is disabled and remembered, and the viewer
    /// index is stored. Two requests then go to the lobby server: an eReplayView request on the
    /// chat group with the record sequence, and a replay-group data request with the data sequence.
    /// The header and chunk replies to the second request are handled in
    /// on_room_server_protobuf_message.
    /// </summary>
    void OnReplayButton(Button button, int recordIndex, int replayIndex, int viewer)
    {
        button.interactable = false;

        buttonReplay = button;
        viewerArrayIndex = viewer;
      
        // Loading stays up until the replay plays or a failure path hides it.
        LoadingProgress.Show();

        // Lobby_ClanMemberChat
        {
            ProtoLobby_ClanMemberChat package = new ProtoLobby_ClanMemberChat();
            package.packet_index = (int)ProtoLobby_ClanMemberChat.EnumPacketIndex.eReplayView;
            package.proto_replay_view_req = new ProtoLobby_ClanMemberChat.ProtoReplayView_Req();
            package.proto_replay_view_req.seq = recordIndex;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMemberChat, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }

        // replay server
        {
            ProtoLobby_Replay package = new ProtoLobby_Replay();
            package.packet_index = (int)ProtoLobby_Replay.EnumPacketIndex.eReplay_Data;
            package.proto_replay_data_req = new ProtoLobby_Replay.ProtoReplayData_Req();
            package.proto_replay_data_req.identifier = replayIndex;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_Replay, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }

    }

    /// <summary>
    /// Validates and sends a chat line. The text must be non-empty, at most 80 characters (81 is
    /// refused) and must pass CheckSpecialChar2. Each failure shows its own popup and sends
    /// nothing.
    /// </summary>
    void OnButtonWriteMessage()
    {
        if(string.IsNullOrEmpty(inputMessage.text)) {

            PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10001"), true);
            return;
        } else if(inputMessage.text.Length <= 0 || inputMessage.text.Length > 80) {
            PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10002"), true);
            return;
        } else if (Singleton<LanguageController>.Instance.CheckSpecialChar2(inputMessage.text)) {
            PopupMessage.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"), true);
            return;
        }

        string message = inputMessage.text;
        // Stays disabled until the eWrite_Chat reply arrives, so a second click cannot send the
        // same line twice.
        buttonChat.interactable = false;

        // Req
        {
            ProtoLobby_ClanMemberChat package = new ProtoLobby_ClanMemberChat();
            package.packet_index = (int)ProtoLobby_ClanMemberChat.EnumPacketIndex.eWrite_Chat;
            package.proto_write_chat_req = new ProtoLobby_ClanMemberChat.ProtoWriteChat_Req();
            package.proto_write_chat_req.msg = message;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMemberChat, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);

        }

        GoogleAnalyticsHelper.LogEvent("PlayEvent", "ClanChat", string.Empty, 0);

    }

   
    
    /// <summary>
    /// Always asks for page 1; the reply replaces every entry in the chat scroll view.
    /// </summary>
    void RequestChatList()
    {
        // Req
        {
            ProtoLobby_ClanMemberChat package = new ProtoLobby_ClanMemberChat();
            package.packet_index = (int)ProtoLobby_ClanMemberChat.EnumPacketIndex.eChat_List_v14;
            package.proto_chat_list_req_v14 = new ProtoLobby_ClanMemberChat.ProtoChatList_Req_v14();
            package.proto_chat_list_req_v14.page = 1;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMemberChat, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    /// <summary>
    /// Handles replay-group packets; it is public and is also reached through
    /// on_protobuf_clan_member_message. The header reply sizes the buffer, and each data reply
    /// copies one chunk into place. The chunk that reaches the announced size triggers unpacking,
    /// parsing and playback.
    /// </summary>
    public void on_room_server_protobuf_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        ProtoLobby_Replay package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Replay>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_Replay, out success);

        if (success)
        {
            switch ((ProtoLobby_Replay.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_Replay.EnumPacketIndex.eReplay_Data_Header:
                    switch(package.proto_replay_data_header_res.result.result) {

                        case 1:
                            {
                                // A negative size fails the load; zero is accepted and gives an
                                // empty buffer.
                                int totalSize = package.proto_replay_data_header_res.total_size;
                                if (totalSize < 0)
                                {
                                    FailReplayLoad();
                                    break;
                                }
                                recordingData = new byte[totalSize];
                                recordingFileSize = totalSize;
                                // Only the end of the extension is checked, so a name ending in
                                // .rec.zip counts as zip.
                                if (package.proto_replay_data_header_res.file_extension.EndsWith(".zip"))
                                {
                                    fileType = 1;
                                }
                                else if (package.proto_replay_data_header_res.file_extension.EndsWith(".gz"))
                                {
                                    fileType = 2;
                                }
                                else
                                {
                                    fileType = 0;
                                }
                                // Sets SharpZipLib's code page for entry names to UTF-8 before any
                                // archive from this download is opened.
                                ZipStrings.CodePage = Encoding.UTF8.CodePage;
                            }
                            break;

                        // This result and -2 hide loading and enable the button like the default
                        // branch, but each shows its own popup; -2 adds the result's code field to
                        // the error text.
                        case -108030001:
                            {
                                LoadingProgress.Hide();
                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_content_10007"), Popup.ButtonKind.eOne_Button, null);

                                buttonReplay.interactable = true;  
                            }
                            break;

                        case -2:
                            {
                                LoadingProgress.Hide();
                                buttonReplay.interactable = true;
                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}(DB:{1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"),package.proto_replay_data_header_res.result.code));
                            }
                            break;
                        // Any other result shows the generic error with the numeric result
                        // appended.
                        default:
                            {
                                LoadingProgress.Hide();
                                buttonReplay.interactable = true;
                                PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format("{0}({1})", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"), package.proto_replay_data_header_res.result.result));
                            }
                            break;
                    }
                    
                    break;

                case ProtoLobby_Replay.EnumPacketIndex.eReplay_Data:
                    
                    // No buffer means no header arrived or a failure reset it, so the chunk is
                    // ignored.
                    if(recordingData == null)
                    {
                        return;
                    }

                    int chunkOffset = package.proto_replay_data_res.offset;
                    int chunkSize = package.proto_replay_data_res.current_size;
                    byte[] chunkData = package.proto_replay_data_res.recording_data;
                    // Range check before copying. Comparing chunkOffset with Length minus
                    // chunkSize avoids adding two ints that could overflow. With a 1000-byte
                    // buffer, offset 900 with size 100 passes (900 is not over 900), while offset
                    // 950 with size 100 fails. A declared size larger than the bytes actually sent
                    // also fails.
                    if (chunkOffset < 0 || chunkSize < 0 || chunkData == null || chunkSize > chunkData.Length || chunkOffset > recordingData.Length - chunkSize)
                    {
                        FailReplayLoad();
                        return;
                    }

                    // Each chunk is placed at its own offset, so chunks may arrive in any order as
                    // long as the one reaching the end comes last.
                    Array.Copy(chunkData, 0, recordingData, chunkOffset, chunkSize);



                    // Completion is judged from where this chunk ends. With 1000 bytes sent as
                    // 0+400, 400+400 and 800+200, the third reply gives 1000 and starts decoding.
                    int downloadSize = package.proto_replay_data_res.offset + package.proto_replay_data_res.current_size;
                    if (downloadSize >= recordingFileSize)
                    {

                        // A zip is searched for its first file entry ending in .rec, which
                        // replaces recordingData. If none matches, recordingData still holds the
                        // downloaded bytes and parsing runs on those.
                        if (fileType == 1)
                        {
                            Stream strm = new MemoryStream(recordingData);
                            // create zip file from memory stream
                            ICSharpCode.SharpZipLib.Zip.ZipFile zf = new ICSharpCode.SharpZipLib.Zip.ZipFile(strm);
                            // zip contains entries

                            foreach (ZipEntry zipEntry in zf)
                            {
                                if (zipEntry.IsFile)
                                {
                                    string entryFileName = zipEntry.Name;
                                    if (entryFileName.EndsWith(".rec"))
                                    {
                                        long entrySize = zipEntry.Size;
                                        // A negative entry size, or one too large for an
                                        // int-indexed array, fails the load.
                                        if (entrySize < 0 || entrySize > int.MaxValue)
                                        {
                                            FailReplayLoad();
                                            return;
                                        }
                                        // From here recordingData holds the extracted entry and
                                        // the archive bytes are no longer referenced by it.
                                        recordingData = new byte[entrySize];
                                        Stream zipStream = zf.GetInputStream(zipEntry);
                                        int totalRead = 0;
                                        // Read may return fewer bytes than asked for, so this
                                        // loops until the buffer is full. A read of 0 stops early
                                        // and leaves the remaining bytes zero.
                                        while (totalRead < recordingData.Length)
                                        {
                                            int readCount = zipStream.Read(recordingData, totalRead, recordingData.Length - totalRead);
                                            if (readCount <= 0)
                                            {
                                                break;
                                            }
                                            totalRead += readCount;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else if (fileType == 2)
                        {
                            // A gzip file is inflated through a 4 KB copy buffer into a memory
                            // stream, and that stream's bytes replace recordingData.
                            byte[] buffer = new byte[4096];
                            using (Stream inputStream = new MemoryStream(recordingData))
                            using (GZipInputStream gzipStream = new GZipInputStream(inputStream))
                            using (MemoryStream tempStream = new MemoryStream())
                            {
                                ICSharpCode.SharpZipLib.Core.StreamUtils.Copy(gzipStream, tempStream, buffer);
                                recordingData = tempStream.ToArray();
                            }
                        }
                        // A fresh Replayer replaces any earlier one in StaticVariable before
                        // events are queued.
                        StaticVariable.rePlayer = new Replayer();
                        int offset = 0;

                        // header
                        {
                            int size = 0;
                            ProtoLobby_Replay.ProtoRecordingHeader parse = new ProtoLobby_Replay.ProtoRecordingHeader();
                            // The recording starts with three 4-byte values that are skipped, then
                            // a 4-byte length and that many bytes of protobuf header. The header
                            // length therefore sits at byte 12 and the header itself starts at
                            // byte 16.
                            offset += 4;// save index
                            offset += 4;// time
                            offset += 4;// data size

                            if (recordingData.Length - offset < 4)
                            {
                                FailReplayLoad();
                                return;
                            }
                            // BitConverter reads the int in the platform's byte order.
                            size = BitConverter.ToInt32(recordingData, offset);
                            offset += 4;
                            // A header length of 50 needs at least 50 bytes after offset 16;
                            // otherwise the load fails before the stream is opened.
                            if (size < 0 || size > recordingData.Length - offset)
                            {
                                FailReplayLoad();
                                return;
                            }
                            using (Stream strem = new MemoryStream(recordingData, offset, size))
                            {
                                ProtocolUtility.protoBufSerializer.Deserialize(strem, parse, typeof(ProtoLobby_Replay.ProtoRecordingHeader), size);
                                offset += size;

                                // The viewer index chosen from the chat card picks whose uuid the
                                // replay follows, and it must lie inside the header's player list.
                                int viewerIndex = viewerArrayIndex;
                                if (parse.players == null || viewerIndex < 0 || viewerIndex >= parse.players.Count)
                                {
                                    FailReplayLoad();
                                    return;
                                }
                                // Only this uuid is kept from the parsed header.
                                StaticVariable.rePlayer.userUUID = parse.players[viewerIndex].uuid;
                            }
                        }

                        // body
                        while (offset < recordingData.Length)
                        {
                            // Each event is group, time and length as 4-byte ints, followed by
                            // length bytes of data. An event with length 20 at offset 100 spans
                            // bytes 100 to 131, and the next starts at 132. Fewer than 12 bytes
                            // before an event fails the load, and the loop ends cleanly only when
                            // offset lands exactly on the end.
                            if (recordingData.Length - offset < 12)
                            {
                                FailReplayLoad();
                                return;
                            }

                            Replayer.EventData replayerData = new Replayer.EventData();

                            replayerData.group = BitConverter.ToInt32(recordingData, offset);
                            offset += 4;
                            replayerData.time = BitConverter.ToInt32(recordingData, offset);
                            offset += 4;
                            int length = BitConverter.ToInt32(recordingData, offset);
                            offset += 4;
                            if (length < 0 || length > recordingData.Length - offset)
                            {
                                FailReplayLoad();
                                return;
                            }
                            replayerData.data = new byte[length];
                            Array.Copy(recordingData, offset, replayerData.data, 0, length);
                            offset += length;

                            // Events are queued in file order, and playback starts only after
                            // every event has been parsed.
                            StaticVariable.rePlayer.queueData.Add(replayerData);
                        }

                        // Loading is hidden and the clan screen deactivated, which also drops its
                        // packet subscription, before playback starts.
                        LoadingProgress.Hide();

                        DeActivation();
                        StaticVariable.rePlayer.Play();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Shared failure path. Dropping the buffer makes later chunks of the same download be ignored,
    /// and the remembered replay button is enabled again if one was pressed.
    /// </summary>
    void FailReplayLoad()
    {
        recordingData = null;
        LoadingProgress.Hide();
        if (buttonReplay != null)
        {
            buttonReplay.interactable = true;
        }
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "error_10001"));
    }

    /// <summary>
    /// Builds the member view: its tabs, the info panel, the chat tab, the roster tab with its
    /// pooled row template and the search tab. rootMember must already be set, as Initialize does.
    /// Object_Top_Tab needs at least three children, because tabs 0 to 2 are given content roots.
    /// </summary>
    void MemberInit()
    {
        // Create tab
        GameObject goMemberTabRoot = ExObject.FindChild(rootMember, "Object_Top_Tab");
        for (int i = 0; i < goMemberTabRoot.transform.childCount; i++)
        {
            GameObject goMemberTabElement = goMemberTabRoot.transform.GetChild(i).gameObject;

            // tab is declared inside the loop, so each click handler captures its own TabInfo and
            // seq.
            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.changer = new TabInfo.Changer(goMemberTabElement);

            Button buttonMemberTab = goMemberTabElement.GetComponent<Button>();
            buttonMemberTab.onClick.AddListener(delegate () {

                // Clicking the current tab does nothing, so no request is repeated. The chat tab
                // reloads the chat and the roster tab rebuilds the roster; the search tab sends
                // nothing until a search is made.
                if(tab.seq == memberTabs.curTabIndex) {
                    return;
                }

                memberTabs.Select(tab.seq);

                switch (tab.seq)
                {
                    case 0:
                        RequestChatList();
                        break;

                    case 1:
                        RefreshMemberList();
                        break;
                }
            });
            memberTabs.Add(tab);
        }

        memberTabs[0].contentsRoot = ExObject.FindChild(rootMember, "Object_Clan_Chat");
        memberTabs[1].contentsRoot = ExObject.FindChild(rootMember, "Object_Clan_Member");
        memberTabs[2].contentsRoot = ExObject.FindChild(rootMember, "Object_Search_Results");
        memberTabs.Select(0);


        //------------------- Member Menu
        GameObject goClanMenu = ExObject.FindChild(rootMember, "Object_Clan_Menu");

        GameObject goMemberClanInfo = ExObject.FindChild(goClanMenu, "Object_Clan_Info");
        Button buttonClanDropOut = ExObject.GetComponentInChild<Button>(goClanMenu, "Button_Clan_Drop_Out");
        buttonClanDropOut.onClick.AddListener(OnButtonClanDropOut);
        buttonAdmin = ExObject.GetComponentInChild<Button>(goClanMenu, "Button_Clan_Admin");
        buttonAdmin.onClick.AddListener(OnButtonAdmin);
        // Hidden until a clan info reply shows that the user's grade is 1.
        ExObject.SetActive(buttonAdmin.gameObject, false);

        textClanName = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Clan_Name");
        textClanIntroduce = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Introduce");
        textClanLeader = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Leader_Name");
        textClanMemberCount = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Member_Count");
        textClanTrophy = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Clan_Trophy");
        textClanTerms = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Terms");
        textClanOnlineMemberCount = TextBinder.FindObjectByName(goMemberClanInfo, "Text_Online_Member");
        // Stays empty until SetMemberState writes the online count.
        textClanOnlineMemberCount.text = string.Empty;

        //memberTabs[0]:clanchat
        GameObject goMemberChat = memberTabs[0].contentsRoot;
        elementMemberChat = ExObject.FindChild(goMemberChat, "Element_Member_Chat");
        elementUserChat = ExObject.FindChild(goMemberChat, "Element_User_Chat");
        elementBattle = ExObject.FindChild(goMemberChat, "Element_Battle");
        scrollClanChat = ExObject.GetComponentInChild<ScrollRect>(goMemberChat, "Scroll View");
        ExObject.SetActive(elementMemberChat, false);
        ExObject.SetActive(elementUserChat, false);
        ExObject.SetActive(elementBattle, false);
        inputMessage = TextInputFieldBinder.FindObjectByName(goMemberChat, "InputField_Message");
        buttonChat = ExObject.GetComponentInChild<Button>(goMemberChat, "Button_Confirm");
        buttonChat.onClick.AddListener(delegate()
        {
            OnButtonWriteMessage();
        });



        //memberTabs[1]:member
        GameObject goMember = memberTabs[1].contentsRoot;
        elementMember = ExObject.FindChild(goMember, "Element_Member");
        // The row template is handed to the pool before it is hidden; roster rows are later popped
        // from this pool and pushed back to it.
        Singleton<LobbyObjectManager>.Instance.Prepare(LobbyObjectManager.eObjectType.Clan_Member, elementMember);
        ExObject.SetActive(elementMember, false);

        scrollMember = ExObject.GetComponentInChild<ScrollRect>(goMember, "Scroll View");

        //memberTabs[2]:clan search
        GameObject goMemberClanSearch = memberTabs[2].contentsRoot;
        scrollMemberSearchResult = ExObject.GetComponentInChild<ScrollRect>(goMemberClanSearch, "Scroll_View");

        inputMemberClanSearch = TextInputFieldBinder.FindObjectByName(goMemberClanSearch, "InputField_Word");
        Button buttonMemberSearch = ExObject.GetComponentInChild<Button>(goMemberClanSearch, "Button_Search");
        buttonMemberSearch.onClick.AddListener(OnButtonMemberClanSearch);
    }

    /// <summary>
    /// Shows the member view and starts OnTimer every 5 seconds, first after 5 seconds; OnTimer
    /// sends a request only while the roster tab is open.
    /// </summary>
    void MemberActivation()
    {
        ExObject.SetActive(rootMember, true);
        ExObject.SetActive(rootNonmember, false);
        
        ExObject.SetActive(buttonAdmin.gameObject, false);
        buttonChat.interactable = true;

        InvokeRepeating("OnTimer", 5.0f, 5.0f);
    }

    /// <summary>
    /// Stops the polling started by MemberActivation; DeActivation calls it.
    /// </summary>
    void MemberDeActivation()
    {
       CancelInvoke("OnTimer");
    }

    /// <summary>
    /// Runs every 5 seconds while polling is on; on the chat and search tabs it does nothing.
    /// </summary>
    void OnTimer()
    {
        if (memberTabs.curTabIndex == 1)
        {
            CheckClanMemberState();
        }
    }

    /// <summary>
    /// Last clan info reply. OnButtonAdmin hands it to the edit popup and ModifyClanInfo changes
    /// it, so both need a member reply to have arrived first.
    /// </summary>
    ProtoLobby_ClanMember.ProtoClanInfo_Res.InnerClanInfo clanInfo = null;
    /// <summary>
    /// Handles member-group packets, then passes the same header to the chat, member-manager and
    /// replay handlers. Those three are reached only through here.
    /// </summary>
    void on_protobuf_clan_member_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        ProtoLobby_ClanMember package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_ClanMember>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_ClanMember, out success);

        if (success)
        {
            switch ((ProtoLobby_ClanMember.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_ClanMember.EnumPacketIndex.eClan_Info:

                    switch (package.proto_clan_info_res.result.result)
                    {
                        // Result 1 means the user is in a clan. The member view is shown and
                        // filled, member states are requested, and the chat reloads if its tab is
                        // open.
                        case 1:
                            {
                                MemberActivation();

                                clanInfo = package.proto_clan_info_res.clan_info;
                                textClanName.text = clanInfo.name;
                                textClanIntroduce.text = Singleton<LanguageController>.Instance.FilteredString(clanInfo.introduce);
                                textClanLeader.text = clanInfo.leader_name;
                                textClanMemberCount.text = string.Format("{0} / {1}", clanInfo.member_count, clanInfo.limit_member_count);
                                textClanTrophy.text = clanInfo.clan_trophy.ToString();
                                textClanTerms.text = clanInfo.terms.ToString();
                                // SetMemberState, called below, replaces this count with the
                                // number of known states.
                                memberCount = clanInfo.member_count;

                                userGrade = package.proto_clan_info_res.user_grade;
                                if (userGrade == 1)
                                {
                                    ExObject.SetActive(buttonAdmin.gameObject, true);
                                }
                                else
                                {
                                    ExObject.SetActive(buttonAdmin.gameObject, false);
                                }

                                SetMemberState();
                                StaticVariable.clanName = clanInfo.name;

                                CheckClanMemberState();

                                if (memberTabs.curTabIndex == 0)
                                {
                                    RequestChatList();
                                }

                                // Setting isMember here lets state packets through;
                                // on_protobuf_clan_member_state_message ignores them while it is
                                // false.
                                isMember = true;
                            }
                            break;

                        // This result switches to the non-member view and requests the recommended
                        // clans for tab 0; any result not handled here leaves the screen
                        // unchanged.
                        case -110010001:
                            {
                                NonMemberActivation();
                                RequestClanList();

                                isMember = false;
                            }
                            break;
                    }

                    break;

                case ProtoLobby_ClanMember.EnumPacketIndex.eMember_List_v14:

                    if(package.proto_member_list_res_v14.result.result == 1)
                    {
                        package.proto_member_list_res_v14.member_list.Sort(delegate (ProtoLobby_ClanMember.ProtoMemberList_Res_v14.InnerMember obj1, ProtoLobby_ClanMember.ProtoMemberList_Res_v14.InnerMember obj2)
                        {
                            // Comparing obj2 with obj1 sorts the roster by trophy from high to
                            // low.
                            return obj2.trophy.CompareTo(obj1.trophy);
                        });

                        // Ranks are dense: rank grows only when a member has fewer trophies than
                        // the one before. Trophies 500, 500, 400 and 300 give ranks 1, 1, 2 and 3.
                        int rank = 1;
                        for (int i = 0; i < package.proto_member_list_res_v14.member_list.Count; i++)
                        {
                            // Copied into a local each iteration so every button handler below
                            // captures its own name.
                            string userName = package.proto_member_list_res_v14.member_list[i].user_name;

                            // Rows come from the pool, so parts hidden for an earlier member may
                            // arrive hidden; RefreshMemberList switches them back on before
                            // returning the rows.
                            GameObject _object = Singleton<LobbyObjectManager>.Instance.Pop(LobbyObjectManager.eObjectType.Clan_Member, scrollMember.content, false);
                            ExObject.SetActive(_object, true);
                            

                            GameObject objectBox = ExObject.FindChild(_object, "Object_Box");

                            GameObject objectUserInfo = ExObject.FindChild(objectBox, "Object_User_Info");
                            Image imagePortait = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Portrait");
                            imagePortait.sprite = StaticVariable.GetHeroPortrait(Singleton<TableManager>.Instance.heroSkinList[package.proto_member_list_res_v14.member_list[i].hero_job][package.proto_member_list_res_v14.member_list[i].hero_skin].heroIndex);

                            TextBinder textUserName = TextBinder.FindObjectByName(objectUserInfo, "Text_User_Name");
                            textUserName.text = package.proto_member_list_res_v14.member_list[i].user_name;


                            TextBinder textMemberGrade = TextBinder.FindObjectByName(objectUserInfo, "Text_Member_Grade");
                            // Grade 1 gets the clan_10004 label; every other grade gets
                            // clan_10003.
                            if (package.proto_member_list_res_v14.member_list[i].grade == 1)
                            {
                                textMemberGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10004");
                            }
                            else
                            {
                                textMemberGrade.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10003");
                            }

                            Image imageFlag = ExObject.GetComponentInChild<Image>(objectUserInfo, "Image_Flag");
                            if (package.proto_member_list_res_v14.member_list[i].flag == 0) {
                                ExObject.SetActive(imageFlag.gameObject, false);
                            }
                            else {
                                ExObject.SetActive(imageFlag.gameObject, true);
                                imageFlag.sprite = ResourceLoader.Load<Sprite>("Flags", "Flags", string.Format("{0:0000}.png", package.proto_member_list_res_v14.member_list[i].flag), ResourceLoader.eResourceLocation.External);
                            }


                            TextBinder textTrophy = TextBinder.FindObjectByName(objectBox, "Text_Trophy");
                            textTrophy.text = package.proto_member_list_res_v14.member_list[i].trophy.ToString();
                            
                            if (i > 0)
                            {
                                if (package.proto_member_list_res_v14.member_list[i - 1].trophy > package.proto_member_list_res_v14.member_list[i].trophy)
                                {
                                    rank++;
                                }
                            }

                            Image imageMedal = ExObject.GetComponentInChild<Image>(objectBox, "Image_Medal");
                            // Ranks 1 to 3 load medal sprites whose names end in 1401, 1402 and
                            // 1403; rank 4 and below share the 1404 sprite.
                            if (rank < 4)
                            {
                                imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", string.Format("sprite_9011_140{0}.png", rank), ResourceLoader.eResourceLocation.External);
                            }
                            else
                            {
                                imageMedal.sprite = ResourceLoader.Load<Sprite>("Sprite", "Sprite", "sprite_9011_1404.png", ResourceLoader.eResourceLocation.External);
                            }


                            TextBinder textRank = TextBinder.FindObjectByName(imageMedal.gameObject, "Text_Rank");
                            textRank.text = rank.ToString();


                            Button buttonBan = ExObject.GetComponentInChild<Button>(_object, "Button_Ban");
                            // Ban buttons work only for a grade 1 user and never on the user's own
                            // row, with names compared case-insensitively. The button is not
                            // activated here; a pooled row shows it only because RefreshMemberList
                            // switched it back on.
                            if (userGrade == 1)
                            {
                                if (StaticVariable.userName.ToString().Equals(textUserName.text, StringComparison.OrdinalIgnoreCase))
                                {
                                    ExObject.SetActive(buttonBan.gameObject, false);
                                }
                                else
                                {
                                    // Listeners are cleared first because pooled rows keep the
                                    // handlers from their previous member.
                                    buttonBan.onClick.RemoveAllListeners();
                                    buttonBan.onClick.AddListener(delegate ()
                                    {
                                        OnButtonKickOut(userName);
                                    });
                                   
                                }
                            }
                            else
                            {
                                ExObject.SetActive(buttonBan.gameObject, false);
                            }

                            InnerMemberInfo _innerInfo = new InnerMemberInfo();
                            _innerInfo.go = _object;
                            _innerInfo.buttonBan = buttonBan;
                            _innerInfo.imageFlag = imageFlag;
                            _innerInfo.objectOnline = ExObject.FindChild(objectBox, "Image_Online");
                            _innerInfo.buttonBattle = ExObject.GetComponentInChild<Button>(_object, "Button_Match");
                            _innerInfo.buttonView = ExObject.GetComponentInChild<Button>(_object, "Button_View");
                            _innerInfo.buttonBattle.onClick.RemoveAllListeners();
                            _innerInfo.buttonView.onClick.RemoveAllListeners();
                            _innerInfo.buttonBattle.onClick.AddListener(delegate ()  { OnButtonBattle(userName); });
                            _innerInfo.buttonView.onClick.AddListener(delegate ()  { OnButtonView(userName); });
                            
                            _innerInfo.textState = TextBinder.FindObjectByName(_object, "Text_Status");
                            _innerInfo.lastConnect = package.proto_member_list_res_v14.member_list[i].last_connect_date;

                            // All state parts start hidden; SetMemberState shows the right ones
                            // once states are known.
                            ExObject.SetActive(_innerInfo.objectOnline, false);
                            ExObject.SetActive(_innerInfo.buttonBattle.gameObject, false);
                            ExObject.SetActive(_innerInfo.buttonView.gameObject, false);
                            ExObject.SetActive(_innerInfo.textState.gameObject, false);

                            Button buttonProfile = objectBox.GetComponent<Button>();
                            buttonProfile.onClick.RemoveAllListeners();
                            // Opening a profile hides this screen without deactivating it, and
                            // Show is set as the way back. The screen therefore reappears as it
                            // was, with its subscriptions still in place.
                            buttonProfile.onClick.AddListener(delegate ()
                            {
                                Hide();
                                SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.Activation(userName, null);
                                SingletonMonoBehaviour<LobbyManager>.Instance.lobbyProfile.returnPlace = Show;
                            });

                            // Dictionary.Add throws on a repeated key, so clanMembers must be
                            // cleared, as RefreshMemberList does, before a new reply is drawn.
                            clanMembers.Add(package.proto_member_list_res_v14.member_list[i].user_name, _innerInfo);
                        }
                        // Applies the states already known to the newly built rows.
                        SetMemberState();
                    }
                    break;


                // After leaving, the stored clan name is cleared and clan info is requested again,
                // so the screen is rebuilt from the server's reply.
                case ProtoLobby_ClanMember.EnumPacketIndex.eDrop_Out:
                    if (package.proto_drop_out_res.result.result == 1)
                    {
                        StaticVariable.clanName = string.Empty;
                        RequestClanInfo();
                    }
                    break;

                // Member-side search results fill the search tab's scroll view with clones of
                // elementClanInfo; tapping one opens the clan popup in its member form.
                case ProtoLobby_ClanMember.EnumPacketIndex.eClan_List:

                    switch (package.proto_clan_list_res.result.result)
                    {
                        case 1:
                            {
                                foreach (Transform trans in scrollMemberSearchResult.content)
                                {
                                    GameObject.Destroy(trans.gameObject);
                                }

                                for (int i = 0; i < package.proto_clan_list_res.clan_list.Count; i++)
                                {
                                    GameObject _object = GameObject.Instantiate(elementClanInfo, scrollMemberSearchResult.content, false) as GameObject;
                                    ExObject.SetActive(_object, true);

                                    TextBinder _textClanName = TextBinder.FindObjectByName(_object, "Text_Clan_Name");
                                    TextBinder _textMemberCount = TextBinder.FindObjectByName(_object, "Text_Clan_Member_Count");
                                    TextBinder _textTrophy = TextBinder.FindObjectByName(_object, "Text_Trophy");


                                    _textClanName.text = package.proto_clan_list_res.clan_list[i].name;
                                    _textMemberCount.text = string.Format("{0} / {1}", package.proto_clan_list_res.clan_list[i].member_count, package.proto_clan_list_res.clan_list[i].limit_member_count);
                                    _textTrophy.text = package.proto_clan_list_res.clan_list[i].clan_trophy.ToString();

                                    Button button = _object.GetComponent<Button>();
                                    string clanName = package.proto_clan_list_res.clan_list[i].name;
                                    button.onClick.AddListener(delegate () { OnButtonClanElementMember(clanName); });
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        // Forwarding happens whether or not the header parsed as a member packet.
        on_protobuf_clan_member_chat_message(protoHeader);
        on_protobuf_clan_member_manager_message(protoHeader);
        on_room_server_protobuf_message(protoHeader);
    }

    /// <summary>
    /// Handles member-manager packets; only a successful kick-out reply is acted on.
    /// </summary>
    void on_protobuf_clan_member_manager_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        ProtoLobby_ClanMemberManager package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_ClanMemberManager>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_ClanMemberManager, out success);

        if (success)
        {
            switch ((ProtoLobby_ClanMemberManager.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_ClanMemberManager.EnumPacketIndex.eKick_Out:

                    if (package.proto_kick_out_res.result.result == 1)
                    {
                        // State keys are lowercase, so the stored name is lowercased to match.
                        clanMemberState.Remove(kickOutUserName.ToString().ToLower());

                        string _template_msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10005");
                        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(_template_msg, kickOutUserName.ToString()), Popup.ButtonKind.eOne_Button, null);

                        // Clan info and the roster are both fetched again, so the counts and rows
                        // no longer include the removed member.
                        RequestClanInfo();
                        RefreshMemberList();
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Handles state packets only while isMember is true, so state traffic is dropped for
    /// non-members and before the member reply arrives.
    /// </summary>
    void on_protobuf_clan_member_state_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        if(isMember == false) {
            return;
        }

        bool success;

        ProtoLobby_ClanMemberState package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_ClanMemberState>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_ClanMemberState, out success);

        if (success)
        {
            switch ((ProtoLobby_ClanMemberState.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_ClanMemberState.EnumPacketIndex.eCheckMemberState:
                    // A full check reply rebuilds the map, and a name repeated in it keeps its
                    // last state. SetMemberState runs even when the result is not 1, redrawing
                    // from whatever the map holds.
                    if (package.proto_check_member_state_res.result.result == 1)
                    {
                        clanMemberState.Clear();
                        for (int i = 0; i < package.proto_check_member_state_res.member_state.Count; i++)
                        {
                            if (clanMemberState.ContainsKey(package.proto_check_member_state_res.member_state[i].member_name.ToLower()))
                            {
                                clanMemberState[package.proto_check_member_state_res.member_state[i].member_name.ToLower()] = package.proto_check_member_state_res.member_state[i].state;
                            }
                            else
                            {
                                clanMemberState.Add(package.proto_check_member_state_res.member_state[i].member_name.ToLower(), package.proto_check_member_state_res.member_state[i].state);
                            }
                        }
                    }

                    SetMemberState();
                    break;

                // A single-member notice inserts or updates one name, so a notice for a name
                // missing from the roster still changes the counts.
                case ProtoLobby_ClanMemberState.EnumPacketIndex.eMemberState:
                    if (clanMemberState.ContainsKey(package.proto_member_state_noti.name.ToLower()))
                    {
                        clanMemberState[package.proto_member_state_noti.name.ToLower()] = package.proto_member_state_noti.state;
                    }
                    else
                    {
                        clanMemberState.Add(package.proto_member_state_noti.name.ToLower(), package.proto_member_state_noti.state);
                    }
                    SetMemberState();
                    break;

                // A chat refresh notice reloads the chat only while its tab is open; otherwise the
                // chat reloads when that tab is next selected.
                case ProtoLobby_ClanMemberState.EnumPacketIndex.eRefreshChat:

                    if (memberTabs.curTabIndex == 0)
                    {
                        RequestChatList();
                    }
                    break;
            }
        }
    }

    void OnButtonClanElementMember(string clanName)
    {
        LobbyClanInfoPopup.Popup(clanName, false);
    }

    // Returns the member rows to the pool, their parts active again, and asks the list anew.
    void RefreshMemberList()
    {
        // Parts are switched back on before the rows return to the pool, so rows popped later
        // start fully visible. This includes the ban button, which the roster handler never
        // activates.
        foreach (KeyValuePair<string, InnerMemberInfo> info in clanMembers)
        {
            ExObject.SetActive(info.Value.buttonBan.gameObject, true);
            ExObject.SetActive(info.Value.objectOnline, true);
            ExObject.SetActive(info.Value.buttonBattle.gameObject, true);
            ExObject.SetActive(info.Value.buttonView.gameObject, true);
            ExObject.SetActive(info.Value.textState.gameObject, true);
            ExObject.SetActive(info.Value.imageFlag.gameObject, true);
        }

        // Each pass pushes child 0; the loop ends only because Push moves that child out of the
        // content.
        while (scrollMember.content.childCount > 0)      ///리스트 삭제 순서 주의
            Singleton<LobbyObjectManager>.Instance.Push(scrollMember.content.GetChild(0).gameObject);
        // Clearing the map lets the next member list reply Add the same names again.
        clanMembers.Clear();

        RequestMemberList();
    }

    /// <summary>
    /// Asks for the whole roster; the reply is handled in the eMember_List_v14 case.
    /// </summary>
    void RequestMemberList()
    {
        // Req
        {
            ProtoLobby_ClanMember package = new ProtoLobby_ClanMember();
            package.packet_index = (int)ProtoLobby_ClanMember.EnumPacketIndex.eMember_List_v14;
            package.proto_member_list_req_v14 = new ProtoLobby_ClanMember.ProtoMemberList_Req_v14();
            package.proto_member_list_req_v14.req = 1;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMember, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }
    /// <summary>
    /// Leaving the clan asks for confirmation first; only a confirmed popup sends the drop-out
    /// request.
    /// </summary>
    void OnButtonClanDropOut()
    {
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10006"), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b)
        {
            if (b)
            {
                RequestClanDropOut();
            }
        });
    }

    void OnButtonAdmin()
    {
        LobbyClanMakePopup.Popup(clanInfo);
    }

    /// <summary>
    /// The name is stored before the confirmation popup and read by the eKick_Out reply handler;
    /// the request itself is sent only when the popup is confirmed.
    /// </summary>
    void OnButtonKickOut(string userName)
    {
        kickOutUserName = userName;

        string template_msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10008");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(template_msg, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b)
        {
            if (b)
            {
                // Req
                {
                    ProtoLobby_ClanMemberManager package = new ProtoLobby_ClanMemberManager();
                    package.packet_index = (int)ProtoLobby_ClanMemberManager.EnumPacketIndex.eKick_Out;
                    package.proto_kick_out_req = new ProtoLobby_ClanMemberManager.ProtoKickOut_Req();
                    package.proto_kick_out_req.user_name = userName;
                    FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMemberManager, package);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
                }
            }
        });
    }

    /// <summary>
    /// Friendly match flow: after confirmation it sends the request, starts a 20-second timeout and
    /// registers CancelMatch for the result. It then shows a waiting popup whose button cancels the
    /// request.
    /// </summary>
    void OnButtonBattle(string userName)
    {
        string template_msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10002");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(template_msg, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b) {
            if (b)
            {
                ProtoBufManager_Relation.ProtoManager_Relation package = new ProtoBufManager_Relation.ProtoManager_Relation();
                package.packet_index = (int)ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request;
                package.proto_friendly_match_request_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Req();
                package.proto_friendly_match_request_req.name = userName;
                package.proto_friendly_match_request_req.relation_type = ProtoCommon.EnumRelationType.eClan;
                FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_FriendlyMatch, package);
                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);

                // Overwrites any earlier coroutine handle, since only one request is tracked.
                cancelCoroutine = StartCoroutine(CoroutineClosePopup(20.0f, userName));

                // CancelMatch is set on the shared notice object, so it runs when the friendly
                // match result arrives.
                ProtoNotice.instance.delegateFriendlyMatchResult = CancelMatch;

                string template_wait_msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10003");
                // The waiting popup's button stops the timeout and sends a cancel request with the
                // same name and relation type.
                PopupCommon.Popup(PopupCommon.PopupType.eFriendMatch_Request, Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(template_wait_msg, userName), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "common_3"), delegate (Popup popup1, bool b1) {
                    if (cancelCoroutine != null)
                    {
                        StopCoroutine(cancelCoroutine);
                    }
                    cancelCoroutine = null;

                    // Req
                    {
                        ProtoBufManager_Relation.ProtoManager_Relation request = new ProtoBufManager_Relation.ProtoManager_Relation();
                        request.packet_index = (int)ProtoBufManager_Relation.ProtoManager_Relation.EnumPacketIndex.eFriendly_Match_Request_Cancel;
                        request.proto_friendly_match_request_cancel_req = new ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Req();
                        request.proto_friendly_match_request_cancel_req.name = userName;
                        request.proto_friendly_match_request_cancel_req.relation_type = ProtoCommon.EnumRelationType.eClan;
                        FreeNet.CPacket reqCancelPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_FriendlyMatch, request);
                        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqCancelPacket);
                    }
                });
            }
        });
    }

    /// <summary>
    /// After the given seconds it removes the waiting popup and the top back action and shows a
    /// timeout popup; stopping the coroutine before then prevents all of this.
    /// </summary>
    IEnumerator CoroutineClosePopup(float time, string userName)
    {
        yield return new WaitForSeconds(time);

        PopupCommon.RemovePopup(PopupCommon.PopupType.eFriendMatch_Request);
        SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "friendly_10004"), Popup.ButtonKind.eOne_Button, null);
    }

    /// <summary>
    /// Closes the waiting popup, removes the top back action and stops the timeout, so the timeout
    /// popup never appears.
    /// </summary>
    void CancelMatch()
    {
        PopupCommon.RemovePopup(PopupCommon.PopupType.eFriendMatch_Request);
        SingletonMonoBehaviour<Scenes>.Instance.RemoveTopBackAction();
        if (cancelCoroutine != null)
        {
            StopCoroutine(cancelCoroutine);
        }
        cancelCoroutine = null;
    }

    /// <summary>
    /// Starts observing the named member after confirmation; SetMemberState shows this button only
    /// for members in the eBattle state.
    /// </summary>
    void OnButtonView(string userName)
    {
        string template_msg = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "observe_10002");
        PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), string.Format(template_msg, userName), Popup.ButtonKind.eTwo_Button, delegate (Popup popup, bool b) {
            if (b)
            {
                LobbyObserve.StartObserve(userName, ProtoCommon.EnumRelationType.eClan);
            }
        });

    }

    /// <summary>
    /// Called from outside once the clan info has been edited. It updates the stored clanInfo and
    /// the panel without a new request, so clanInfo must already hold a member reply.
    /// </summary>
    public void ModifyClanInfo(string introduce, int terms)
    {
        clanInfo.introduce = Singleton<LanguageController>.Instance.FilteredString(introduce);
        clanInfo.terms = terms;

        textClanIntroduce.text = clanInfo.introduce;
        textClanTerms.text = terms.ToString();
    }

    /// <summary>
    /// Sends the drop-out request; its reply is handled in the eDrop_Out case.
    /// </summary>
    void RequestClanDropOut()
    {
        // Req
        {
            ProtoLobby_ClanMember package = new ProtoLobby_ClanMember();
            package.packet_index = (int)ProtoLobby_ClanMember.EnumPacketIndex.eDrop_Out;
            package.proto_drop_out_req = new ProtoLobby_ClanMember.ProtoDropOut_Req();
            package.proto_drop_out_req.req = 1;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMember, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    /// <summary>
    /// Requests the states of all members, and the eCheckMemberState reply rebuilds
    /// clanMemberState. It is sent after each member clan info reply and every 5 seconds while the
    /// roster tab is open.
    /// </summary>
    void CheckClanMemberState()
    {
        // Req
        {
            ProtoLobby_ClanMemberState package = new ProtoLobby_ClanMemberState();
            package.packet_index = (int)ProtoLobby_ClanMemberState.EnumPacketIndex.eCheckMemberState;
            package.proto_check_member_state_req = new ProtoLobby_ClanMemberState.ProtoCheckMemberState_Req();
            package.proto_check_member_state_req.req = 1;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMemberState, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    /// <summary>
    /// Member-side clan search. The text needs at least 2 characters, must pass CheckSpecialChar
    /// and must differ from the last search. A repeated search sends nothing and keeps the old
    /// results.
    /// </summary>
    void OnButtonMemberClanSearch()
    {
        if (inputMemberClanSearch.text.Length < 2)
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10009"));
            return;
        }

        if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputMemberClanSearch.text))
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));
            return;
        }

        if (inputMemberClanSearch.text == memberClanSearchText)
        {
            return;
        }

        memberClanSearchText = inputMemberClanSearch.text;

        // Req
        {
            ProtoLobby_ClanMember package = new ProtoLobby_ClanMember();
            package.packet_index = (int)ProtoLobby_ClanMember.EnumPacketIndex.eClan_List;
            package.proto_clan_list_req = new ProtoLobby_ClanMember.ProtoClanList_Req();
            package.proto_clan_list_req.type = ProtoLobby_ClanMember.EnumListType.eSearch;
            package.proto_clan_list_req.search_string = memberClanSearchText;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMember, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    /// <summary>
    /// Counts online members and redraws every roster row from clanMemberState. A row whose
    /// lowercased name is missing from the map is shown offline with its last connection date. A
    /// state the switch does not list leaves the row as it was.
    /// </summary>
    void SetMemberState()
    {
        onlineMemberCount = 0;
        foreach(KeyValuePair<string, ProtoCommon.EnumUserConnectionState> info in clanMemberState)
        {
            if(info.Value != ProtoCommon.EnumUserConnectionState.eOffline)
            {
                onlineMemberCount++;
            }
        }
        // The total is the number of known states, not the clan info's member_count. With 10
        // states of which 3 are not eOffline, the line reads the label followed by [ 3 / 10 ].
        memberCount = clanMemberState.Count;

        textClanOnlineMemberCount.text = string.Format("{0} [ {1} / {2} ]", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10001"), onlineMemberCount, memberCount);

        foreach (KeyValuePair<string, InnerMemberInfo> info in clanMembers)
        {
            if (clanMemberState.ContainsKey(info.Key.ToLower()))
            {
                // The user's own row shows online with no match button, no view button and no
                // status text, whatever state the map holds.
                if (StaticVariable.userName.ToString().Equals(info.Key, StringComparison.OrdinalIgnoreCase))
                {
                    ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                    ExObject.SetActive(info.Value.buttonView.gameObject, false);
                    ExObject.SetActive(info.Value.objectOnline, true);
                    ExObject.SetActive(info.Value.textState.gameObject, false);
                }
                else
                {
                    // The roster key is lowercased again to read from clanMemberState.
                    switch (clanMemberState[info.Key.ToLower()])
                    {
                        case ProtoCommon.EnumUserConnectionState.eOffline:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, false);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = string.Format("<color=#B7B7B7FF>{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101"), DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB,info.Value.lastConnect));
                            }
                            break;

                        // Only a member in a battle gets the view button, which opens observation.
                        case ProtoCommon.EnumUserConnectionState.eBattle:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, true);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10103");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eBattle_Single:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10104");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eUser_Exclusive:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10108");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eWaitRoom:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10102");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eObserve:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10105");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eReplay:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10106");
                            }
                            break;

                        case ProtoCommon.EnumUserConnectionState.eDeckModify:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10107");
                            }
                            break;

                        // Only members online or in the lobby get the match button for a friendly
                        // match.
                        case ProtoCommon.EnumUserConnectionState.eOnline:
                        case ProtoCommon.EnumUserConnectionState.eLobby:
                            {
                                ExObject.SetActive(info.Value.buttonBattle.gameObject, true);
                                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                                ExObject.SetActive(info.Value.objectOnline, true);
                                ExObject.SetActive(info.Value.textState.gameObject, true);
                                info.Value.textState.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10001");
                            }
                            break;

                    }
                }
            }
            else
            {
                ExObject.SetActive(info.Value.buttonBattle.gameObject, false);
                ExObject.SetActive(info.Value.buttonView.gameObject, false);
                ExObject.SetActive(info.Value.objectOnline, false);
                ExObject.SetActive(info.Value.textState.gameObject, true);
                info.Value.textState.text = string.Format("<color=#B7B7B7FF>{0} : {1}", Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "user_state_10101"), DateTimeControl.GetDateTime(DateTimeControl.TimeServer.eDB, info.Value.lastConnect));
            }
        }
    }
    /// <summary>
    /// Non-member view tabs: 0 recommended clans, 1 search results.
    /// </summary>
    TabControl nonMemberTabs = new TabControl();

    ScrollRect scrollRecommendedClan = null;
    ScrollRect scrollSearchResult = null;

    TextInputFieldBinder inputSearch = null;

    /// <summary>
    /// Last non-member search text; searching the same text again sends nothing.
    /// </summary>
    string searchText = null;

    /// <summary>
    /// Builds the non-member tabs and buttons. rootNonmember must already be set, and
    /// Object_Top_Tab needs at least two children. Tab clicks only switch tabs and send no request.
    /// </summary>
    void NonmemberInit()
    {
        GameObject goNonmemberTabRoot = ExObject.FindChild(rootNonmember, "Object_Top_Tab");
        for (int i = 0; i < goNonmemberTabRoot.transform.childCount; i++)
        {
            GameObject goNonmemberTabElement = goNonmemberTabRoot.transform.GetChild(i).gameObject;

            TabInfo tab = new TabInfo();
            tab.seq = i;
            tab.changer = new TabInfo.Changer(goNonmemberTabElement);
            
            Button buttonNonmemberTab = goNonmemberTabElement.GetComponent<Button>();
            buttonNonmemberTab.onClick.AddListener(delegate () { nonMemberTabs.Select(tab.seq); });
            nonMemberTabs.Add(tab);
        }

        nonMemberTabs[0].contentsRoot = ExObject.FindChild(rootNonmember, "Object_Recommend_Clan");
        nonMemberTabs[1].contentsRoot = ExObject.FindChild(rootNonmember, "Object_Search_Results");


        // Make clan create button
        Button buttonMakeClan = ExObject.GetComponentInChild<Button>(rootNonmember, "Button_Make_Clan");
        buttonMakeClan.onClick.AddListener(OnButtonMakeClan);

        Button buttonSearch = ExObject.GetComponentInChild<Button>(nonMemberTabs[1].contentsRoot, "Button_Search");
        buttonSearch.onClick.AddListener(OnButtonSearch);
        scrollRecommendedClan = ExObject.GetComponentInChild<ScrollRect>(nonMemberTabs[0].contentsRoot, "Scroll_View");
        scrollSearchResult = ExObject.GetComponentInChild<ScrollRect>(nonMemberTabs[1].contentsRoot, "Scroll_View");
        inputSearch = TextInputFieldBinder.FindObjectByName(nonMemberTabs[1].contentsRoot, "InputField_Word");

        nonMemberTabs.Select(0);
    }

    /// <summary>
    /// Swaps to the non-member view; unlike the member view, it starts no polling.
    /// </summary>
    void NonMemberActivation()
    {
        ExObject.SetActive(rootMember, false);
        ExObject.SetActive(rootNonmember, true);
    }

    void NonMemberDeActivation()
    {

    }
    /// <summary>
    /// Roots of the two views and the clan entry template shared by both clan lists; all are set in
    /// Initialize.
    /// </summary>
    GameObject rootNonmember = null;
    GameObject rootMember = null;
    GameObject elementClanInfo = null;
    /// <summary>
    /// Handles the non-member clan list reply. Entries go to whichever tab is current, so
    /// recommended clans land in tab 0 because Activation selects that tab before requesting.
    /// </summary>
    void on_protobuf_clan_nonmember_message(ProtoHeaderPackage.ProtoHeader protoHeader)
    {
        bool success;

        ProtoLobby_Clan package = ProtocolUtility.ProtoBufHeaderProcess<ProtoLobby_Clan>(protoHeader, (ProtoHeaderPackage.EnumPacketGroup)ProtoBufManager.Package.eIndex.Lobby_Clan, out success);

        if (success)
        {
            switch ((ProtoLobby_Clan.EnumPacketIndex)package.packet_index)
            {
                case ProtoLobby_Clan.EnumPacketIndex.eClan_List:

                    switch (package.proto_clan_list_res.result.result)
                    {
                        case 1:
                            {

                                Transform parent;
                                if (nonMemberTabs.curTabIndex == 0)
                                {
                                    parent = scrollRecommendedClan.content;
                                }
                                else
                                {
                                    parent = scrollSearchResult.content;
                                }

                                // Indexing by i while destroying works because Destroy is deferred
                                // to the end of the frame, so childCount stays the same during the
                                // loop.
                                for (int i = 0; i < parent.childCount; i++)
                                {
                                    GameObject.Destroy(parent.GetChild(i).gameObject);
                                }

                                for (int i = 0; i < package.proto_clan_list_res.clan_list.Count; i++)
                                {
                                    GameObject _object = GameObject.Instantiate(elementClanInfo, parent, false) as GameObject;
                                    ExObject.SetActive(_object, true);

                                    TextBinder _textClanName = TextBinder.FindObjectByName(_object, "Text_Clan_Name");
                                    TextBinder _textMemberCount = TextBinder.FindObjectByName(_object, "Text_Clan_Member_Count");
                                    TextBinder _textTrophy = TextBinder.FindObjectByName(_object, "Text_Trophy");

                                    _textClanName.text = package.proto_clan_list_res.clan_list[i].name;
                                    _textMemberCount.text = string.Format("{0} / {1}", package.proto_clan_list_res.clan_list[i].member_count, package.proto_clan_list_res.clan_list[i].limit_member_count);
                                    _textTrophy.text = package.proto_clan_list_res.clan_list[i].clan_trophy.ToString();

                                    Button button = _object.GetComponent<Button>();
                                    string clanName = package.proto_clan_list_res.clan_list[i].name;
                                    // Opens the clan popup in its non-member form for the tapped
                                    // clan.
                                    button.onClick.AddListener(delegate () { OnButtonClanElementNonmember(clanName); });
                                }
                            }
                            break;
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Non-member search. It follows the same rules as the member-side search but keeps its own
    /// last text, and the reply lands in tab 1 only if that tab is still current.
    /// </summary>
    void OnButtonSearch()
    {
        if (inputSearch.text.Length < 2)
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Menu1, "clan_10009"));
            return;
        }

        if (Singleton<LanguageController>.Instance.CheckSpecialChar(inputSearch.text))
        {
            PopupCommon.Popup(Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "popup_title_10001"), Singleton<LanguageController>.Instance.GetString(eLanguageGroup.Lobby_Basic, "input_10003"));
            return;
        }

        if (searchText == inputSearch.text)
        {
            return;
        }

        searchText = inputSearch.text;

        // Req
        {
            ProtoLobby_Clan package = new ProtoLobby_Clan();
            package.packet_index = (int)ProtoLobby_Clan.EnumPacketIndex.eClan_List;
            package.proto_clan_list_req = new ProtoLobby_Clan.ProtoClanList_Req();
            package.proto_clan_list_req.type = ProtoLobby_Clan.EnumListType.eSearch;
            package.proto_clan_list_req.search_string = inputSearch.text;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_Clan, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    void OnButtonClanElementNonmember(string clanName)
    {
        LobbyClanInfoPopup.Popup(clanName, true);
    }

    /// <summary>
    /// Requests recommended clans with an empty search string; it is sent when a clan info reply
    /// says the user has no clan.
    /// </summary>
    void RequestClanList()
    {
        // Req
        {
            ProtoLobby_Clan package = new ProtoLobby_Clan();
            package.packet_index = (int)ProtoLobby_Clan.EnumPacketIndex.eClan_List;
            package.proto_clan_list_req = new ProtoLobby_Clan.ProtoClanList_Req();
            package.proto_clan_list_req.type = ProtoLobby_Clan.EnumListType.eRecommend;
            package.proto_clan_list_req.search_string = string.Empty;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_Clan, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }

    public void BindComponent()
    {

    }

    public void ReleaseComponent()
    {
        
    }

    /// <summary>
    /// One-time setup. It hooks the back button, finds the view roots and the shared clan entry
    /// template, and builds both views. The screen and both views stay hidden until Activation and
    /// a clan info reply decide which view to show.
    /// </summary>
    public void Initialize()
    {
        Button backButton = ExObject.GetComponentInChild<Button>(gameObject, "Button_Back");
        backButton.onClick.AddListener(SingletonMonoBehaviour<Scenes>.Instance.OnBackButton);

        ExObject.SetActive(gameObject, false);


        rootNonmember = ExObject.FindChild(gameObject, "UI_Clan_Nonmember");
        rootMember = ExObject.FindChild(gameObject, "UI_Clan_Member");

        elementClanInfo = ExObject.FindChild(gameObject, "Element_Clan_Info");

        ExObject.SetActive(elementClanInfo, false);


        // Both init methods read rootNonmember, rootMember and elementClanInfo, so the lookups
        // above must run first.
        NonmemberInit();
        MemberInit();
        ExObject.SetActive(rootNonmember, false);
        ExObject.SetActive(rootMember, false);
    }

    public void DeInitialize()
    {

    }

    bool isMember = false;
    /// <summary>
    /// Opens the screen. It subscribes to lobby-server packets and to the room manager's game
    /// start, so starting a game closes this screen. It also resets isMember, pushes the back
    /// action, returns both views to their first tab and asks for clan info, whose reply picks the
    /// view.
    /// </summary>
    public void Activation()
    {
        GoogleAnalyticsHelper.LogScreen("Clan");

        ExObject.SetActive(gameObject, true);


        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only += on_message;
        SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame += DeActivation;
        isMember = false;
        SingletonMonoBehaviour<Scenes>.Instance.PushBackAction(OnButtonBack);
        memberTabs.Select(0);
        nonMemberTabs.Select(0);
        RequestClanInfo();
    }

    /// <summary>
    /// Removes Activation's subscriptions, stops state polling and hides the screen; it also runs
    /// when a replay starts and when a game starts.
    /// </summary>
    public void DeActivation()
    {
        MemberDeActivation();
        NonMemberDeActivation();

        CNetworkManager.servers[CNetworkManager.eServer.LobbyServer].server.appcallback_on_message_scene_only -= on_message;
        SingletonMonoBehaviour<LobbyManager>.Instance.roomManager.delegateStartGame -= DeActivation;

        ExObject.SetActive(gameObject, false);
    }

    /// <summary>
    /// Offers each lobby packet to the three top-level handlers; the member handler passes it on to
    /// three more.
    /// </summary>
    void on_message(CNetworkManager.eServer serverIndex, FreeNet.CPacket msg)
    {
        ProtocolUtility.HeaderProcess(msg, on_protobuf_clan_nonmember_message);
        ProtocolUtility.HeaderProcess(msg, on_protobuf_clan_member_message);
        ProtocolUtility.HeaderProcess(msg, on_protobuf_clan_member_state_message);
    }

    /// <summary>
    /// Back closes this screen and opens the lobby main menu.
    /// </summary>
    bool OnButtonBack()
    {
        DeActivation();
        SingletonMonoBehaviour<LobbyManager>.Instance.lobbyMainMenu.Activation();
        return true;
    }

    /// <summary>
    /// Hide and Show only toggle the object while subscriptions and polling keep running, which
    /// lets the profile screen return to this one as it was.
    /// </summary>
    void Hide()
    {
        ExObject.SetActive(gameObject, false);
    }

    void Show()
    {
        ExObject.SetActive(gameObject, true);
    }

    void OnButtonMakeClan()
    {
        LobbyClanMakePopup.Popup(null);
    }

    /// <summary>
    /// Public entry for requesting clan info; its eClan_Info reply chooses between the member and
    /// non-member view and refreshes the panel.
    /// </summary>
    public void RequestClanInfo()
    {
        // Req
        {
            ProtoLobby_ClanMember package = new ProtoLobby_ClanMember();
            package.packet_index = (int)ProtoLobby_ClanMember.EnumPacketIndex.eClan_Info;
            package.proto_clan_info_req = new ProtoLobby_ClanMember.ProtoClanInfo_Req();
            package.proto_clan_info_req.req = 1;
            FreeNet.CPacket reqPacket = ProtocolUtility.MakePacket(ProtoBufManager.Package.eIndex.Lobby_ClanMember, package);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.LobbyServer, reqPacket);
        }
    }
}
