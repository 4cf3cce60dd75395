/*
 * Defines the protobuf-net message contracts for lobby profile traffic: one envelope class carries
 * a required packet_index and optional slots for request and response bodies covering profile
 * statistics, deck contents, replay lists, flag changes and deck visibility. Nested classes
 * describe the list entries: per-class records, deck cards, replay entries and the players inside
 * each replay. Every optional scalar follows one pattern: a nullable backing field, a getter that
 * falls back to 0 or an empty string, and a Specified flag plus private ShouldSerialize and Reset
 * hooks that protobuf-net finds by name to decide whether the field is written. Nothing here ties
 * packet_index to which slot is filled, so that pairing is left to the code that builds and reads
 * messages.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ProtoBufLobby_Profile
{
  /// <summary>
  /// Envelope for every profile message: protobuf-net writes packet_index and then each body slot
  /// that is not null, so several bodies can travel in one message if more than one is set; nothing
  /// here limits it to one.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ProtoLobby_Profile")]
  public class ProtoLobby_Profile : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor and then fills members,
    /// so a fresh envelope has packet_index 0 and every body slot null.
    /// </summary>
    public ProtoLobby_Profile() {}
    
    private int _packet_index;
    /// <summary>
    /// Required, so it is written on every serialization, even when it is 0. TwosComplement means
    /// plain varint encoding, so a negative value costs ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileData_Req_v14 _proto_user_profile_data_req_v14 = null;
    /// <summary>
    /// Body slot numbers line up with EnumPacketIndex below: enum value plus 64 for a request, plus
    /// 128 for a response. Example: eUser_Profile_Data_v14 is 514, so this request sits at 514 + 64
    /// = 578 and its response at 514 + 128 = 642.
    /// </summary>
    [ProtoMember(578, IsRequired = false, Name=@"proto_user_profile_data_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileData_Req_v14 proto_user_profile_data_req_v14
    {
      get { return _proto_user_profile_data_req_v14; }
      set { _proto_user_profile_data_req_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileData_Res_v14 _proto_user_profile_data_res_v14 = null;
    /// <summary>
    /// Response counterpart of field 578 (514 + 128). Changing any of these numbers changes the
    /// wire format, so peers built against the old numbers would no longer find the body.
    /// </summary>
    [ProtoMember(642, IsRequired = false, Name=@"proto_user_profile_data_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileData_Res_v14 proto_user_profile_data_res_v14
    {
      get { return _proto_user_profile_data_res_v14; }
      set { _proto_user_profile_data_res_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileDeck_Req _proto_user_profile_deck_req = null;
    /// <summary>
    /// Same spacing for the deck pair: eUser_Profile_Deck is 1025, so the request is at 1089 and
    /// the response at 1153.
    /// </summary>
    [ProtoMember(1089, IsRequired = false, Name=@"proto_user_profile_deck_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileDeck_Req proto_user_profile_deck_req
    {
      get { return _proto_user_profile_deck_req; }
      set { _proto_user_profile_deck_req = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileDeck_Res _proto_user_profile_deck_res = null;
    [ProtoMember(1153, IsRequired = false, Name=@"proto_user_profile_deck_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileDeck_Res proto_user_profile_deck_res
    {
      get { return _proto_user_profile_deck_res; }
      set { _proto_user_profile_deck_res = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileReplay_Req_v14 _proto_user_profile_replay_req_v14 = null;
    /// <summary>
    /// Replay pair: eUser_Profile_Replay_v14 is 1538, giving 1602 for the request and 1666 for the
    /// response.
    /// </summary>
    [ProtoMember(1602, IsRequired = false, Name=@"proto_user_profile_replay_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileReplay_Req_v14 proto_user_profile_replay_req_v14
    {
      get { return _proto_user_profile_replay_req_v14; }
      set { _proto_user_profile_replay_req_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoUserProfileReplay_Res_v14 _proto_user_profile_replay_res_v14 = null;
    [ProtoMember(1666, IsRequired = false, Name=@"proto_user_profile_replay_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoUserProfileReplay_Res_v14 proto_user_profile_replay_res_v14
    {
      get { return _proto_user_profile_replay_res_v14; }
      set { _proto_user_profile_replay_res_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoChangeFlag_Req_v14 _proto_change_flag_req_v14 = null;
    /// <summary>
    /// Flag pair: eChange_Flag_v14 is 2049, giving 2113 for the request and 2177 for the response.
    /// </summary>
    [ProtoMember(2113, IsRequired = false, Name=@"proto_change_flag_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoChangeFlag_Req_v14 proto_change_flag_req_v14
    {
      get { return _proto_change_flag_req_v14; }
      set { _proto_change_flag_req_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoChangeFlag_Res_v14 _proto_change_flag_res_v14 = null;
    [ProtoMember(2177, IsRequired = false, Name=@"proto_change_flag_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoChangeFlag_Res_v14 proto_change_flag_res_v14
    {
      get { return _proto_change_flag_res_v14; }
      set { _proto_change_flag_res_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoPublicDeck_Req_v14 _proto_public_deck_req_v14 = null;
    /// <summary>
    /// Deck visibility pair: ePublic_Deck_v14 is 2561, giving 2625 for the request and 2689 for the
    /// response.
    /// </summary>
    [ProtoMember(2625, IsRequired = false, Name=@"proto_public_deck_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoPublicDeck_Req_v14 proto_public_deck_req_v14
    {
      get { return _proto_public_deck_req_v14; }
      set { _proto_public_deck_req_v14 = value; }
    }
    private ProtoLobby_Profile.ProtoPublicDeck_Res_v14 _proto_public_deck_res_v14 = null;
    [ProtoMember(2689, IsRequired = false, Name=@"proto_public_deck_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ProtoLobby_Profile.ProtoPublicDeck_Res_v14 proto_public_deck_res_v14
    {
      get { return _proto_public_deck_res_v14; }
      set { _proto_public_deck_res_v14 = value; }
    }

    /// <summary>
    /// packet_index is declared as int rather than as this enum, so comparisons need a cast, and an
    /// int that matches no member here still serializes and deserializes unchanged.
    /// </summary>
    [ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// The ProtoEnum Value and the C# constant are kept equal on every member; keeping them equal
      /// when adding a member avoids a wire number that differs from the value code compares
      /// against.
      /// </summary>
      [ProtoEnum(Name=@"eUser_Profile_Data_v14", Value=514)]
      eUser_Profile_Data_v14 = 514,
            
      [ProtoEnum(Name=@"eUser_Profile_Deck", Value=1025)]
      eUser_Profile_Deck = 1025,
            
      [ProtoEnum(Name=@"eUser_Profile_Replay_v14", Value=1538)]
      eUser_Profile_Replay_v14 = 1538,
            
      [ProtoEnum(Name=@"eChange_Flag_v14", Value=2049)]
      eChange_Flag_v14 = 2049,
            
      [ProtoEnum(Name=@"ePublic_Deck_v14", Value=2561)]
      ePublic_Deck_v14 = 2561
    }
  
    /// <summary>
    /// Profile lookup request: a single required name, with no Specified pair because required
    /// fields are always written.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileData_Req_v14")]
    public class ProtoUserProfileData_Req_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileData_Req_v14() {}
      
      private string _user_name;
      /// <summary>
      /// Unlike the optional strings in the responses, this getter has no empty-string fallback, so
      /// it returns null until a value is assigned or received.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name
      {
        get { return _user_name; }
        set { _user_name = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Profile lookup response: a required result code followed by optional statistics, each of
    /// which may be absent; readers should consult the matching Specified flag where absent and 0
    /// mean different things.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileData_Res_v14")]
    public class ProtoUserProfileData_Res_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileData_Res_v14() {}
      
      private ProtoResult.ProtoResultCode _result;
      /// <summary>
      /// Required, so it is written even when it holds the enum's zero value; a response always
      /// carries a result, whatever else is missing.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }

      private string _user_name;
      /// <summary>
      /// Optional here though required in the request, so a response may omit the name entirely.
      /// </summary>
      [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name
      {
        // Falls back to an empty string when the field is absent, so an absent name and an empty
        // name read the same; only user_nameSpecified tells them apart.
        get { return _user_name ?? ""; }
        set { _user_name = value; }
      }
      /// <summary>
      /// XmlIgnore keeps XmlSerializer from writing this flag as its own element while it still
      /// honours the Specified naming convention; Browsable(false) hides it from property grids.
      /// </summary>
      [XmlIgnore]
      [Browsable(false)]
      public bool user_nameSpecified
      {
        get { return null != _user_name; }
        // Acts only when the requested state differs from the current one. Setting true on an
        // absent name stores the getter's fallback, an empty string, so the field becomes present
        // and is sent; setting false on a present name nulls it; a matching request leaves the
        // field alone.
        set { if (value == (null == _user_name)) _user_name = value ? user_name : (string)null; }
      }
      /// <summary>
      /// protobuf-net looks this hook up by name, even though it is private, and skips the member
      /// when it returns false; renaming the property without renaming both hooks silently breaks
      /// that link.
      /// </summary>
      private bool ShouldSerializeuser_name() { return user_nameSpecified; }
      /// <summary>
      /// Called by name to clear the member; it goes through the Specified setter, so the backing
      /// field ends up null.
      /// </summary>
      private void Resetuser_name() { user_nameSpecified = false; }

      private string _clan_name;
      /// <summary>
      /// Same optional-string pattern as user_name: reads as an empty string when absent.
      /// </summary>
      [ProtoMember(3, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string clan_name
      {
        get { return _clan_name ?? ""; }
        set { _clan_name = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool clan_nameSpecified
      {
        get { return null != _clan_name; }
        set { if (value == (null == _clan_name)) _clan_name = value ? clan_name : (string)null; }
      }
      private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
      private void Resetclan_name() { clan_nameSpecified = false; }

      private int? _hero_job;
      /// <summary>
      /// Example of the nullable-int pattern: a message without field 4 leaves _hero_job null, so
      /// hero_job reads 0 and hero_jobSpecified is false; assigning hero_job = 0 makes it present,
      /// and it is then written as 0.
      /// </summary>
      [ProtoMember(4, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_job
      {
        get { return _hero_job ?? default(int); }
        set { _hero_job = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool hero_jobSpecified
      {
        get { return _hero_job != null; }
        // Setting true on an absent value stores 0 through the hero_job getter; setting false on a
        // present value discards it, whatever number it held.
        set { if (value == (_hero_job == null)) _hero_job = value ? hero_job : (int?)null; }
      }
      private bool ShouldSerializehero_job() { return hero_jobSpecified; }
      private void Resethero_job() { hero_jobSpecified = false; }

      private int? _hero_skin;
      [ProtoMember(5, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hero_skin
      {
        get { return _hero_skin ?? default(int); }
        set { _hero_skin = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool hero_skinSpecified
      {
        get { return _hero_skin != null; }
        set { if (value == (_hero_skin == null)) _hero_skin = value ? hero_skin : (int?)null; }
      }
      private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
      private void Resethero_skin() { hero_skinSpecified = false; }

      private int? _trophy;
      /// <summary>
      /// Same nullable pattern; an absent trophy reads 0, indistinguishable from a real 0 without
      /// trophySpecified.
      /// </summary>
      [ProtoMember(6, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int trophy
      {
        get { return _trophy ?? default(int); }
        set { _trophy = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool trophySpecified
      {
        get { return _trophy != null; }
        set { if (value == (_trophy == null)) _trophy = value ? trophy : (int?)null; }
      }
      private bool ShouldSerializetrophy() { return trophySpecified; }
      private void Resettrophy() { trophySpecified = false; }

      private int? _grade;
      /// <summary>
      /// Any int is accepted; no range is checked here, and an absent grade reads 0.
      /// </summary>
      [ProtoMember(7, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int grade
      {
        get { return _grade ?? default(int); }
        set { _grade = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool gradeSpecified
      {
        get { return _grade != null; }
        set { if (value == (_grade == null)) _grade = value ? grade : (int?)null; }
      }
      private bool ShouldSerializegrade() { return gradeSpecified; }
      private void Resetgrade() { gradeSpecified = false; }

      private int? _flag;
      /// <summary>
      /// Plain int with no check against any list of valid flags; it reads 0 when absent.
      /// </summary>
      [ProtoMember(8, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int flag
      {
        get { return _flag ?? default(int); }
        set { _flag = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool flagSpecified
      {
        get { return _flag != null; }
        set { if (value == (_flag == null)) _flag = value ? flag : (int?)null; }
      }
      private bool ShouldSerializeflag() { return flagSpecified; }
      private void Resetflag() { flagSpecified = false; }

      private int? _total_won;
      /// <summary>
      /// Both totals read 0 when absent, so any ratio built from total_won and total_lost must
      /// handle a zero sum, as in 0 won and 0 lost.
      /// </summary>
      [ProtoMember(9, IsRequired = false, Name=@"total_won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int total_won
      {
        get { return _total_won ?? default(int); }
        set { _total_won = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool total_wonSpecified
      {
        get { return _total_won != null; }
        set { if (value == (_total_won == null)) _total_won = value ? total_won : (int?)null; }
      }
      private bool ShouldSerializetotal_won() { return total_wonSpecified; }
      private void Resettotal_won() { total_wonSpecified = false; }

      private int? _total_lost;
      /// <summary>
      /// Independent of total_won; nothing here requires the two to be sent together, so one can be
      /// present while the other reads 0.
      /// </summary>
      [ProtoMember(10, IsRequired = false, Name=@"total_lost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int total_lost
      {
        get { return _total_lost ?? default(int); }
        set { _total_lost = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool total_lostSpecified
      {
        get { return _total_lost != null; }
        set { if (value == (_total_lost == null)) _total_lost = value ? total_lost : (int?)null; }
      }
      private bool ShouldSerializetotal_lost() { return total_lostSpecified; }
      private void Resettotal_lost() { total_lostSpecified = false; }

      /// <summary>
      /// Created once with the object and never replaced, so job_info is never null; protobuf-net
      /// appends received entries to this list in wire order, and an empty list writes nothing.
      /// </summary>
      private readonly List<ProtoUserProfileData_Res_v14.InnerJobInfo> _job_info = new List<ProtoUserProfileData_Res_v14.InnerJobInfo>();
      /// <summary>
      /// Repeated field with no IsRequired: each entry is written as its own length-prefixed
      /// InnerJobInfo, and no deduplication happens, so two entries with the same job both survive.
      /// </summary>
      [ProtoMember(11, Name=@"job_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ProtoUserProfileData_Res_v14.InnerJobInfo> job_info
      {
        // Getter only, so callers add or remove entries rather than assign a new list.
        get { return _job_info; }
      }
  
      private int? _best_season;
      /// <summary>
      /// Same nullable pattern; best_season and last_season are independent and either may be
      /// absent.
      /// </summary>
      [ProtoMember(12, IsRequired = false, Name=@"best_season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int best_season
      {
        get { return _best_season ?? default(int); }
        set { _best_season = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool best_seasonSpecified
      {
        get { return _best_season != null; }
        set { if (value == (_best_season == null)) _best_season = value ? best_season : (int?)null; }
      }
      private bool ShouldSerializebest_season() { return best_seasonSpecified; }
      private void Resetbest_season() { best_seasonSpecified = false; }

      private int? _last_season;
      [ProtoMember(13, IsRequired = false, Name=@"last_season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int last_season
      {
        get { return _last_season ?? default(int); }
        set { _last_season = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool last_seasonSpecified
      {
        get { return _last_season != null; }
        set { if (value == (_last_season == null)) _last_season = value ? last_season : (int?)null; }
      }
      private bool ShouldSerializelast_season() { return last_seasonSpecified; }
      private void Resetlast_season() { last_seasonSpecified = false; }

      private int? _legend_trophy;
      /// <summary>
      /// Optional like the other statistics; reads 0 when absent.
      /// </summary>
      [ProtoMember(14, IsRequired = false, Name=@"legend_trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int legend_trophy
      {
        get { return _legend_trophy ?? default(int); }
        set { _legend_trophy = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool legend_trophySpecified
      {
        get { return _legend_trophy != null; }
        set { if (value == (_legend_trophy == null)) _legend_trophy = value ? legend_trophy : (int?)null; }
      }
      private bool ShouldSerializelegend_trophy() { return legend_trophySpecified; }
      private void Resetlegend_trophy() { legend_trophySpecified = false; }

      private int? _public_deck;
      /// <summary>
      /// Carried as an int, not a bool, so any value round-trips; nothing here limits it to 0 or 1.
      /// </summary>
      [ProtoMember(15, IsRequired = false, Name=@"public_deck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int public_deck
      {
        get { return _public_deck ?? default(int); }
        set { _public_deck = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool public_deckSpecified
      {
        get { return _public_deck != null; }
        set { if (value == (_public_deck == null)) _public_deck = value ? public_deck : (int?)null; }
      }
      private bool ShouldSerializepublic_deck() { return public_deckSpecified; }
      private void Resetpublic_deck() { public_deckSpecified = false; }

      private int? _is_own;
      /// <summary>
      /// Also an int rather than a bool; a reader treating nonzero as true should check
      /// is_ownSpecified first, since absent reads 0.
      /// </summary>
      [ProtoMember(16, IsRequired = false, Name=@"is_own", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int is_own
      {
        get { return _is_own ?? default(int); }
        set { _is_own = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool is_ownSpecified
      {
        get { return _is_own != null; }
        set { if (value == (_is_own == null)) _is_own = value ? is_own : (int?)null; }
      }
      private bool ShouldSerializeis_own() { return is_ownSpecified; }
      private void Resetis_own() { is_ownSpecified = false; }
      /// <summary>
      /// protobuf-net stores fields it does not recognise in this object and writes them back on
      /// re-serialization, so a newer peer's extra fields survive a round trip.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface method; it creates the extension store only when createIfMissing is
      /// true and otherwise may return null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One per-class record inside job_info: all four numbers are required, so every entry
      /// carries them even when they are 0.
      /// </summary>
      [Serializable, ProtoContract(Name=@"InnerJobInfo")]
      public class InnerJobInfo : global::ProtoBuf.IExtensible
      {
        public InnerJobInfo() {}
        
        private int _job;
        /// <summary>
        /// Required fields have no Specified pair and no fallback logic; a fresh entry starts with
        /// all four at 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int job
        {
          get { return _job; }
          set { _job = value; }
        }
        private int _lv;
        [ProtoMember(2, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lv
        {
          get { return _lv; }
          set { _lv = value; }
        }
        private int _won;
        [ProtoMember(3, IsRequired = true, Name=@"won", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int won
        {
          get { return _won; }
          set { _won = value; }
        }
        private int _lost;
        [ProtoMember(4, IsRequired = true, Name=@"lost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lost
        {
          get { return _lost; }
          set { _lost = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    /// <summary>
    /// Deck lookup request; like the profile request it carries only a required name whose getter
    /// returns null until set.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileDeck_Req")]
    public class ProtoUserProfileDeck_Req : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileDeck_Req() {}
      
      private string _user_name;
      [ProtoMember(1, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name
      {
        get { return _user_name; }
        set { _user_name = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Deck lookup response: a required result and a list of card entries, which stays empty when
    /// none are sent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileDeck_Res")]
    public class ProtoUserProfileDeck_Res : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileDeck_Res() {}
      
      private ProtoResult.ProtoResultCode _result;
      [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Readonly and created up front, so card_indices is never null; received entries are
      /// appended in wire order.
      /// </summary>
      private readonly List<ProtoUserProfileDeck_Res.InnerCardInfo> _card_indices = new List<ProtoUserProfileDeck_Res.InnerCardInfo>();
      /// <summary>
      /// Entries are kept as sent: two entries with the same card_index, each with card_count 1,
      /// stay two separate entries rather than merging into one with 2.
      /// </summary>
      [ProtoMember(2, Name=@"card_indices", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ProtoUserProfileDeck_Res.InnerCardInfo> card_indices
      {
        get { return _card_indices; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One card entry: a text key plus a count, both optional, so an entry can arrive with either
      /// or neither set.
      /// </summary>
      [Serializable, ProtoContract(Name=@"InnerCardInfo")]
      public class InnerCardInfo : global::ProtoBuf.IExtensible
      {
        public InnerCardInfo() {}
        
        private string _card_index;
        /// <summary>
        /// Card key is a string, not a number; it reads as an empty string when absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string card_index
        {
          get { return _card_index ?? ""; }
          set { _card_index = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool card_indexSpecified
        {
          get { return null != _card_index; }
          set { if (value == (null == _card_index)) _card_index = value ? card_index : (string)null; }
        }
        private bool ShouldSerializecard_index() { return card_indexSpecified; }
        private void Resetcard_index() { card_indexSpecified = false; }

        private int? _card_count;
        /// <summary>
        /// Reads 0 when absent; no lower or upper bound is enforced here.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int card_count
        {
          get { return _card_count ?? default(int); }
          set { _card_count = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool card_countSpecified
        {
          get { return _card_count != null; }
          set { if (value == (_card_count == null)) _card_count = value ? card_count : (int?)null; }
        }
        private bool ShouldSerializecard_count() { return card_countSpecified; }
        private void Resetcard_count() { card_countSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    /// <summary>
    /// Replay list request: one required int and no name, unlike the profile and deck requests.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileReplay_Req_v14")]
    public class ProtoUserProfileReplay_Req_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileReplay_Req_v14() {}
      
      private int _req;
      /// <summary>
      /// Required, so it is always written, even as 0; any int is accepted.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Replay list response: a required result plus a list of replay entries, each holding its own
    /// list of players.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoUserProfileReplay_Res_v14")]
    public class ProtoUserProfileReplay_Res_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoUserProfileReplay_Res_v14() {}
      
      private ProtoResult.ProtoResultCode _result;
      [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Never null; received entries are appended in wire order, and an empty list writes nothing.
      /// </summary>
      private readonly List<ProtoUserProfileReplay_Res_v14.InnerReplayData> _replay_datas = new List<ProtoUserProfileReplay_Res_v14.InnerReplayData>();
      [ProtoMember(2, Name=@"replay_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public List<ProtoUserProfileReplay_Res_v14.InnerReplayData> replay_datas
      {
        get { return _replay_datas; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
      /// <summary>
      /// One participant inside a replay entry; every field is optional and follows the same
      /// nullable pattern, so a player may arrive with only some details.
      /// </summary>
      [Serializable, ProtoContract(Name=@"InnerPlayer")]
      public class InnerPlayer : global::ProtoBuf.IExtensible
      {
        public InnerPlayer() {}
        
        private int? _hero_job;
        /// <summary>
        /// Field numbers here are local to InnerPlayer, so they do not clash with hero_job at field
        /// 4 in the profile response.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_job
        {
          get { return _hero_job ?? default(int); }
          set { _hero_job = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool hero_jobSpecified
        {
          get { return _hero_job != null; }
          set { if (value == (_hero_job == null)) _hero_job = value ? hero_job : (int?)null; }
        }
        private bool ShouldSerializehero_job() { return hero_jobSpecified; }
        private void Resethero_job() { hero_jobSpecified = false; }

        private int? _hero_skin;
        [ProtoMember(2, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_skin
        {
          get { return _hero_skin ?? default(int); }
          set { _hero_skin = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool hero_skinSpecified
        {
          get { return _hero_skin != null; }
          set { if (value == (_hero_skin == null)) _hero_skin = value ? hero_skin : (int?)null; }
        }
        private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
        private void Resethero_skin() { hero_skinSpecified = false; }

        private string _name;
        /// <summary>
        /// Reads as an empty string when absent; nameSpecified distinguishes an absent name from an
        /// empty one.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
          get { return _name ?? ""; }
          set { _name = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool nameSpecified
        {
          get { return null != _name; }
          set { if (value == (null == _name)) _name = value ? name : (string)null; }
        }
        private bool ShouldSerializename() { return nameSpecified; }
        private void Resetname() { nameSpecified = false; }

        private string _clan_name;
        [ProtoMember(4, IsRequired = false, Name=@"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string clan_name
        {
          get { return _clan_name ?? ""; }
          set { _clan_name = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool clan_nameSpecified
        {
          get { return null != _clan_name; }
          set { if (value == (null == _clan_name)) _clan_name = value ? clan_name : (string)null; }
        }
        private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
        private void Resetclan_name() { clan_nameSpecified = false; }

        private int? _trophy;
        [ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophy
        {
          get { return _trophy ?? default(int); }
          set { _trophy = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool trophySpecified
        {
          get { return _trophy != null; }
          set { if (value == (_trophy == null)) _trophy = value ? trophy : (int?)null; }
        }
        private bool ShouldSerializetrophy() { return trophySpecified; }
        private void Resettrophy() { trophySpecified = false; }

        private int? _flag;
        /// <summary>
        /// Reads 0 when absent, the same as a real flag value of 0 without flagSpecified.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
          get { return _flag ?? default(int); }
          set { _flag = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool flagSpecified
        {
          get { return _flag != null; }
          set { if (value == (_flag == null)) _flag = value ? flag : (int?)null; }
        }
        private bool ShouldSerializeflag() { return flagSpecified; }
        private void Resetflag() { flagSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      /// <summary>
      /// One replay entry: optional numbers, a player list, a date string, a battle type and two
      /// int switches.
      /// </summary>
      [Serializable, ProtoContract(Name=@"InnerReplayData")]
      public class InnerReplayData : global::ProtoBuf.IExtensible
      {
        public InnerReplayData() {}
        
        private int? _raw_data_seq;
        /// <summary>
        /// Reads 0 when absent; nothing here checks that values are unique across entries.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"raw_data_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int raw_data_seq
        {
          get { return _raw_data_seq ?? default(int); }
          set { _raw_data_seq = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool raw_data_seqSpecified
        {
          get { return _raw_data_seq != null; }
          set { if (value == (_raw_data_seq == null)) _raw_data_seq = value ? raw_data_seq : (int?)null; }
        }
        private bool ShouldSerializeraw_data_seq() { return raw_data_seqSpecified; }
        private void Resetraw_data_seq() { raw_data_seqSpecified = false; }

        private int? _record_index;
        [ProtoMember(2, IsRequired = false, Name=@"record_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int record_index
        {
          get { return _record_index ?? default(int); }
          set { _record_index = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool record_indexSpecified
        {
          get { return _record_index != null; }
          set { if (value == (_record_index == null)) _record_index = value ? record_index : (int?)null; }
        }
        private bool ShouldSerializerecord_index() { return record_indexSpecified; }
        private void Resetrecord_index() { record_indexSpecified = false; }

        private int? _trophy;
        [ProtoMember(3, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int trophy
        {
          get { return _trophy ?? default(int); }
          set { _trophy = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool trophySpecified
        {
          get { return _trophy != null; }
          set { if (value == (_trophy == null)) _trophy = value ? trophy : (int?)null; }
        }
        private bool ShouldSerializetrophy() { return trophySpecified; }
        private void Resettrophy() { trophySpecified = false; }

        private int? _user_array_index;
        /// <summary>
        /// user_array_index and winner_array_index are plain ints; nothing here checks them against
        /// players.Count, and an absent value reads 0, so check the Specified flag before treating
        /// 0 as a real index.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"user_array_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_array_index
        {
          get { return _user_array_index ?? default(int); }
          set { _user_array_index = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_array_indexSpecified
        {
          get { return _user_array_index != null; }
          set { if (value == (_user_array_index == null)) _user_array_index = value ? user_array_index : (int?)null; }
        }
        private bool ShouldSerializeuser_array_index() { return user_array_indexSpecified; }
        private void Resetuser_array_index() { user_array_indexSpecified = false; }

        private int? _winner_array_index;
        [ProtoMember(5, IsRequired = false, Name=@"winner_array_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int winner_array_index
        {
          get { return _winner_array_index ?? default(int); }
          set { _winner_array_index = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool winner_array_indexSpecified
        {
          get { return _winner_array_index != null; }
          set { if (value == (_winner_array_index == null)) _winner_array_index = value ? winner_array_index : (int?)null; }
        }
        private bool ShouldSerializewinner_array_index() { return winner_array_indexSpecified; }
        private void Resetwinner_array_index() { winner_array_indexSpecified = false; }
  
        /// <summary>
        /// Nested list inside each replay entry; created with the entry, never null, and filled in
        /// wire order.
        /// </summary>
        private readonly List<ProtoUserProfileReplay_Res_v14.InnerPlayer> _players = new List<ProtoUserProfileReplay_Res_v14.InnerPlayer>();
        [ProtoMember(6, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoUserProfileReplay_Res_v14.InnerPlayer> players
        {
          get { return _players; }
        }

        private string _write_date;
        /// <summary>
        /// Kept as raw text; nothing here parses or validates it, and it reads as an empty string
        /// when absent.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"write_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string write_date
        {
          get { return _write_date ?? ""; }
          set { _write_date = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool write_dateSpecified
        {
          get { return null != _write_date; }
          set { if (value == (null == _write_date)) _write_date = value ? write_date : (string)null; }
        }
        private bool ShouldSerializewrite_date() { return write_dateSpecified; }
        private void Resetwrite_date() { write_dateSpecified = false; }

        private ProtoCommon.EnumBattleType? _battle_type;
        /// <summary>
        /// Optional enum stored as a nullable so absence can be tracked; encoded as a varint like
        /// the ints.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ProtoCommon.EnumBattleType battle_type
        {
          // When absent this returns the enum's zero value, which battle_typeSpecified must be
          // used to tell apart from a sent zero.
          get { return _battle_type ?? default(ProtoCommon.EnumBattleType); }
          set { _battle_type = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool battle_typeSpecified
        {
          get { return _battle_type != null; }
          set { if (value == (_battle_type == null)) _battle_type = value ? battle_type : (ProtoCommon.EnumBattleType?)null; }
        }
        private bool ShouldSerializebattle_type() { return battle_typeSpecified; }
        private void Resetbattle_type() { battle_typeSpecified = false; }

        private int? _is_active;
        /// <summary>
        /// Field 9 is not declared in this class, so a field 9 sent by a peer lands in the
        /// extension object rather than in any property.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_active
        {
          get { return _is_active ?? default(int); }
          set { _is_active = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_activeSpecified
        {
          get { return _is_active != null; }
          set { if (value == (_is_active == null)) _is_active = value ? is_active : (int?)null; }
        }
        private bool ShouldSerializeis_active() { return is_activeSpecified; }
        private void Resetis_active() { is_activeSpecified = false; }

        private int? _is_share;
        /// <summary>
        /// Int rather than bool, like is_active; any value round-trips unchanged.
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name=@"is_share", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_share
        {
          get { return _is_share ?? default(int); }
          set { _is_share = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool is_shareSpecified
        {
          get { return _is_share != null; }
          set { if (value == (_is_share == null)) _is_share = value ? is_share : (int?)null; }
        }
        private bool ShouldSerializeis_share() { return is_shareSpecified; }
        private void Resetis_share() { is_shareSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    /// <summary>
    /// Flag change request: one required int, always written even when 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoChangeFlag_Req_v14")]
    public class ProtoChangeFlag_Req_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoChangeFlag_Req_v14() {}
      
      private int _flag_index;
      /// <summary>
      /// No range check here; any int is accepted and sent.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"flag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int flag_index
      {
        get { return _flag_index; }
        set { _flag_index = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Flag change response: the required result plus the flag index, which may be absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoChangeFlag_Res_v14")]
    public class ProtoChangeFlag_Res_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoChangeFlag_Res_v14() {}
      
      private ProtoResult.ProtoResultCode _result;
      [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }

      private int? _flag_index;
      /// <summary>
      /// Optional in the response though required in the request; it reads 0 when absent, so check
      /// flag_indexSpecified before trusting a 0.
      /// </summary>
      [ProtoMember(2, IsRequired = false, Name=@"flag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int flag_index
      {
        get { return _flag_index ?? default(int); }
        set { _flag_index = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool flag_indexSpecified
      {
        get { return _flag_index != null; }
        set { if (value == (_flag_index == null)) _flag_index = value ? flag_index : (int?)null; }
      }
      private bool ShouldSerializeflag_index() { return flag_indexSpecified; }
      private void Resetflag_index() { flag_indexSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Deck visibility request: one required int state, always written.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoPublicDeck_Req_v14")]
    public class ProtoPublicDeck_Req_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoPublicDeck_Req_v14() {}
      
      private int _public_state;
      /// <summary>
      /// Int rather than bool, so any value is sent as given; nothing here limits it to two states.
      /// </summary>
      [ProtoMember(1, IsRequired = true, Name=@"public_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int public_state
      {
        get { return _public_state; }
        set { _public_state = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Deck visibility response: the required result plus the state, which may be absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoPublicDeck_Res_v14")]
    public class ProtoPublicDeck_Res_v14 : global::ProtoBuf.IExtensible
    {
      public ProtoPublicDeck_Res_v14() {}
      
      private ProtoResult.ProtoResultCode _result;
      [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }

      private int? _public_state;
      /// <summary>
      /// Reads 0 when absent; public_stateSpecified distinguishes that from a state of 0 actually
      /// sent.
      /// </summary>
      [ProtoMember(2, IsRequired = false, Name=@"public_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int public_state
      {
        get { return _public_state ?? default(int); }
        set { _public_state = value; }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool public_stateSpecified
      {
        get { return _public_state != null; }
        set { if (value == (_public_state == null)) _public_state = value ? public_state : (int?)null; }
      }
      private bool ShouldSerializepublic_state() { return public_stateSpecified; }
      private void Resetpublic_state() { public_stateSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Extension store for the envelope itself, so unknown top-level fields, such as body slots
    /// added by a newer peer, are kept and written back on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
