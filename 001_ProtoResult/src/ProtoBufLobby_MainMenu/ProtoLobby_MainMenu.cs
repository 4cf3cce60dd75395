/*
 * Defines the protobuf-net message contracts for the lobby main screen, all nested in one envelope
 * class, ProtoLobby_MainMenu, which holds an int packet_index plus one optional payload field per
 * request or response kind. A sender fills packet_index and the payloads it needs, then serializes
 * the envelope; protobuf-net writes only the payloads that are not null, and on reading it fills
 * the ones found in the stream. Nothing in these classes checks that packet_index agrees with the
 * payload that is set. Inside the payloads, most scalars follow one optional-field pattern: a
 * nullable backing field, a Specified flag named after the field, and ShouldSerialize and Reset
 * methods, with getters that return 0 or an empty string when the value is absent. Every class
 * implements IExtensible, so fields unknown to these contracts are kept on read and written back
 * out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoBufLobby_MainMenu
{
  /// <summary>
  /// Top-level contract used in both directions. Each payload property is a reference that starts
  /// null and carries DefaultValue(null), so only assigned payloads reach the wire. Every payload
  /// has its own field number, so two or more can travel in one envelope without overwriting each
  /// other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_MainMenu")]
  public class ProtoLobby_MainMenu : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Numeric ids for the message kinds. packet_index is declared int, not this enum, so an
    /// EnumPacketIndex has to be cast to be stored, and any int, listed here or not, serializes.
    /// Each id also lines up with the field numbers of its payloads: for example, the main-menu
    /// pair sits at 514 + 64 = 578 and 514 + 128 = 642.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// Its payloads, by the +64 and +128 offsets, are proto_main_menu_req_v14 at 578 and
      /// proto_main_menu_res_v14 at 642.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eMain_Menu_v14", Value=514)]
      eMain_Menu_v14 = 514,
            
      /// <summary>
      /// Battle join pair: 1025 + 64 = 1089 for proto_battle_join_req and 1025 + 128 = 1153 for
      /// proto_battle_join_res.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eBattle", Value=1025)]
      eBattle = 1025,
            
      /// <summary>
      /// Only a response payload lines up with this id, proto_alarm_list_res at 2561 + 128 = 2689;
      /// the envelope has no alarm request field.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eAlarm", Value=2561)]
      eAlarm = 2561,
            
      /// <summary>
      /// Chat preview pair at 3073 + 64 = 3137 and 3073 + 65 = 3138, one number apart rather than
      /// 64 apart like the main-menu and battle pairs.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eChatPreview", Value=3073)]
      eChatPreview = 3073,
            
      /// <summary>
      /// Advertisement pair at 3649 and 3650, with the same +64 and +65 spacing as the chat preview
      /// ids.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eAdvertisement", Value=3585)]
      eAdvertisement = 3585,
            
      /// <summary>
      /// From this id on, the payloads sit at id + 100 and id + 101: ad completion uses 10101 and
      /// 10102.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eAd_Complete", Value=10001)]
      eAd_Complete = 10001,
            
      /// <summary>
      /// Share pair at 11001 + 100 = 11101 and 11001 + 101 = 11102.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eShare_Sns", Value=11001)]
      eShare_Sns = 11001,
            
      /// <summary>
      /// First-entry pair at 20101 and 20102; these are the largest id and field numbers in the
      /// envelope.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eMain_Menu_First", Value=20001)]
      eMain_Menu_First = 20001
    }

    /// <summary>
    /// packet_index is a plain int marked required, so protobuf-net writes it on every
    /// serialization, even when it is 0, which matches no member of EnumPacketIndex. TwosComplement
    /// encodes it as an ordinary varint: the listed ids take two bytes each, and a negative value
    /// would take ten.
    /// </summary>
    private int _packet_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Main-menu request payload. Like every payload below, it stays null unless assigned, and a
    /// null payload is left out when the envelope is written. A payload that reads back as null was
    /// therefore absent from the stream.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Req_v14 _proto_main_menu_req_v14 = null;
    [global::ProtoBuf.ProtoMember(578, IsRequired = false, Name=@"proto_main_menu_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Req_v14 proto_main_menu_req_v14
    {
      get { return _proto_main_menu_req_v14; }
      set { _proto_main_menu_req_v14 = value; }
    }
    /// <summary>
    /// Response counterpart at 642. Nothing here makes request and response exclusive, so an
    /// envelope carrying both yields both objects when read.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14 _proto_main_menu_res_v14 = null;
    [global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"proto_main_menu_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14 proto_main_menu_res_v14
    {
      get { return _proto_main_menu_res_v14; }
      set { _proto_main_menu_res_v14 = value; }
    }
    /// <summary>
    /// Battle join request. Its battle_type is ProtoCommon.EnumBattleType, while the response field
    /// of the same name is a plain int.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoBattleJoin_Req _proto_battle_join_req = null;
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_battle_join_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoBattleJoin_Req proto_battle_join_req
    {
      get { return _proto_battle_join_req; }
      set { _proto_battle_join_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoBattleJoin_Res _proto_battle_join_res = null;
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_battle_join_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoBattleJoin_Res proto_battle_join_res
    {
      get { return _proto_battle_join_res; }
      set { _proto_battle_join_res = value; }
    }
    /// <summary>
    /// The alarm payload has no request partner and, unlike the other responses, no result field;
    /// its only content is the alarm list.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res _proto_alarm_list_res = null;
    [global::ProtoBuf.ProtoMember(2689, IsRequired = false, Name=@"proto_alarm_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res proto_alarm_list_res
    {
      get { return _proto_alarm_list_res; }
      set { _proto_alarm_list_res = value; }
    }
    /// <summary>
    /// Chat preview request, which carries one required seq and nothing else.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Req _proto_chat_preview_req = null;
    [global::ProtoBuf.ProtoMember(3137, IsRequired = false, Name=@"proto_chat_preview_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Req proto_chat_preview_req
    {
      get { return _proto_chat_preview_req; }
      set { _proto_chat_preview_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Res _proto_chat_preview_res = null;
    [global::ProtoBuf.ProtoMember(3138, IsRequired = false, Name=@"proto_chat_preview_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Res proto_chat_preview_res
    {
      get { return _proto_chat_preview_res; }
      set { _proto_chat_preview_res = value; }
    }
    /// <summary>
    /// Advertisement request, again only a required seq.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdvertisement_Req _proto_advertisement_req = null;
    [global::ProtoBuf.ProtoMember(3649, IsRequired = false, Name=@"proto_advertisement_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdvertisement_Req proto_advertisement_req
    {
      get { return _proto_advertisement_req; }
      set { _proto_advertisement_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdvertisement_Res _proto_advertisement_res = null;
    [global::ProtoBuf.ProtoMember(3650, IsRequired = false, Name=@"proto_advertisement_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdvertisement_Res proto_advertisement_res
    {
      get { return _proto_advertisement_res; }
      set { _proto_advertisement_res = value; }
    }
    /// <summary>
    /// Ad completion request. Its response repeats the advertisement response's state, time and
    /// view_count, then adds user_jewel and reward_jewel.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdComplete_Req _proto_ad_complete_req = null;
    [global::ProtoBuf.ProtoMember(10101, IsRequired = false, Name=@"proto_ad_complete_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdComplete_Req proto_ad_complete_req
    {
      get { return _proto_ad_complete_req; }
      set { _proto_ad_complete_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdComplete_Res _proto_ad_complete_res = null;
    [global::ProtoBuf.ProtoMember(10102, IsRequired = false, Name=@"proto_ad_complete_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAdComplete_Res proto_ad_complete_res
    {
      get { return _proto_ad_complete_res; }
      set { _proto_ad_complete_res = value; }
    }
    /// <summary>
    /// Share request with a required int type. Its response carries type, reward_jewel and
    /// user_jewel, all of them optional.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoShareSns_Req _proto_share_sns_req = null;
    [global::ProtoBuf.ProtoMember(11101, IsRequired = false, Name=@"proto_share_sns_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoShareSns_Req proto_share_sns_req
    {
      get { return _proto_share_sns_req; }
      set { _proto_share_sns_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoShareSns_Res _proto_share_sns_res = null;
    [global::ProtoBuf.ProtoMember(11102, IsRequired = false, Name=@"proto_share_sns_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoShareSns_Res proto_share_sns_res
    {
      get { return _proto_share_sns_res; }
      set { _proto_share_sns_res = value; }
    }
    /// <summary>
    /// First-entry request with a required seq. Its response carries facebook_share and
    /// twitter_share next to the result.
    /// </summary>
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenuFirst_Req _proto_main_menu_first_req = null;
    [global::ProtoBuf.ProtoMember(20101, IsRequired = false, Name=@"proto_main_menu_first_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenuFirst_Req proto_main_menu_first_req
    {
      get { return _proto_main_menu_first_req; }
      set { _proto_main_menu_first_req = value; }
    }
    private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenuFirst_Res _proto_main_menu_first_res = null;
    [global::ProtoBuf.ProtoMember(20102, IsRequired = false, Name=@"proto_main_menu_first_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenuFirst_Res proto_main_menu_first_res
    {
      get { return _proto_main_menu_first_res; }
      set { _proto_main_menu_first_res = value; }
    }
    /// <summary>
    /// Holds fields read from the stream that match no member of this class. It stays null until
    /// protobuf-net asks for it with createIfMissing true, and whatever it holds is written back
    /// when the envelope is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    ///  메인화면 요청패킷의 ProtoBufLobby_MainMenu.ProtoMainMenu_Req_v14
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMainMenu_Req_v14")]
    public class ProtoMainMenu_Req_v14 : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Neither member is 0, so a new request's refresh holds the unnamed value 0 until eNone or
      /// eRefresh is assigned.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"RefreshType")]
      public enum RefreshType
      {
              
        [global::ProtoBuf.ProtoEnum(Name=@"eNone", Value=1)]
        eNone = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"eRefresh", Value=2)]
        eRefresh = 2
      }
  
      /// <summary>
      /// refresh is required, so protobuf-net writes it even when it still holds the unassigned 0.
      /// </summary>
      private ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Req_v14.RefreshType _refresh;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"refresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Req_v14.RefreshType refresh
      {
        get { return _refresh; }
        set { _refresh = value; }
      }
      /// <summary>
      /// Each nested message keeps its own extension buffer, so unknown fields are preserved at the
      /// level where they were read, not merged into the envelope's buffer.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  메인화면 결과패킷의 ProtoBufLobby_MainMenu.ProtoMainMenu_Res_v14
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMainMenu_Res_v14")]
    public class ProtoMainMenu_Res_v14 : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// result is the only required member of the main-menu response, so protobuf-net writes it on
      /// every serialization; all other members are optional.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Null means hero_job was absent from the stream or never assigned. This nullable store is
      /// what lets the class tell an absent hero_job from an explicit 0, which the int property
      /// alone cannot do.
      /// </summary>
      private int? _hero_job = default(int?);
      /// <summary>
      /// XmlIgnore and Browsable(false) keep this flag out of XmlSerializer output and property
      /// grids, so only the value property appears there.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool hero_jobSpecified
      {
        get { return _hero_job != null; }
        set
        {
            // The setter acts only when the requested state differs from the current one. With
            // _hero_job null, setting true stores hero_job, which reads as 0, so the field becomes
            // a present 0. With _hero_job at 7, setting false nulls it. Setting true on 7, or
            // false on null, changes nothing.
            if (value == (_hero_job == null))
                _hero_job = value ? hero_job : (int?)null;
        }
      }
      /// <summary>
      /// protobuf-net consults ShouldSerializehero_job and the Specified flag, so an unset hero_job
      /// is left out of the output rather than sent as 0. Resethero_job follows the ComponentModel
      /// Reset convention and clears the value back to absent.
      /// </summary>
      private bool ShouldSerializehero_job() { return hero_jobSpecified; }
      private void Resethero_job() { hero_jobSpecified = false; }

      /// <summary>
      /// The getter returns 0 when the value is absent, so check hero_jobSpecified when 0 is
      /// meaningful. Any assignment, 0 included, marks the field present, and it will be written.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_job
      {
        get { return _hero_job ?? default(int); }
        set { _hero_job = value; }
      }
      /// <summary>
      /// hero_skin at field 3 repeats the hero_job pattern exactly, with its own flag,
      /// ShouldSerialize and Reset methods.
      /// </summary>
      private int? _hero_skin = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool hero_skinSpecified
      {
        get { return _hero_skin != null; }
        set
        {
            if (value == (_hero_skin == null))
                _hero_skin = value ? hero_skin : (int?)null;
        }
      }
      private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
      private void Resethero_skin() { hero_skinSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_skin
      {
        get { return _hero_skin ?? default(int); }
        set { _hero_skin = value; }
      }
      /// <summary>
      /// deck_seq at field 4. A 0 assigned on purpose is written and reads back with
      /// deck_seqSpecified true; an unset deck_seq is omitted and reads back as 0 with the flag
      /// false.
      /// </summary>
      private int? _deck_seq = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool deck_seqSpecified
      {
        get { return _deck_seq != null; }
        set
        {
            if (value == (_deck_seq == null))
                _deck_seq = value ? deck_seq : (int?)null;
        }
      }
      private bool ShouldSerializedeck_seq() { return deck_seqSpecified; }
      private void Resetdeck_seq() { deck_seqSpecified = false; }

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deck_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int deck_seq
      {
        get { return _deck_seq ?? default(int); }
        set { _deck_seq = value; }
      }
      /// <summary>
      /// progress at field 5 is the last of the low-numbered fields. Numbers 6 to 10 are unused in
      /// this message, and the name field continues at 11.
      /// </summary>
      private int? _progress = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool progressSpecified
      {
        get { return _progress != null; }
        set
        {
            if (value == (_progress == null))
                _progress = value ? progress : (int?)null;
        }
      }
      private bool ShouldSerializeprogress() { return progressSpecified; }
      private void Resetprogress() { progressSpecified = false; }

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int progress
      {
        get { return _progress ?? default(int); }
        set { _progress = value; }
      }
      /// <summary>
      /// Strings use null as absent. The getter returns an empty string when unset, so an empty
      /// name read back may be unset or explicitly empty, and nameSpecified tells the two apart.
      /// Assigning null through name makes it absent again.
      /// </summary>
      private string _name = default(string);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nameSpecified
      {
        get { return _name != null; }
        set
        {
            // Setting nameSpecified true while _name is null stores name, which reads as an empty
            // string. The field then becomes present and is written as a zero-length string.
            if (value == (_name == null))
                _name = value ? name : (string)null;
        }
      }
      private bool ShouldSerializename() { return nameSpecified; }
      private void Resetname() { nameSpecified = false; }

      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name
      {
        get { return _name ?? ""; }
        set { _name = value; }
      }
      /// <summary>
      /// grade at 12, trophy at 13, portrait at 14, lv at 15 and jewel_count at 16 all follow the
      /// int pattern. TwosComplement writes each as a plain varint, so a value of 1 takes one byte
      /// and -1 takes ten.
      /// </summary>
      private int? _grade = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gradeSpecified
      {
        get { return _grade != null; }
        set
        {
            if (value == (_grade == null))
                _grade = value ? grade : (int?)null;
        }
      }
      private bool ShouldSerializegrade() { return gradeSpecified; }
      private void Resetgrade() { gradeSpecified = false; }

      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int grade
      {
        get { return _grade ?? default(int); }
        set { _grade = value; }
      }
      /// <summary>
      /// trophy is an int with no range check here, so negative values and values up to
      /// Int32.MaxValue both pass through unchanged.
      /// </summary>
      private int? _trophy = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool trophySpecified
      {
        get { return _trophy != null; }
        set
        {
            if (value == (_trophy == null))
                _trophy = value ? trophy : (int?)null;
        }
      }
      private bool ShouldSerializetrophy() { return trophySpecified; }
      private void Resettrophy() { trophySpecified = false; }

      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int trophy
      {
        get { return _trophy ?? default(int); }
        set { _trophy = value; }
      }
      private int? _portrait = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool portraitSpecified
      {
        get { return _portrait != null; }
        set
        {
            if (value == (_portrait == null))
                _portrait = value ? portrait : (int?)null;
        }
      }
      private bool ShouldSerializeportrait() { return portraitSpecified; }
      private void Resetportrait() { portraitSpecified = false; }

      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"portrait", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int portrait
      {
        get { return _portrait ?? default(int); }
        set { _portrait = value; }
      }
      private int? _lv = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool lvSpecified
      {
        get { return _lv != null; }
        set
        {
            if (value == (_lv == null))
                _lv = value ? lv : (int?)null;
        }
      }
      private bool ShouldSerializelv() { return lvSpecified; }
      private void Resetlv() { lvSpecified = false; }

      [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int lv
      {
        get { return _lv ?? default(int); }
        set { _lv = value; }
      }
      /// <summary>
      /// jewel_count is an optional int. When it is absent it reads as 0, which looks the same as a
      /// zero balance unless jewel_countSpecified is checked.
      /// </summary>
      private int? _jewel_count = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool jewel_countSpecified
      {
        get { return _jewel_count != null; }
        set
        {
            if (value == (_jewel_count == null))
                _jewel_count = value ? jewel_count : (int?)null;
        }
      }
      private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
      private void Resetjewel_count() { jewel_countSpecified = false; }

      [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int jewel_count
      {
        get { return _jewel_count ?? default(int); }
        set { _jewel_count = value; }
      }
      /// <summary>
      /// clan_name at field 20 uses the string pattern. An unset value reads as an empty string, so
      /// only clan_nameSpecified shows whether the response carried a clan name at all.
      /// </summary>
      private string _clan_name = default(string);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool clan_nameSpecified
      {
        get { return _clan_name != null; }
        set
        {
            if (value == (_clan_name == null))
                _clan_name = value ? clan_name : (string)null;
        }
      }
      private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
      private void Resetclan_name() { clan_nameSpecified = false; }

      [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string clan_name
      {
        get { return _clan_name ?? ""; }
        set { _clan_name = value; }
      }
      /// <summary>
      /// flag at 21 is an optional int; the jump from 16 to 20 leaves numbers 17 to 19 unused in
      /// this message.
      /// </summary>
      private int? _flag = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool flagSpecified
      {
        get { return _flag != null; }
        set
        {
            if (value == (_flag == null))
                _flag = value ? flag : (int?)null;
        }
      }
      private bool ShouldSerializeflag() { return flagSpecified; }
      private void Resetflag() { flagSpecified = false; }

      [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int flag
      {
        get { return _flag ?? default(int); }
        set { _flag = value; }
      }
      /// <summary>
      /// The list is created up front and has no setter, so it is never null. Callers add to it,
      /// and protobuf-net appends decoded items to this same list. An empty list writes nothing, so
      /// an empty list and a missing field read back the same. Each item is written as its own
      /// length-delimited InnerRewardBox, in list order.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerRewardBox> _reward_box = new global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerRewardBox>();
      [global::ProtoBuf.ProtoMember(30, Name=@"reward_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerRewardBox> reward_box
      {
        get { return _reward_box; }
      }
  
      /// <summary>
      /// Same list handling as reward_box. Nothing here rejects two InnerMenuParam entries with the
      /// same name, so duplicates are kept and come back in the order they were sent.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerMenuParam> _menu_param = new global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerMenuParam>();
      [global::ProtoBuf.ProtoMember(31, Name=@"menu_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoMainMenu_Res_v14.InnerMenuParam> menu_param
      {
        get { return _menu_param; }
      }
  
      /// <summary>
      /// ad_time at 40 and ad_state at 41 are optional ints, placed after the two list fields at 30
      /// and 31.
      /// </summary>
      private int? _ad_time = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool ad_timeSpecified
      {
        get { return _ad_time != null; }
        set
        {
            if (value == (_ad_time == null))
                _ad_time = value ? ad_time : (int?)null;
        }
      }
      private bool ShouldSerializead_time() { return ad_timeSpecified; }
      private void Resetad_time() { ad_timeSpecified = false; }

      [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ad_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ad_time
      {
        get { return _ad_time ?? default(int); }
        set { _ad_time = value; }
      }
      /// <summary>
      /// ad_state is a plain int with no enum behind it here, so any value assigned travels
      /// unchanged.
      /// </summary>
      private int? _ad_state = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool ad_stateSpecified
      {
        get { return _ad_state != null; }
        set
        {
            if (value == (_ad_state == null))
                _ad_state = value ? ad_state : (int?)null;
        }
      }
      private bool ShouldSerializead_state() { return ad_stateSpecified; }
      private void Resetad_state() { ad_stateSpecified = false; }

      [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"ad_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ad_state
      {
        get { return _ad_state ?? default(int); }
        set { _ad_state = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One named int setting in the main-menu response. Both members are optional, so an entry
      /// can carry a name without a param; param then reads 0 and paramSpecified is false.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerMenuParam")]
      public class InnerMenuParam : global::ProtoBuf.IExtensible
      {
        private string _name = default(string);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
          get { return _name != null; }
          set
          {
              if (value == (_name == null))
                  _name = value ? name : (string)null;
          }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
          get { return _name ?? ""; }
          set { _name = value; }
        }
        /// <summary>
        /// param uses the int pattern. A present 0 and an absent param both read as 0, and only
        /// paramSpecified separates them.
        /// </summary>
        private int? _param = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool paramSpecified
        {
          get { return _param != null; }
          set
          {
              if (value == (_param == null))
                  _param = value ? param : (int?)null;
          }
        }
        private bool ShouldSerializeparam() { return paramSpecified; }
        private void Resetparam() { paramSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int param
        {
          get { return _param ?? default(int); }
          set { _param = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

      /// <summary>
      /// One reward-box entry. All five members are optional and read as 0 or an empty string when
      /// absent.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerRewardBox")]
      public class InnerRewardBox : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// product_seq at field 1 and product_index at field 2 are separate ints; nothing here ties
        /// one to the other.
        /// </summary>
        private int? _product_seq = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool product_seqSpecified
        {
          get { return _product_seq != null; }
          set
          {
              if (value == (_product_seq == null))
                  _product_seq = value ? product_seq : (int?)null;
          }
        }
        private bool ShouldSerializeproduct_seq() { return product_seqSpecified; }
        private void Resetproduct_seq() { product_seqSpecified = false; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"product_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int product_seq
        {
          get { return _product_seq ?? default(int); }
          set { _product_seq = value; }
        }
        private int? _product_index = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool product_indexSpecified
        {
          get { return _product_index != null; }
          set
          {
              if (value == (_product_index == null))
                  _product_index = value ? product_index : (int?)null;
          }
        }
        private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
        private void Resetproduct_index() { product_indexSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int product_index
        {
          get { return _product_index ?? default(int); }
          set { _product_index = value; }
        }
        /// <summary>
        /// remain_second_time (int, field 3) and remain_second (string, field 4) are independent
        /// fields. Nothing here derives one from the other or keeps them consistent.
        /// </summary>
        private int? _remain_second_time = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool remain_second_timeSpecified
        {
          get { return _remain_second_time != null; }
          set
          {
              if (value == (_remain_second_time == null))
                  _remain_second_time = value ? remain_second_time : (int?)null;
          }
        }
        private bool ShouldSerializeremain_second_time() { return remain_second_timeSpecified; }
        private void Resetremain_second_time() { remain_second_timeSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remain_second_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remain_second_time
        {
          get { return _remain_second_time ?? default(int); }
          set { _remain_second_time = value; }
        }
        /// <summary>
        /// remain_second is a string, so it reads back as an empty string when unset, not as "0".
        /// </summary>
        private string _remain_second = default(string);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool remain_secondSpecified
        {
          get { return _remain_second != null; }
          set
          {
              if (value == (_remain_second == null))
                  _remain_second = value ? remain_second : (string)null;
          }
        }
        private bool ShouldSerializeremain_second() { return remain_secondSpecified; }
        private void Resetremain_second() { remain_secondSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remain_second", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string remain_second
        {
          get { return _remain_second ?? ""; }
          set { _remain_second = value; }
        }
        /// <summary>
        /// is_active is an int rather than a bool, so values other than 0 and 1 serialize
        /// unchanged, and an absent value reads as 0.
        /// </summary>
        private int? _is_active = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_activeSpecified
        {
          get { return _is_active != null; }
          set
          {
              if (value == (_is_active == null))
                  _is_active = value ? is_active : (int?)null;
          }
        }
        private bool ShouldSerializeis_active() { return is_activeSpecified; }
        private void Resetis_active() { is_activeSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_active
        {
          get { return _is_active ?? default(int); }
          set { _is_active = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    }
  
    /// <summary>
    ///  배틀 조인 요청의 ProtoBufLobby_MainMenu.ProtoBattleJoin_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoBattleJoin_Req")]
    public class ProtoBattleJoin_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required and typed as ProtoCommon.EnumBattleType, so protobuf-net writes it on every
      /// serialization, including a new request's default value.
      /// </summary>
      private ProtoCommon.EnumBattleType _battle_type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumBattleType battle_type
      {
        get { return _battle_type; }
        set { _battle_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  배틀 조인 결과의 ProtoBufLobby_MainMenu.ProtoBattleJoin_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoBattleJoin_Res")]
    public class ProtoBattleJoin_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization of this response.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Plain int here, unlike the enum in ProtoBattleJoin_Req, so reading it as
      /// ProtoCommon.EnumBattleType takes a cast. An absent value reads as 0.
      /// </summary>
      private int? _battle_type = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool battle_typeSpecified
      {
        get { return _battle_type != null; }
        set
        {
            if (value == (_battle_type == null))
                _battle_type = value ? battle_type : (int?)null;
        }
      }
      private bool ShouldSerializebattle_type() { return battle_typeSpecified; }
      private void Resetbattle_type() { battle_typeSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int battle_type
      {
        get { return _battle_type ?? default(int); }
        set { _battle_type = value; }
      }
      /// <summary>
      /// expected_time_sec (int, field 3) and expected_time (string, field 4) are carried
      /// separately; each may be present without the other.
      /// </summary>
      private int? _expected_time_sec = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool expected_time_secSpecified
      {
        get { return _expected_time_sec != null; }
        set
        {
            if (value == (_expected_time_sec == null))
                _expected_time_sec = value ? expected_time_sec : (int?)null;
        }
      }
      private bool ShouldSerializeexpected_time_sec() { return expected_time_secSpecified; }
      private void Resetexpected_time_sec() { expected_time_secSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expected_time_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int expected_time_sec
      {
        get { return _expected_time_sec ?? default(int); }
        set { _expected_time_sec = value; }
      }
      /// <summary>
      /// An unset expected_time reads as an empty string; check expected_timeSpecified to tell
      /// whether the response carried it.
      /// </summary>
      private string _expected_time = default(string);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool expected_timeSpecified
      {
        get { return _expected_time != null; }
        set
        {
            if (value == (_expected_time == null))
                _expected_time = value ? expected_time : (string)null;
        }
      }
      private bool ShouldSerializeexpected_time() { return expected_timeSpecified; }
      private void Resetexpected_time() { expected_timeSpecified = false; }

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expected_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string expected_time
      {
        get { return _expected_time ?? ""; }
        set { _expected_time = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  알림 결과의 ProtoBufLobby_MainMenu.ProtoAlarm_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAlarm_Res")]
    public class ProtoAlarm_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Same get-only list handling as reward_box. An empty alarm list is not written, so an
      /// envelope whose proto_alarm_list_res holds no alarms serializes that payload as an empty
      /// message.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res.InnerAlarm> _alarm = new global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res.InnerAlarm>();
      [global::ProtoBuf.ProtoMember(1, Name=@"alarm", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoAlarm_Res.InnerAlarm> alarm
      {
        get { return _alarm; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One alarm entry with three optional ints, index, value and check, each reading 0 when
      /// absent.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerAlarm")]
      public class InnerAlarm : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// index is an ordinary field at number 1; nothing here keeps it unique within the list.
        /// </summary>
        private int? _index = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool indexSpecified
        {
          get { return _index != null; }
          set
          {
              if (value == (_index == null))
                  _index = value ? index : (int?)null;
          }
        }
        private bool ShouldSerializeindex() { return indexSpecified; }
        private void Resetindex() { indexSpecified = false; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
          get { return _index ?? default(int); }
          set { _index = value; }
        }
        /// <summary>
        /// A member named value collides with the setter keyword, so the two setters below have to
        /// reach the member explicitly.
        /// </summary>
        private int? _value = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valueSpecified
        {
          get { return _value != null; }
          set
          {
              // Inside this setter, value is the bool parameter, so this.value is needed to read
              // the int property. Setting the flag to true on an absent field therefore stores 0.
              if (value == (_value == null))
                  _value = value ? this.value : (int?)null;
          }
        }
        private bool ShouldSerializevalue() { return valueSpecified; }
        private void Resetvalue() { valueSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
          get { return _value ?? default(int); }
          // Here value is the setter's int parameter, which shadows the property of the same name,
          // so the backing field receives the assigned number.
          set { _value = value; }
        }
        /// <summary>
        /// check at field 3 is an int, not a bool, so any number assigned travels unchanged.
        /// </summary>
        private int? _check = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool checkSpecified
        {
          get { return _check != null; }
          set
          {
              if (value == (_check == null))
                  _check = value ? check : (int?)null;
          }
        }
        private bool ShouldSerializecheck() { return checkSpecified; }
        private void Resetcheck() { checkSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"check", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int check
        {
          get { return _check ?? default(int); }
          set { _check = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    }
  
    /// <summary>
    ///  채팅 미리보기 요청의 ProtoBufLobby_MainMenu.ProtoChatPreview_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChatPreview_Req")]
    public class ProtoChatPreview_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required, so seq is written even when it is 0. It is the request's only member.
      /// </summary>
      private int _seq;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int seq
      {
        get { return _seq; }
        set { _seq = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  채팅 미리보기 결과의 ProtoBufLobby_MainMenu.ProtoChatPreview_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChatPreview_Res")]
    public class ProtoChatPreview_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization of this response.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Same get-only list handling as reward_box. Entries arrive in stream order, and an empty
      /// list and a missing field read back the same.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Res.InnerChat> _list = new global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Res.InnerChat>();
      [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufLobby_MainMenu.ProtoLobby_MainMenu.ProtoChatPreview_Res.InnerChat> list
      {
        get { return _list; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One chat preview line. seq, name and msg are all optional.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerChat")]
      public class InnerChat : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// seq here is optional, unlike the required seq in ProtoChatPreview_Req, so an entry
        /// without it reads 0 with seqSpecified false.
        /// </summary>
        private int? _seq = default(int?);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool seqSpecified
        {
          get { return _seq != null; }
          set
          {
              if (value == (_seq == null))
                  _seq = value ? seq : (int?)null;
          }
        }
        private bool ShouldSerializeseq() { return seqSpecified; }
        private void Resetseq() { seqSpecified = false; }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seq
        {
          get { return _seq ?? default(int); }
          set { _seq = value; }
        }
        private string _name = default(string);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified
        {
          get { return _name != null; }
          set
          {
              if (value == (_name == null))
                  _name = value ? name : (string)null;
          }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
          get { return _name ?? ""; }
          set { _name = value; }
        }
        /// <summary>
        /// msg uses the string pattern: it reads as an empty string when absent, and msgSpecified
        /// shows whether it was sent.
        /// </summary>
        private string _msg = default(string);
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool msgSpecified
        {
          get { return _msg != null; }
          set
          {
              if (value == (_msg == null))
                  _msg = value ? msg : (string)null;
          }
        }
        private bool ShouldSerializemsg() { return msgSpecified; }
        private void Resetmsg() { msgSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg
        {
          get { return _msg ?? ""; }
          set { _msg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    }
  
    /// <summary>
    ///  광고 요청의 ProtoBufLobby_MainMenu.ProtoAdvertisement_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAdvertisement_Req")]
    public class ProtoAdvertisement_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required seq, written even when 0. It is the request's only member.
      /// </summary>
      private int _seq;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int seq
      {
        get { return _seq; }
        set { _seq = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  광고 결과의 ProtoBufLobby_MainMenu.ProtoAdvertisement_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAdvertisement_Res")]
    public class ProtoAdvertisement_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// state at 2, time at 3 and view_count at 4 use the same numbers and types as in
      /// ProtoAdComplete_Res.
      /// </summary>
      private int? _state = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stateSpecified
      {
        get { return _state != null; }
        set
        {
            if (value == (_state == null))
                _state = value ? state : (int?)null;
        }
      }
      private bool ShouldSerializestate() { return stateSpecified; }
      private void Resetstate() { stateSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int state
      {
        get { return _state ?? default(int); }
        set { _state = value; }
      }
      /// <summary>
      /// time is an optional int read as 0 when absent. Its unit is not fixed by anything here.
      /// </summary>
      private int? _time = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool timeSpecified
      {
        get { return _time != null; }
        set
        {
            if (value == (_time == null))
                _time = value ? time : (int?)null;
        }
      }
      private bool ShouldSerializetime() { return timeSpecified; }
      private void Resettime() { timeSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int time
      {
        get { return _time ?? default(int); }
        set { _time = value; }
      }
      /// <summary>
      /// view_count reads 0 when absent, which matches a real count of 0 unless view_countSpecified
      /// is checked.
      /// </summary>
      private int? _view_count = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool view_countSpecified
      {
        get { return _view_count != null; }
        set
        {
            if (value == (_view_count == null))
                _view_count = value ? view_count : (int?)null;
        }
      }
      private bool ShouldSerializeview_count() { return view_countSpecified; }
      private void Resetview_count() { view_countSpecified = false; }

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"view_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int view_count
      {
        get { return _view_count ?? default(int); }
        set { _view_count = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  광고 완료 요청의 ProtoBufLobby_MainMenu.ProtoAdComplete_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAdComplete_Req")]
    public class ProtoAdComplete_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required seq, written even when 0.
      /// </summary>
      private int _seq;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int seq
      {
        get { return _seq; }
        set { _seq = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  광고 완료 결과의 ProtoBufLobby_MainMenu.ProtoAdComplete_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAdComplete_Res")]
    public class ProtoAdComplete_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private int? _state = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stateSpecified
      {
        get { return _state != null; }
        set
        {
            if (value == (_state == null))
                _state = value ? state : (int?)null;
        }
      }
      private bool ShouldSerializestate() { return stateSpecified; }
      private void Resetstate() { stateSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int state
      {
        get { return _state ?? default(int); }
        set { _state = value; }
      }
      private int? _time = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool timeSpecified
      {
        get { return _time != null; }
        set
        {
            if (value == (_time == null))
                _time = value ? time : (int?)null;
        }
      }
      private bool ShouldSerializetime() { return timeSpecified; }
      private void Resettime() { timeSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int time
      {
        get { return _time ?? default(int); }
        set { _time = value; }
      }
      private int? _view_count = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool view_countSpecified
      {
        get { return _view_count != null; }
        set
        {
            if (value == (_view_count == null))
                _view_count = value ? view_count : (int?)null;
        }
      }
      private bool ShouldSerializeview_count() { return view_countSpecified; }
      private void Resetview_count() { view_countSpecified = false; }

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"view_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int view_count
      {
        get { return _view_count ?? default(int); }
        set { _view_count = value; }
      }
      /// <summary>
      /// user_jewel sits at field 5 and reward_jewel at 6 in this message. ProtoShareSns_Res uses
      /// the same names at 4 and 3, so handling keyed on field numbers cannot be shared between the
      /// two.
      /// </summary>
      private int? _user_jewel = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_jewelSpecified
      {
        get { return _user_jewel != null; }
        set
        {
            if (value == (_user_jewel == null))
                _user_jewel = value ? user_jewel : (int?)null;
        }
      }
      private bool ShouldSerializeuser_jewel() { return user_jewelSpecified; }
      private void Resetuser_jewel() { user_jewelSpecified = false; }

      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_jewel
      {
        get { return _user_jewel ?? default(int); }
        set { _user_jewel = value; }
      }
      /// <summary>
      /// reward_jewel is an optional int and reads 0 when absent, the same as a reward of 0 unless
      /// reward_jewelSpecified is checked.
      /// </summary>
      private int? _reward_jewel = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool reward_jewelSpecified
      {
        get { return _reward_jewel != null; }
        set
        {
            if (value == (_reward_jewel == null))
                _reward_jewel = value ? reward_jewel : (int?)null;
        }
      }
      private bool ShouldSerializereward_jewel() { return reward_jewelSpecified; }
      private void Resetreward_jewel() { reward_jewelSpecified = false; }

      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_jewel
      {
        get { return _reward_jewel ?? default(int); }
        set { _reward_jewel = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  메인 화면 첫 진입 시 요청패킷의 ProtoBufLobby_MainMenu.ProtoMainMenuFirst_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMainMenuFirst_Req")]
    public class ProtoMainMenuFirst_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required seq, written even when 0.
      /// </summary>
      private int _seq;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int seq
      {
        get { return _seq; }
        set { _seq = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  메인화면 첫 진입 시 결과패킷의 ProtoBufLobby_MainMenu.ProtoMainMenuFirst_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMainMenuFirst_Res")]
    public class ProtoMainMenuFirst_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// facebook_share at 2 and twitter_share at 3 are independent optional ints. Nothing here
      /// limits them to 0 or 1.
      /// </summary>
      private int? _facebook_share = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool facebook_shareSpecified
      {
        get { return _facebook_share != null; }
        set
        {
            if (value == (_facebook_share == null))
                _facebook_share = value ? facebook_share : (int?)null;
        }
      }
      private bool ShouldSerializefacebook_share() { return facebook_shareSpecified; }
      private void Resetfacebook_share() { facebook_shareSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"facebook_share", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int facebook_share
      {
        get { return _facebook_share ?? default(int); }
        set { _facebook_share = value; }
      }
      /// <summary>
      /// An absent twitter_share reads 0, so twitter_shareSpecified is the only way to tell whether
      /// the server sent it.
      /// </summary>
      private int? _twitter_share = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool twitter_shareSpecified
      {
        get { return _twitter_share != null; }
        set
        {
            if (value == (_twitter_share == null))
                _twitter_share = value ? twitter_share : (int?)null;
        }
      }
      private bool ShouldSerializetwitter_share() { return twitter_shareSpecified; }
      private void Resettwitter_share() { twitter_shareSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"twitter_share", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int twitter_share
      {
        get { return _twitter_share ?? default(int); }
        set { _twitter_share = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  공유하기 요청의 ProtoBufLobby_MainMenu.ProtoShareSns_Req
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoShareSns_Req")]
    public class ProtoShareSns_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required type, written even when 0. It is the request's only member.
      /// </summary>
      private int _type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int type
      {
        get { return _type; }
        set { _type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    ///  공유하기 결과의 ProtoBufLobby_MainMenu.ProtoShareSns_Res
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoShareSns_Res")]
    public class ProtoShareSns_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required result, written on every serialization.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// type is optional here, though it is required in ProtoShareSns_Req, so a response without
      /// it reads 0 with typeSpecified false.
      /// </summary>
      private int? _type = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool typeSpecified
      {
        get { return _type != null; }
        set
        {
            if (value == (_type == null))
                _type = value ? type : (int?)null;
        }
      }
      private bool ShouldSerializetype() { return typeSpecified; }
      private void Resettype() { typeSpecified = false; }

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int type
      {
        get { return _type ?? default(int); }
        set { _type = value; }
      }
      /// <summary>
      /// reward_jewel at field 3 and user_jewel at field 4 use the reverse of their order in
      /// ProtoAdComplete_Res, where they are 6 and 5.
      /// </summary>
      private int? _reward_jewel = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool reward_jewelSpecified
      {
        get { return _reward_jewel != null; }
        set
        {
            if (value == (_reward_jewel == null))
                _reward_jewel = value ? reward_jewel : (int?)null;
        }
      }
      private bool ShouldSerializereward_jewel() { return reward_jewelSpecified; }
      private void Resetreward_jewel() { reward_jewelSpecified = false; }

      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_jewel
      {
        get { return _reward_jewel ?? default(int); }
        set { _reward_jewel = value; }
      }
      /// <summary>
      /// user_jewel reads 0 when absent; check user_jewelSpecified before treating 0 as a balance.
      /// </summary>
      private int? _user_jewel = default(int?);
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_jewelSpecified
      {
        get { return _user_jewel != null; }
        set
        {
            if (value == (_user_jewel == null))
                _user_jewel = value ? user_jewel : (int?)null;
        }
      }
      private bool ShouldSerializeuser_jewel() { return user_jewelSpecified; }
      private void Resetuser_jewel() { user_jewelSpecified = false; }

      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_jewel
      {
        get { return _user_jewel ?? default(int); }
        set { _user_jewel = value; }
      }
      /// <summary>
      /// Extension buffer for this response, created only when protobuf-net needs to store unknown
      /// fields.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
}
