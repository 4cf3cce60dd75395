/*
 * Defines the in-match wire messages as one protobuf-net envelope, ProtoInGame_Manager, with a
 * required packet_index and one optional member for each request, response or notification body,
 * each body a nested class. A sender fills packet_index (an EnumPacketIndex value cast to int) and
 * the matching body member, then serializes the envelope; a receiver deserializes it and finds the
 * body in whichever member is non-null. The field numbers of the body members are fixed offsets
 * from the EnumPacketIndex values, so each packet type owns its own block of field numbers. Every
 * class keeps unrecognised fields in a lazily created extension store, and optional scalars pair a
 * nullable backing field with a Specified flag so that "absent" and "sent as 0" stay distinct.
 * Nothing in these classes ties packet_index to the filled member or stops two bodies being set at
 * once.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace ProtoBufInGame_Manager
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Manager")]
  public partial class ProtoInGame_Manager : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A new envelope has packet_index 0 and every body null, so serializing it straight away
    /// writes only field 1 with the value 0.
    /// </summary>
    public ProtoInGame_Manager() {}
    
    private int _packet_index;
    /// <summary>
    /// Required, so it is written even when it is 0. TwosComplement encodes it as a plain varint,
    /// so a negative value would take ten bytes. The type is int rather than EnumPacketIndex, so
    /// any integer round-trips and callers cast both ways; for example,
    /// (int)EnumPacketIndex.eChange_Scene gives 2049.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    private ProtoInGame_Manager.ProtoIntoTheArena_Req _proto_into_the_arena_req = null;
    /// <summary>
    /// Field 577 is eInto_The_Arena (513) plus 64, and the response below is 513 plus 128 = 641.
    /// Every request body in this envelope uses the +64 slot of its packet index, and the responses
    /// use +128. Null means absent: protobuf-net writes nothing for a null member, and the member
    /// stays null after deserializing when the field was not on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_into_the_arena_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoIntoTheArena_Req proto_into_the_arena_req
    {
      get { return _proto_into_the_arena_req; }
      set { _proto_into_the_arena_req = value; }
    }
    private ProtoInGame_Manager.ProtoIntoTheArena_Res _proto_into_the_arena_res = null;
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_into_the_arena_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoIntoTheArena_Res proto_into_the_arena_res
    {
      get { return _proto_into_the_arena_res; }
      set { _proto_into_the_arena_res = value; }
    }
    private ProtoInGame_Manager.ProtoEndGameResult_Noti _proto_end_game_result_noti = null;
    /// <summary>
    /// Field 1025 equals eEnd_Game_Result itself, with no offset, which is where the end-game and
    /// exit notifications sit.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1025, IsRequired = false, Name=@"proto_end_game_result_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoEndGameResult_Noti proto_end_game_result_noti
    {
      get { return _proto_end_game_result_noti; }
      set { _proto_end_game_result_noti = value; }
    }
    private ProtoInGame_Manager.ProtoExitGame_Req _proto_exit_game_req = null;
    /// <summary>
    /// Field 1601 is eExit_Game (1537) plus 64. The exit notification just below uses 1537 itself,
    /// so both bodies of this packet type fall in its block.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_exit_game_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoExitGame_Req proto_exit_game_req
    {
      get { return _proto_exit_game_req; }
      set { _proto_exit_game_req = value; }
    }
    private ProtoInGame_Manager.ProtoExitGame_Noti _proto_exit_game_noti = null;
    /// <summary>
    /// Field 1537 is the eExit_Game value with no offset, like the end-game notification.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1537, IsRequired = false, Name=@"proto_exit_game_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoExitGame_Noti proto_exit_game_noti
    {
      get { return _proto_exit_game_noti; }
      set { _proto_exit_game_noti = value; }
    }
    private ProtoInGame_Manager.ProtoChangeScene_Req _proto_change_scene_req = null;
    /// <summary>
    /// Field 2113 is eChange_Scene (2049) plus 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name=@"proto_change_scene_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoChangeScene_Req proto_change_scene_req
    {
      get { return _proto_change_scene_req; }
      set { _proto_change_scene_req = value; }
    }
    private ProtoInGame_Manager.ProtoChangeScene_Res _proto_change_scene_res = null;
    /// <summary>
    /// Field 2177 is eChange_Scene (2049) plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2177, IsRequired = false, Name=@"proto_change_scene_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoChangeScene_Res proto_change_scene_res
    {
      get { return _proto_change_scene_res; }
      set { _proto_change_scene_res = value; }
    }
    private ProtoInGame_Manager.ProtoFinishGame_Req _proto_finish_game_req = null;
    /// <summary>
    /// Field 2625 is eFinish_Game (2561) plus 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2625, IsRequired = false, Name=@"proto_finish_game_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoFinishGame_Req proto_finish_game_req
    {
      get { return _proto_finish_game_req; }
      set { _proto_finish_game_req = value; }
    }
    private ProtoInGame_Manager.ProtoFinishGame_Res _proto_finish_game_res = null;
    /// <summary>
    /// Field 2689 is eFinish_Game (2561) plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2689, IsRequired = false, Name=@"proto_finish_game_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoFinishGame_Res proto_finish_game_res
    {
      get { return _proto_finish_game_res; }
      set { _proto_finish_game_res = value; }
    }
    private ProtoInGame_Manager.ProtoSyncSequence_Req _proto_sync_sequence_req = null;
    /// <summary>
    /// Field 3137 is eSync_Sequence (3073) plus 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3137, IsRequired = false, Name=@"proto_sync_sequence_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoSyncSequence_Req proto_sync_sequence_req
    {
      get { return _proto_sync_sequence_req; }
      set { _proto_sync_sequence_req = value; }
    }
    private ProtoInGame_Manager.ProtoSyncSequence_Noti _proto_sync_sequence_noti = null;
    /// <summary>
    /// Field 3201 is eSync_Sequence (3073) plus 128. This notification takes the slot that
    /// responses use elsewhere, unlike the other two notifications, which sit at the packet index
    /// itself.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3201, IsRequired = false, Name=@"proto_sync_sequence_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Manager.ProtoSyncSequence_Noti proto_sync_sequence_noti
    {
      get { return _proto_sync_sequence_noti; }
      set { _proto_sync_sequence_noti = value; }
    }
    /// <summary>
    /// Holds any fields this class does not declare, so a message with extra fields keeps them when
    /// it is serialized again. The nested classes repeat the same pattern.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The library builds the store through the ref parameter only when createIfMissing asks for
    /// it, so messages without unknown fields never allocate one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoIntoTheArena_Req")]
    public partial class ProtoIntoTheArena_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Body of the enter-arena request. Its single int, req, is required and so is always
      /// written, even when left at 0. The change-scene, finish-game and sync-sequence requests
      /// share this exact shape.
      /// </summary>
      public ProtoIntoTheArena_Req() {}
      
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoIntoTheArena_Res")]
    public partial class ProtoIntoTheArena_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Response to entering the arena. All three fields are required, unlike in
      /// ProtoChangeScene_Res, so this response always carries a message_seq: 0 if it was never
      /// assigned.
      /// </summary>
      public ProtoIntoTheArena_Res() {}
      
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Required, but a new instance holds null until the string is assigned.
      /// </summary>
      private string _user_game_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_game_uuid
      {
        get { return _user_game_uuid; }
        set { _user_game_uuid = value; }
      }
      /// <summary>
      /// A plain int rather than a nullable one, so there is no Specified flag and 0 cannot be told
      /// apart from "not set".
      /// </summary>
      private int _message_seq;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"message_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int message_seq
      {
        get { return _message_seq; }
        set { _message_seq = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoEndGameResult_Noti")]
    public partial class ProtoEndGameResult_Noti : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// End-of-match notification with two required identifier strings followed by twelve optional
      /// ints, fields 3 to 14. Each optional int uses the nullable-plus-Specified pattern described
      /// on lv, so a receiver can tell a value sent as 0 from one left out.
      /// </summary>
      public ProtoEndGameResult_Noti() {}
      
      private string _user_game_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_game_uuid
      {
        get { return _user_game_uuid; }
        set { _user_game_uuid = value; }
      }
      /// <summary>
      /// The property keeps its spelling as written. Only field number 2 reaches the binary wire,
      /// so compatibility depends on that number, not on the name.
      /// </summary>
      private string _winnder_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"winnder_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string winnder_uuid
      {
        get { return _winnder_uuid; }
        set { _winnder_uuid = value; }
      }
      /// <summary>
      /// Null means the field was not received or never assigned, and it is then left out when
      /// serializing.
      /// </summary>
      private int? _lv;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int lv
      {
        // An absent value reads as 0, so check lvSpecified before trusting a 0.
        get { return _lv ?? default(int); }
        // Any assignment, including 0, makes the field present, so it will be written.
        set { _lv = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool lvSpecified
      {
        get { return _lv != null; }
        // Acts only when the flag actually changes. With _lv null, setting true stores lv, which
        // reads 0 at that moment, so an explicit 0 is then sent. With _lv holding 5, setting false
        // nulls it. Setting true while 5 is held, or false while null, does nothing.
        set { if (value == (_lv == null)) _lv = value ? lv : (int?)null; }
      }
      /// <summary>
      /// These two members follow the ShouldSerialize/Reset naming convention that serializers and
      /// component tooling look up by reflection; ShouldSerialize returning false keeps the absent
      /// field off the wire.
      /// </summary>
      private bool ShouldSerializelv() { return lvSpecified; }
      private void Resetlv() { lvSpecified = false; }

      private int? _gain_exp;
      /// <summary>
      /// Field 4. As with every optional int here, assigning 0 still sends it, and only
      /// gain_expSpecified = false removes it.
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gain_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int gain_exp
      {
        get { return _gain_exp ?? default(int); }
        set { _gain_exp = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gain_expSpecified
      {
        get { return _gain_exp != null; }
        set { if (value == (_gain_exp == null)) _gain_exp = value ? gain_exp : (int?)null; }
      }
      private bool ShouldSerializegain_exp() { return gain_expSpecified; }
      private void Resetgain_exp() { gain_expSpecified = false; }

      private int? _cur_exp;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cur_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int cur_exp
      {
        get { return _cur_exp ?? default(int); }
        set { _cur_exp = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool cur_expSpecified
      {
        get { return _cur_exp != null; }
        set { if (value == (_cur_exp == null)) _cur_exp = value ? cur_exp : (int?)null; }
      }
      private bool ShouldSerializecur_exp() { return cur_expSpecified; }
      private void Resetcur_exp() { cur_expSpecified = false; }

      private int? _max_exp;
      /// <summary>
      /// Field 6. cur_exp and max_exp are independent optionals, so a message may carry either one
      /// without the other.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"max_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int max_exp
      {
        get { return _max_exp ?? default(int); }
        set { _max_exp = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool max_expSpecified
      {
        get { return _max_exp != null; }
        set { if (value == (_max_exp == null)) _max_exp = value ? max_exp : (int?)null; }
      }
      private bool ShouldSerializemax_exp() { return max_expSpecified; }
      private void Resetmax_exp() { max_expSpecified = false; }

      private int? _trophy;
      /// <summary>
      /// Field 7, separate from gain_trophy at field 10. Each has its own Specified flag, so one
      /// can be sent without the other.
      /// </summary>
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int trophy
      {
        get { return _trophy ?? default(int); }
        set { _trophy = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool trophySpecified
      {
        get { return _trophy != null; }
        set { if (value == (_trophy == null)) _trophy = value ? trophy : (int?)null; }
      }
      private bool ShouldSerializetrophy() { return trophySpecified; }
      private void Resettrophy() { trophySpecified = false; }

      private int? _product_index;
      /// <summary>
      /// Field 8. Reading it while product_indexSpecified is false gives 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int product_index
      {
        get { return _product_index ?? default(int); }
        set { _product_index = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool product_indexSpecified
      {
        get { return _product_index != null; }
        set { if (value == (_product_index == null)) _product_index = value ? product_index : (int?)null; }
      }
      private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
      private void Resetproduct_index() { product_indexSpecified = false; }

      private int? _gain_jewel;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gain_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int gain_jewel
      {
        get { return _gain_jewel ?? default(int); }
        set { _gain_jewel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gain_jewelSpecified
      {
        get { return _gain_jewel != null; }
        set { if (value == (_gain_jewel == null)) _gain_jewel = value ? gain_jewel : (int?)null; }
      }
      private bool ShouldSerializegain_jewel() { return gain_jewelSpecified; }
      private void Resetgain_jewel() { gain_jewelSpecified = false; }

      private int? _gain_trophy;
      [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gain_trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int gain_trophy
      {
        get { return _gain_trophy ?? default(int); }
        set { _gain_trophy = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gain_trophySpecified
      {
        get { return _gain_trophy != null; }
        set { if (value == (_gain_trophy == null)) _gain_trophy = value ? gain_trophy : (int?)null; }
      }
      private bool ShouldSerializegain_trophy() { return gain_trophySpecified; }
      private void Resetgain_trophy() { gain_trophySpecified = false; }

      private int? _grade;
      /// <summary>
      /// Field 11. A plain int on the wire with no range limit in this class.
      /// </summary>
      [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int grade
      {
        get { return _grade ?? default(int); }
        set { _grade = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool gradeSpecified
      {
        get { return _grade != null; }
        set { if (value == (_grade == null)) _grade = value ? grade : (int?)null; }
      }
      private bool ShouldSerializegrade() { return gradeSpecified; }
      private void Resetgrade() { gradeSpecified = false; }

      private int? _battle_count;
      /// <summary>
      /// Fields 12 and 13 are separate optionals, so either count may arrive alone.
      /// </summary>
      [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battle_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int battle_count
      {
        get { return _battle_count ?? default(int); }
        set { _battle_count = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool battle_countSpecified
      {
        get { return _battle_count != null; }
        set { if (value == (_battle_count == null)) _battle_count = value ? battle_count : (int?)null; }
      }
      private bool ShouldSerializebattle_count() { return battle_countSpecified; }
      private void Resetbattle_count() { battle_countSpecified = false; }

      private int? _win_count;
      [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"win_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int win_count
      {
        get { return _win_count ?? default(int); }
        set { _win_count = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool win_countSpecified
      {
        get { return _win_count != null; }
        set { if (value == (_win_count == null)) _win_count = value ? win_count : (int?)null; }
      }
      private bool ShouldSerializewin_count() { return win_countSpecified; }
      private void Resetwin_count() { win_countSpecified = false; }

      private int? _reward_result;
      /// <summary>
      /// Field 14 is the last declared field; higher numbers arriving on the wire go to the
      /// extension store.
      /// </summary>
      [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"reward_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_result
      {
        get { return _reward_result ?? default(int); }
        set { _reward_result = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool reward_resultSpecified
      {
        get { return _reward_result != null; }
        set { if (value == (_reward_result == null)) _reward_result = value ? reward_result : (int?)null; }
      }
      private bool ShouldSerializereward_result() { return reward_resultSpecified; }
      private void Resetreward_result() { reward_resultSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoExitGame_Req")]
    public partial class ProtoExitGame_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Exit request whose only, required field picks one of the two EnumExitType members.
      /// </summary>
      public ProtoExitGame_Req() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"EnumExitType")]
      public enum EnumExitType
      {
            
        /// <summary>
        /// Value 1 is written on the wire; the Name strings only mirror the member names.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"eForceExit", Value=1)]
        eForceExit = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"eNormalExit", Value=2)]
        eNormalExit = 2
      }
  
      /// <summary>
      /// A new request holds 0, which is neither member, so assign it before serializing; being
      /// required, it is written whatever it holds. The backing field has two leading underscores
      /// because the property name already starts with one.
      /// </summary>
      private ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType __exit_type;
      /// <summary>
      /// TwosComplement on an enum writes its numeric value as a varint, 1 or 2 here. The wire name
      /// keeps the leading underscore.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"_exit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoInGame_Manager.ProtoExitGame_Req.EnumExitType _exit_type
      {
        get { return __exit_type; }
        set { __exit_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoExitGame_Noti")]
    public partial class ProtoExitGame_Noti : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Exit notification: a required identifier, a required int flag and one optional int.
      /// </summary>
      public ProtoExitGame_Noti() {}
      
      private string _user_game_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_game_uuid
      {
        get { return _user_game_uuid; }
        set { _user_game_uuid = value; }
      }
      private int _is_end_game;
      /// <summary>
      /// Carried as a required int rather than a bool, so any integer value round-trips unchanged.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"is_end_game", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int is_end_game
      {
        get { return _is_end_game; }
        set { _is_end_game = value; }
      }
      private int? _param;
      /// <summary>
      /// Optional: it reads 0 when absent, and paramSpecified tells absent from sent-as-0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int param
      {
        get { return _param ?? default(int); }
        set { _param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool paramSpecified
      {
        get { return _param != null; }
        set { if (value == (_param == null)) _param = value ? param : (int?)null; }
      }
      private bool ShouldSerializeparam() { return paramSpecified; }
      private void Resetparam() { paramSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChangeScene_Req")]
    public partial class ProtoChangeScene_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Same shape as ProtoIntoTheArena_Req: a single required int, req.
      /// </summary>
      public ProtoChangeScene_Req() {}
      
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChangeScene_Res")]
    public partial class ProtoChangeScene_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Change-scene response carrying the result, the required identifier and an optional
      /// sequence number.
      /// </summary>
      public ProtoChangeScene_Res() {}
      
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private string _user_game_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_game_uuid
      {
        get { return _user_game_uuid; }
        set { _user_game_uuid = value; }
      }
      private int? _message_seq;
      /// <summary>
      /// Optional here, unlike in ProtoIntoTheArena_Res: a response without it reads 0 with
      /// message_seqSpecified false.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"message_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int message_seq
      {
        get { return _message_seq ?? default(int); }
        set { _message_seq = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool message_seqSpecified
      {
        get { return _message_seq != null; }
        set { if (value == (_message_seq == null)) _message_seq = value ? message_seq : (int?)null; }
      }
      private bool ShouldSerializemessage_seq() { return message_seqSpecified; }
      private void Resetmessage_seq() { message_seqSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFinishGame_Req")]
    public partial class ProtoFinishGame_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Finish-game request with the same single required int as the other request bodies.
      /// </summary>
      public ProtoFinishGame_Req() {}
      
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFinishGame_Res")]
    public partial class ProtoFinishGame_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Carries only the required result, with no identifier or sequence number.
      /// </summary>
      public ProtoFinishGame_Res() {}
      
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoSyncSequence_Req")]
    public partial class ProtoSyncSequence_Req : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Sync request: one required int, req, as in the other request bodies.
      /// </summary>
      public ProtoSyncSequence_Req() {}
      
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoSyncSequence_Noti")]
    public partial class ProtoSyncSequence_Noti : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Sync notification: a required sequence number, an optional play state and an optional
      /// server time string.
      /// </summary>
      public ProtoSyncSequence_Noti() {}
      
      private int _message_seq;
      /// <summary>
      /// Field numbering starts at 2; a field 1 arriving on the wire has no member here and goes to
      /// the extension store.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int message_seq
      {
        get { return _message_seq; }
        set { _message_seq = value; }
      }
      private int? _play_state;
      /// <summary>
      /// Field 3, optional: it reads 0 when absent, so check play_stateSpecified.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"play_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int play_state
      {
        get { return _play_state ?? default(int); }
        set { _play_state = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool play_stateSpecified
      {
        get { return _play_state != null; }
        set { if (value == (_play_state == null)) _play_state = value ? play_state : (int?)null; }
      }
      private bool ShouldSerializeplay_state() { return play_stateSpecified; }
      private void Resetplay_state() { play_stateSpecified = false; }

      private string _server_time;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string server_time
      {
        // The getter never returns null, so use server_timeSpecified to tell "absent" from "sent
        // as an empty string". Setting the flag true while the field is null stores the getter's
        // empty string, which then gets written.
        get { return _server_time ?? ""; }
        set { _server_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_timeSpecified
      {
        get { return _server_time != null; }
        set { if (value == (_server_time == null)) _server_time = value ? server_time : (string)null; }
      }
      private bool ShouldSerializeserver_time() { return server_timeSpecified; }
      private void Resetserver_time() { server_timeSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Each value is 512 × n + 1 for n from 1 to 6; for example, eFinish_Game 2561 = 5 × 512 + 1.
    /// The gaps of 512 leave room for the +64 and +128 body slots in the envelope without overlap.
    /// The envelope stores packet_index as int, so these values are cast when filled or compared.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// eInto_The_Arena, 513 = 512 + 1, owns envelope fields 577 and 641.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eInto_The_Arena", Value=513)]
      eInto_The_Arena = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eEnd_Game_Result", Value=1025)]
      eEnd_Game_Result = 1025,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eExit_Game", Value=1537)]
      eExit_Game = 1537,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eChange_Scene", Value=2049)]
      eChange_Scene = 2049,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eFinish_Game", Value=2561)]
      eFinish_Game = 2561,
            
      /// <summary>
      /// eSync_Sequence, 3073 = 6 × 512 + 1, is the highest value; its bodies use fields 3137 and
      /// 3201.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eSync_Sequence", Value=3073)]
      eSync_Sequence = 3073
    }
  
  }
  
}
