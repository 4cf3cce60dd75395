/*
 * Defines protobuf-net message contracts for two in-game message groups, a tutorial exchange and
 * unit events, each wrapped in an envelope class. An envelope carries a required integer
 * packet_index and several optional nested message fields that stay null unless filled. A sender
 * puts a value from the envelope's EnumPacketIndex into packet_index and fills the matching field,
 * and a receiver reads packet_index to pick which field to inspect. Only the ProtoMember tags and
 * ProtoEnum values decide the wire layout, so both peers must agree on them. Each class also keeps
 * an extension object, so fields it does not declare survive a read followed by a write.
 */
#pragma warning disable 1591, 0612, 3021
namespace ProtoBufInGame_Tutorial
{
  /// <summary>
  /// Envelope for the tutorial exchange. The four nested messages use tags 577, 641, 1601 and 1665,
  /// which are the EnumPacketIndex values 513 and 1537 plus 64 for each request and plus 128 for
  /// each response. Nothing here ties packet_index to which nested field is set, so an instance can
  /// carry none, one or several of them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Tutorial")]
  public class ProtoInGame_Tutorial : global::ProtoBuf.IExtensible
  {
    public ProtoInGame_Tutorial() {}
    
    /// <summary>
    /// A plain int rather than EnumPacketIndex, so comparing it with an enum member needs a cast
    /// such as (int)EnumPacketIndex.ePrepare. IsRequired makes the serializer write it even when it
    /// is 0.
    /// </summary>
    private int _packet_index;
    /// <summary>
    /// TwosComplement writes a plain varint: 513 takes two bytes, while any negative value takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Optional payload under tag 577. DefaultValue(null) marks null as the default, so an unset
    /// field is left out of the output, and a receiver sees null when the sender did not fill it.
    /// </summary>
    private ProtoInGame_Tutorial.ProtoPrepare_Req _proto_prepare_req = null;
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_prepare_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Tutorial.ProtoPrepare_Req proto_prepare_req
    {
      get { return _proto_prepare_req; }
      set { _proto_prepare_req = value; }
    }
    /// <summary>
    /// Response counterpart of the field above, under tag 641, which is 513 + 128.
    /// </summary>
    private ProtoInGame_Tutorial.ProtoPrepare_Res _proto_prepare_res = null;
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_prepare_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Tutorial.ProtoPrepare_Res proto_prepare_res
    {
      get { return _proto_prepare_res; }
      set { _proto_prepare_res = value; }
    }
    /// <summary>
    /// Same pattern for the complete step: tag 1601 is 1537 + 64, and the response below at 1665 is
    /// 1537 + 128.
    /// </summary>
    private ProtoInGame_Tutorial.ProtoComplete_Req _proto_complete_req = null;
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_complete_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Tutorial.ProtoComplete_Req proto_complete_req
    {
      get { return _proto_complete_req; }
      set { _proto_complete_req = value; }
    }
    private ProtoInGame_Tutorial.ProtoComplete_Res _proto_complete_res = null;
    [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_complete_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Tutorial.ProtoComplete_Res proto_complete_res
    {
      get { return _proto_complete_res; }
      set { _proto_complete_res = value; }
    }
    /// <summary>
    /// Starts null. The shared Extensible helper creates it only when asked with createIfMissing
    /// true, for example when a read meets a tag this class does not declare. The stored data is
    /// written back out on serialization, so unknown fields survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference. The field
    /// is passed by ref so the helper can assign a newly created extension to it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Values for packet_index that name the step an envelope carries: 513 for prepare and 1537 for
    /// complete. The Value arguments fix the numbers on the wire, so a member can be renamed
    /// freely, but changing a Value breaks agreement with peers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ePrepare", Value=513)]
      ePrepare = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eComplete", Value=1537)]
      eComplete = 1537
    }
  
    /// <summary>
    /// Request body for the prepare step. It is nested, so its full name is
    /// ProtoInGame_Tutorial.ProtoPrepare_Req. Its single required field req is written even when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPrepare_Req")]
    public class ProtoPrepare_Req : global::ProtoBuf.IExtensible
    {
      public ProtoPrepare_Req() {}
      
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

