/*
 * Defines the protobuf-net wire contracts for the lobby extension menu. One envelope class carries
 * a required packet_index and six optional nested message properties, and the nested classes hold
 * the request and response payloads for coupon confirmation, account change and account change
 * check. A sender builds a nested message, assigns it to the matching envelope property, sets
 * packet_index and serializes the envelope. Nothing in these classes ties packet_index to which
 * property is filled, so callers must keep the two consistent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace ProtoBufLobby_ExtensionMenu
{
  /// <summary>
  /// Envelope message: packet_index is always present, and each nested property is written only
  /// when it is non-null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_ExtensionMenu")]
  public class ProtoLobby_ExtensionMenu : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0 until set; being required, even 0 goes on the wire.
    /// </summary>
    private int _packet_index;
    /// <summary>
    /// All six payload fields start null, so an envelope carries only the payloads a caller
    /// assigns.
    /// </summary>
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Req _proto_coupon_confirm_req = null;
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Res _proto_coupon_confirm_res = null;
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChange_Req _proto_account_change_req = null;
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChange_Res _proto_account_change_res = null;
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChangeCheck_Req _proto_account_change_check_req = null;
    private global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChangeCheck_Res _proto_account_change_check_res = null;
    /// <summary>
    /// Each value lines up with a pair of envelope field numbers: the request field sits 64 above
    /// it and the response field 128 above, e.g. 513 gives 577 and 641, 1025 gives 1089 and 1153.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"eCoupon_Confirm", Value=513)]
      eCoupon_Confirm = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eAccount_Change", Value=1025)]
      eAccount_Change = 1025,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eAccount_Change_Check", Value=1537)]
      eAccount_Change_Check = 1537
    }

    /// <summary>
    /// IsRequired makes protobuf-net write field 1 even when it holds the default 0; TwosComplement
    /// is plain varint, so a negative index costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Field 577 is 513 plus 64, following the request pattern of EnumPacketIndex.
    /// </summary>
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_coupon_confirm_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Req proto_coupon_confirm_req
    {
      get { return _proto_coupon_confirm_req; }
      set { _proto_coupon_confirm_req = value; }
    }
    /// <summary>
    /// Field 641 is 513 plus 128, the response slot for the coupon exchange.
    /// </summary>
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_coupon_confirm_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoCouponConfirm_Res proto_coupon_confirm_res
    {
      get { return _proto_coupon_confirm_res; }
      set { _proto_coupon_confirm_res = value; }
    }
    /// <summary>
    /// Request slot for eAccount_Change, 1025 plus 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_account_change_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChange_Req proto_account_change_req
    {
      get { return _proto_account_change_req; }
      set { _proto_account_change_req = value; }
    }
    /// <summary>
    /// Response slot for eAccount_Change, 1025 plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_account_change_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChange_Res proto_account_change_res
    {
      get { return _proto_account_change_res; }
      set { _proto_account_change_res = value; }
    }
    /// <summary>
    /// Request slot for eAccount_Change_Check, 1537 plus 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_account_change_check_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChangeCheck_Req proto_account_change_check_req
    {
      get { return _proto_account_change_check_req; }
      set { _proto_account_change_check_req = value; }
    }
    /// <summary>
    /// Response slot for eAccount_Change_Check, 1537 plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_account_change_check_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::ProtoBufLobby_ExtensionMenu.ProtoLobby_ExtensionMenu.ProtoAccountChangeCheck_Res proto_account_change_check_res
    {
      get { return _proto_account_change_check_res; }
      set { _proto_account_change_check_res = value; }
    }
    /// <summary>
    /// Holds fields protobuf-net read but could not map to a member, so they are written back when
    /// the object is serialized again; it stays null until a call passes createIfMissing as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Coupon redemption request; its single field is the code as text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoCouponConfirm_Req")]
    public class ProtoCouponConfirm_Req : global::ProtoBuf.IExtensible
    {
      private string _coupon_number;
      /// <summary>
      /// Required, so the code is written as field 1 even when it is an empty string.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"coupon_number", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string coupon_number
      {
        get { return _coupon_number; }
        set { _coupon_number = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Coupon result: result is always written, while both gem counts are optional and tracked
    /// through nullable backing fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoCouponConfirm_Res")]
    public class ProtoCouponConfirm_Res : global::ProtoBuf.IExtensible
    {
      private global::ProtoResult.ProtoResultCode _result;
      /// <summary>
      /// Null means absent on the wire, which differs from an explicit 0.
      /// </summary>
      private int? _user_jewel;
      private int? _reward_jewel;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Any assignment, including 0, makes the field present; the getter reports 0 when it is
      /// absent, so read user_jewelSpecified to tell the two apart.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_jewel
      {
        get { return _user_jewel ?? default(int); }
        set { _user_jewel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_jewelSpecified
      {
        get { return _user_jewel != null; }
        set 
        {
          // Changes state only when the flag would flip: setting true while null stores 0 (the
          // getter's default), setting false while a value is held clears it to null, and every
          // other case leaves the field untouched, so setting true never overwrites an existing
          // count such as 40.
          if (value == (_user_jewel == null))
            _user_jewel = value ? user_jewel : (int?)null;
        }
      }
      /// <summary>
      /// Found by name through the ShouldSerialize convention; returning false keeps field 2 off
      /// the wire.
      /// </summary>
      private bool ShouldSerializeuser_jewel() { return user_jewelSpecified; }
      /// <summary>
      /// Found by name through the Reset convention; clearing the flag nulls the backing field.
      /// </summary>
      private void Resetuser_jewel() { user_jewelSpecified = false; }

      /// <summary>
      /// Same optional scheme as user_jewel, on field 3.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward_jewel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int reward_jewel
      {
        get { return _reward_jewel ?? default(int); }
        set { _reward_jewel = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool reward_jewelSpecified
      {
        get { return _reward_jewel != null; }
        set 
        {
          // Same flip rule as user_jewelSpecified: true while null stores 0, false while set
          // stores null, anything else does nothing.
          if (value == (_reward_jewel == null))
            _reward_jewel = value ? reward_jewel : (int?)null;
        }
      }
      private bool ShouldSerializereward_jewel() { return reward_jewelSpecified; }
      private void Resetreward_jewel() { reward_jewelSpecified = false; }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Account change request; both the type and the id are required and always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAccountChange_Req")]
    public class ProtoAccountChange_Req : global::ProtoBuf.IExtensible
    {
      private int _account_type;
      private string _account_id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int account_type
      {
        get { return _account_type; }
        set { _account_type = value; }
      }
      /// <summary>
      /// Field 2 is written even when the id is an empty string.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string account_id
      {
        get { return _account_id; }
        set { _account_id = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Account change reply holding only a required result code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAccountChange_Res")]
    public class ProtoAccountChange_Res : global::ProtoBuf.IExtensible
    {
      private global::ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Check request carrying just the account type; unlike ProtoAccountChange_Req it has no id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAccountChangeCheck_Req")]
    public class ProtoAccountChangeCheck_Req : global::ProtoBuf.IExtensible
    {
      private int _account_type;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int account_type
      {
        get { return _account_type; }
        set { _account_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Check reply holding only a required result code, with the same shape as
    /// ProtoAccountChange_Res.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoAccountChangeCheck_Res")]
    public class ProtoAccountChangeCheck_Res : global::ProtoBuf.IExtensible
    {
      private global::ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}