    /// <summary>
    /// Response body for the prepare step. The required result is always written, including when it
    /// holds the enum's default value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPrepare_Res")]
    public class ProtoPrepare_Res : global::ProtoBuf.IExtensible
    {
      public ProtoPrepare_Res() {}
      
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

    /// <summary>
    /// Request body for the complete step, with the same one-field layout as ProtoPrepare_Req.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoComplete_Req")]
    public class ProtoComplete_Req : global::ProtoBuf.IExtensible
    {
      public ProtoComplete_Req() {}
      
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

    /// <summary>
    /// Response body for the complete step. It has three required fields under tags 1 to 3, and
    /// each is written on every send.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoComplete_Res")]
    public class ProtoComplete_Res : global::ProtoBuf.IExtensible
    {
      public ProtoComplete_Res() {}
      
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }

      private int _chapter;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int chapter
      {
        get { return _chapter; }
        set { _chapter = value; }
      }
      /// <summary>
      /// Carried as an int. No range is enforced here, so any int32 value passes through unchanged.
      /// </summary>
      private int _end_tutorial;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_tutorial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int end_tutorial
      {
        get { return _end_tutorial; }
        set { _end_tutorial = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
  }
}
#pragma warning disable 1591, 0612, 3021
namespace ProtoBufInGame_Unit
{
  /// <summary>
  /// Envelope for unit events. Here each notification tag equals its EnumPacketIndex value (513,
  /// 1025, 1537 and 2049). The one request, general attack, sits at 1025 + 64 = 1089. As in the
  /// tutorial envelope, packet_index and the filled field are set independently of each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Unit")]
  public class ProtoInGame_Unit : global::ProtoBuf.IExtensible
  {
    public ProtoInGame_Unit() {}
    
    private int _packet_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Tag 513 equals eSummon_Unit, so for this field the tag and the packet index are the same
    /// number.
    /// </summary>
    private ProtoInGame_Unit.ProtoSummonUnit_Noti _proto_summon_unit_noti = null;
    [global::ProtoBuf.ProtoMember(513, IsRequired = false, Name=@"proto_summon_unit_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Unit.ProtoSummonUnit_Noti proto_summon_unit_noti
    {
      get { return _proto_summon_unit_noti; }
      set { _proto_summon_unit_noti = value; }
    }
    private ProtoInGame_Unit.ProtoGeneralAttack_Req _proto_general_attack_req = null;
    /// <summary>
    /// The only request field in this envelope. Its tag 1089 is listed before the notification at
    /// 1025, but protobuf-net matches fields by tag, so declaration order does not matter.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_general_attack_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Unit.ProtoGeneralAttack_Req proto_general_attack_req
    {
      get { return _proto_general_attack_req; }
      set { _proto_general_attack_req = value; }
    }
    private ProtoInGame_Unit.ProtoGeneralAttack_Noti _proto_general_attack_noti = null;
    [global::ProtoBuf.ProtoMember(1025, IsRequired = false, Name=@"proto_general_attack_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Unit.ProtoGeneralAttack_Noti proto_general_attack_noti
    {
      get { return _proto_general_attack_noti; }
      set { _proto_general_attack_noti = value; }
    }
    private ProtoInGame_Unit.ProtoUnitDieList_Noti _proto_unit_die_list_noti = null;
    [global::ProtoBuf.ProtoMember(1537, IsRequired = false, Name=@"proto_unit_die_list_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Unit.ProtoUnitDieList_Noti proto_unit_die_list_noti
    {
      get { return _proto_unit_die_list_noti; }
      set { _proto_unit_die_list_noti = value; }
    }
    /// <summary>
    /// The property name differs from its type name ProtoUnitStatusChange_Noti. Peers match the
    /// field only on tag 2049; the Name string does not appear in the binary encoding.
    /// </summary>
    private ProtoInGame_Unit.ProtoUnitStatusChange_Noti _proto_status_change_noti = null;
    [global::ProtoBuf.ProtoMember(2049, IsRequired = false, Name=@"proto_status_change_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoInGame_Unit.ProtoUnitStatusChange_Noti proto_status_change_noti
    {
      get { return _proto_status_change_noti; }
      set { _proto_status_change_noti = value; }
    }
    /// <summary>
    /// Holds fields this envelope does not declare, as described for the tutorial envelope.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Values are 512 apart: 513, 1025, 1537, 2049. 513 and 1537 also appear in the tutorial
    /// EnumPacketIndex, so a packet_index value only has meaning together with the envelope type it
    /// was read from.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"eSummon_Unit", Value=513)]
      eSummon_Unit = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eGeneral_Attack", Value=1025)]
      eGeneral_Attack = 1025,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eUnit_Die_List", Value=1537)]
      eUnit_Die_List = 1537,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eStatus_Change", Value=2049)]
      eStatus_Change = 2049
    }
  
    /// <summary>
    /// Notification for a summoned unit. Tags 1 to 8 hold the result, identifiers, placement and
    /// state enums, and tags 100 to 102 hold at, hp and cost. Every field is required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoSummonUnit_Noti")]
    public class ProtoSummonUnit_Noti : global::ProtoBuf.IExtensible
    {
      public ProtoSummonUnit_Noti() {}
      
      /// <summary>
      /// Written with TwosComplement as a plain varint of the enum's number.
      /// </summary>
      private ProtoSummonUnit_Noti.EnumResult _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoSummonUnit_Noti.EnumResult result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// The strings are required and are written even when empty, so the receiver gets an empty
      /// string rather than an absent field.
      /// </summary>
      private string _user_game_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_game_uuid
      {
        get { return _user_game_uuid; }
        set { _user_game_uuid = value; }
      }
      private string _card_uuid;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"card_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string card_uuid
      {
        get { return _card_uuid; }
        set { _card_uuid = value; }
      }
      /// <summary>
      /// Carried as a string despite the name, so a peer must send text here and not an integer.
      /// </summary>
      private string _card_index;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string card_index
      {
        get { return _card_index; }
        set { _card_index = value; }
      }
      private int _line;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int line
      {
        get { return _line; }
        set { _line = value; }
      }
      private int _position_idx;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"position_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int position_idx
      {
        get { return _position_idx; }
        set { _position_idx = value; }
      }
      /// <summary>
      /// The ProtoCommon enums travel as their numeric values, so both peers must hold the same
      /// numbering for them.
      /// </summary>
      private ProtoCommon.EnumCharge _charge;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"charge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumCharge charge
      {
        get { return _charge; }
        set { _charge = value; }
      }
      private ProtoCommon.EnumSummonState _summon_state;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"summon_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumSummonState summon_state
      {
        get { return _summon_state; }
        set { _summon_state = value; }
      }
      /// <summary>
      /// These three fields take tags 100 to 102, so their tag bytes differ from those of the
      /// lower-numbered fields. Tags 100 to 102 need two bytes each, while tags 1 to 8 need one.
      /// </summary>
      private int _at;
      [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int at
      {
        get { return _at; }
        set { _at = value; }
      }
      private int _hp;
      [global::ProtoBuf.ProtoMember(101, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int hp
      {
        get { return _hp; }
        set { _hp = value; }
      }
      private int _cost;
      [global::ProtoBuf.ProtoMember(102, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int cost
      {
        get { return _cost; }
        set { _cost = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Its only member is eSuccess = 0, which is also the zero default of _result, so a newly
      /// constructed notification already reports eSuccess.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumResult")]
      public enum EnumResult
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"eSuccess", Value=0)]
        eSuccess = 0
      }
  
    }
  
    /// <summary>
    /// One status-change entry, carried inside ProtoUnitStatusChange_Noti. It names a unit by
    /// unit_uuid and carries status_seq, sender_user_index, when and how as enums, and a bare int
    /// command. All six fields are required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatusChange")]
    public class StatusChange : global::ProtoBuf.IExtensible
    {
      public StatusChange() {}
      
      private string _unit_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string unit_uuid
      {
        get { return _unit_uuid; }
        set { _unit_uuid = value; }
      }
      private int _status_seq;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int status_seq
      {
        get { return _status_seq; }
        set { _status_seq = value; }
      }
      /// <summary>
      /// Carried as a string, not an int, even though the name ends in index.
      /// </summary>
      private string _sender_user_index;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sender_user_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string sender_user_index
      {
        get { return _sender_user_index; }
        set { _sender_user_index = value; }
      }
      /// <summary>
      /// A new StatusChange starts with when and how equal to 0, and 0 matches no named member of
      /// EnumWhen or EnumHow.
      /// </summary>
      private StatusChange.EnumWhen _when;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"when", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public StatusChange.EnumWhen when
      {
        get { return _when; }
        set { _when = value; }
      }
      private StatusChange.EnumHow _how;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"how", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public StatusChange.EnumHow how
      {
        get { return _how; }
        set { _how = value; }
      }
      private int _command;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int command
      {
        get { return _command; }
        set { _command = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Numbered from 1, so 0 is not a named member.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumHow")]
      public enum EnumHow
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"eAdd", Value=1)]
        eAdd = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"eRemove", Value=2)]
        eRemove = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"eShow", Value=3)]
        eShow = 3
      }
  
      /// <summary>
      /// Values rise in steps of 10 in the listed order, from 10 to 80, with eAttack_Complete at
      /// 1000. Numeric comparison therefore follows the listed order, and each pre and post pair is
      /// 10 apart, for example ePre_Damaged 30 and ePost_Damaged 40.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumWhen")]
      public enum EnumWhen
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePre_Attack", Value=10)]
        ePre_Attack = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePost_Attack", Value=20)]
        ePost_Attack = 20,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePre_Damaged", Value=30)]
        ePre_Damaged = 30,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePost_Damaged", Value=40)]
        ePost_Damaged = 40,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePre_Counter_Attack", Value=50)]
        ePre_Counter_Attack = 50,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePost_Counter_Attack", Value=60)]
        ePost_Counter_Attack = 60,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePre_Counter_Attack_Damaged", Value=70)]
        ePre_Counter_Attack_Damaged = 70,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ePost_Counter_Attack_Damaged", Value=80)]
        ePost_Counter_Attack_Damaged = 80,
            
        [global::ProtoBuf.ProtoEnum(Name=@"eAttack_Complete", Value=1000)]
        eAttack_Complete = 1000
      }
  
    }
  
    /// <summary>
    /// Request that names an attacking unit and a target unit by uuid string. Both fields are
    /// required and are written even when empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGeneralAttack_Req")]
    public class ProtoGeneralAttack_Req : global::ProtoBuf.IExtensible
    {
      public ProtoGeneralAttack_Req() {}
      
      private string _attack_unit_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attack_unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string attack_unit_uuid
      {
        get { return _attack_unit_uuid; }
        set { _attack_unit_uuid = value; }
      }
      private string _target_unit_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string target_unit_uuid
      {
        get { return _target_unit_uuid; }
        set { _target_unit_uuid = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Outcome of a general attack: the attacker and the target as InnerMsgUnitInfo entries,
    /// further units in splash_damaged_unit, plus attack_count, status_seq, counter_attack and
    /// charge. The nested enums are declared before the fields, but only the tags shape the wire
    /// layout.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGeneralAttack_Noti")]
    public class ProtoGeneralAttack_Noti : global::ProtoBuf.IExtensible
    {
      public ProtoGeneralAttack_Noti() {}
      
      /// <summary>
      /// Its values are 1 and 2. The counter_attack field below is a plain int, so comparing it
      /// with these members needs a cast.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumCounterAttack")]
      public enum EnumCounterAttack
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"eBe_Able_To_Counter_Attack", Value=1)]
        eBe_Able_To_Counter_Attack = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"eNot_Able_To_Counter_Attack", Value=2)]
        eNot_Able_To_Counter_Attack = 2
      }
  
      /// <summary>
      /// A separate type from ProtoSummonUnit_Noti.EnumResult even though both define only eSuccess
      /// = 0, so a value of one needs a cast before it can be assigned to the other.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"EnumResult")]
      public enum EnumResult
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"eSuccess", Value=0)]
        eSuccess = 0
      }
  
      private ProtoGeneralAttack_Noti.EnumResult _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoGeneralAttack_Noti.EnumResult result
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
      private int _attack_count;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attack_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int attack_count
      {
        get { return _attack_count; }
        set { _attack_count = value; }
      }
      private int _status_seq;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"status_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int status_seq
      {
        get { return _status_seq; }
        set { _status_seq = value; }
      }
      private int _counter_attack;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"counter_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int counter_attack
      {
        get { return _counter_attack; }
        set { _counter_attack = value; }
      }
      /// <summary>
      /// Required message fields with no initializer, so both are null on a freshly constructed
      /// notification until they are assigned.
      /// </summary>
      private ProtoGeneralAttack_Noti.InnerMsgUnitInfo _attack_unit;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"attack_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoGeneralAttack_Noti.InnerMsgUnitInfo attack_unit
      {
        get { return _attack_unit; }
        set { _attack_unit = value; }
      }
      private ProtoGeneralAttack_Noti.InnerMsgUnitInfo _target_unit;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"target_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoGeneralAttack_Noti.InnerMsgUnitInfo target_unit
      {
        get { return _target_unit; }
        set { _target_unit = value; }
      }
      /// <summary>
      /// Repeated field under tag 8 with no setter. The list exists from construction and
      /// deserialization adds to it, so reading into an instance that already holds entries appends
      /// to them rather than replacing them. An empty list writes nothing, and a receiver gets an
      /// empty list, never null.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoGeneralAttack_Noti.InnerMsgUnitInfo> _splash_damaged_unit = new global::System.Collections.Generic.List<ProtoGeneralAttack_Noti.InnerMsgUnitInfo>();
      [global::ProtoBuf.ProtoMember(8, Name=@"splash_damaged_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoGeneralAttack_Noti.InnerMsgUnitInfo> splash_damaged_unit
      {
        get { return _splash_damaged_unit; }
      }
  
      /// <summary>
      /// Tag 9 follows the list at tag 8. The property's position in the class has no effect on
      /// decoding.
      /// </summary>
      private ProtoCommon.EnumCharge _charge;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"charge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumCharge charge
      {
        get { return _charge; }
        set { _charge = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Per-unit entry used for the attacker, the target and each splash entry. It holds
      /// unit_uuid, attack_value and cur_hp, and all three are required.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerMsgUnitInfo")]
      public class InnerMsgUnitInfo : global::ProtoBuf.IExtensible
      {
        public InnerMsgUnitInfo() {}
        
        private string _unit_uuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unit_uuid
        {
          get { return _unit_uuid; }
          set { _unit_uuid = value; }
        }
        private int _attack_value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attack_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attack_value
        {
          get { return _attack_value; }
          set { _attack_value = value; }
        }
        private int _cur_hp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cur_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_hp
        {
          get { return _cur_hp; }
          set { _cur_hp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    /// <summary>
    /// Lists units by uuid string under the repeated tag 1. Order is kept as sent, and duplicates
    /// are not filtered here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoUnitDieList_Noti")]
    public class ProtoUnitDieList_Noti : global::ProtoBuf.IExtensible
    {
      public ProtoUnitDieList_Noti() {}
      
      /// <summary>
      /// Get-only and created with the instance, so it is never null. Deserializing into a reused
      /// instance appends to the entries already present.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _unit_uuid = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(1, Name=@"unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<string> unit_uuid
      {
        get { return _unit_uuid; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a single StatusChange. Its only tag is 3, so a peer must send the entry under tag 3;
    /// anything sent under tag 1 or 2 lands in the extension object instead of status_change.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoUnitStatusChange_Noti")]
    public class ProtoUnitStatusChange_Noti : global::ProtoBuf.IExtensible
    {
      public ProtoUnitStatusChange_Noti() {}
      
      /// <summary>
      /// Required but uninitialized, so it stays null until a StatusChange is assigned.
      /// </summary>
      private ProtoInGame_Unit.StatusChange _status_change;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"status_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoInGame_Unit.StatusChange status_change
      {
        get { return _status_change; }
        set { _status_change = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
  }
}
