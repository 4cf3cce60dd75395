/*
 * Defines the messages for the friendly-match exchange and the shared enums they use, all
 * serialized with protobuf-net. ProtoManager_Relation is the envelope: a required packet_index
 * plus one optional slot per message kind. A sender fills packet_index and the matching
 * sub-message and leaves the other slots null, and protobuf-net writes only the non-null slots.
 * The nested request, notification, response and cancel classes carry the payloads, while each
 * _Res class carries only a result code. Optional scalars keep a nullable backing field, so the
 * paired Specified flag can tell an absent value from a default one.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoCommon;
using ProtoResult;

namespace ProtoBufManager_Relation {
  /// <summary>
  /// Envelope for every message in this flow. Nothing here checks that packet_index agrees with the
  /// filled slot, or that only one slot is filled; that pairing is left to the code that builds and
  /// reads the envelope.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoManager_Relation")]
  public class ProtoManager_Relation : global::ProtoBuf.IExtensible {
    public ProtoManager_Relation() {}

    /// <summary>
    /// Starts at 0, which is not an EnumPacketIndex member. Because the member is required,
    /// protobuf-net always writes it, so a packet whose index was never assigned still goes out
    /// carrying 0.
    /// </summary>
    private int _packet_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Null means the slot is absent: protobuf-net skips null members when writing, and
    /// DefaultValue(null) marks null as this member's default.
    /// </summary>
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Req _proto_friendly_match_request_req = null;
    
    /// <summary>
    /// The slot tags follow EnumPacketIndex. This request slot is 577, which is
    /// eFriendly_Match_Request (513) plus 64, and its _Res slot at 641 is 513 plus 128. The
    /// response and cancel pairs repeat this from 1537 and 2049. Decoders match slots by tag number
    /// alone, so a new slot should follow the same arithmetic and must never reuse a tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_friendly_match_request_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Req proto_friendly_match_request_req {
      get { return _proto_friendly_match_request_req; }
      set { _proto_friendly_match_request_req = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Res _proto_friendly_match_request_res = null;

    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_friendly_match_request_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequest_Res proto_friendly_match_request_res {
      get { return _proto_friendly_match_request_res; }
      set { _proto_friendly_match_request_res = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti _proto_friendly_match_noti = null;

    /// <summary>
    /// The notification has no Req/Res pair, so its slot tag equals eFriendly_Match exactly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1025, IsRequired = false, Name=@"proto_friendly_match_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatch_Noti proto_friendly_match_noti {
      get { return _proto_friendly_match_noti; }
      set { _proto_friendly_match_noti = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req _proto_friendly_match_response_req = null;

    /// <summary>
    /// 1601 is eFriendly_Match_Response (1537) plus 64, and the _Res slot at 1665 is 1537 plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_friendly_match_response_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req proto_friendly_match_response_req {
      get { return _proto_friendly_match_response_req; }
      set { _proto_friendly_match_response_req = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Res _proto_friendly_match_response_res = null;

    [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_friendly_match_response_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Res proto_friendly_match_response_res {
      get { return _proto_friendly_match_response_res; }
      set { _proto_friendly_match_response_res = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Req _proto_friendly_match_request_cancel_req = null;

    /// <summary>
    /// 2113 and 2177 are eFriendly_Match_Request_Cancel (2049) plus 64 and plus 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name=@"proto_friendly_match_request_cancel_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Req proto_friendly_match_request_cancel_req {
      get { return _proto_friendly_match_request_cancel_req; }
      set { _proto_friendly_match_request_cancel_req = value; }
    }
    private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Res _proto_friendly_match_request_cancel_res = null;

    [global::ProtoBuf.ProtoMember(2177, IsRequired = false, Name=@"proto_friendly_match_request_cancel_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchRequestCancel_Res proto_friendly_match_request_cancel_res {
      get { return _proto_friendly_match_request_cancel_res; }
      set { _proto_friendly_match_request_cancel_res = value; }
    }
    /// <summary>
    /// Lazily created store for fields the contract does not declare. protobuf-net fills it while
    /// reading and writes it back when serializing, so such fields survive a decode and re-encode.
    /// With createIfMissing false, the call returns whatever is stored, which may be null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Packet kinds. The values step by 512 from 513 (513, 1025, 1537, 2049), and the envelope's
    /// slot tags are derived from them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex {
      
      [global::ProtoBuf.ProtoEnum(Name=@"eFriendly_Match_Request", Value=513)]
      eFriendly_Match_Request = 513,
      [global::ProtoBuf.ProtoEnum(Name=@"eFriendly_Match", Value=1025)]
      eFriendly_Match = 1025,
      [global::ProtoBuf.ProtoEnum(Name=@"eFriendly_Match_Response", Value=1537)]
      eFriendly_Match_Response = 1537,
      [global::ProtoBuf.ProtoEnum(Name=@"eFriendly_Match_Request_Cancel", Value=2049)]
      eFriendly_Match_Request_Cancel = 2049
    }
    
    /// <summary>
    /// Invitation to a friendly match, naming the other player and saying whether the link is clan
    /// or friend. Both members are required, so protobuf-net always writes them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchRequest_Req")]
    public class ProtoFriendlyMatchRequest_Req : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchRequest_Req() {}
      
      /// <summary>
      /// Starts null; assign it before serializing, because a required member has no absent state
      /// to fall back on.
      /// </summary>
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name {
        get { return _name; }
        set { _name = value; }
      }
      /// <summary>
      /// This field is not nullable, so it starts at 0, which matches neither eClan (1) nor eFriend
      /// (2); assign it before sending. In ProtoFriendlyMatchRequestCancel_Req the same field is
      /// optional and reads as eClan when unset.
      /// </summary>
      private global::ProtoCommon.EnumRelationType _relation_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"relation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::ProtoCommon.EnumRelationType relation_type {
        get { return _relation_type; }
        set { _relation_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Reply to the invitation. The result is its only member and, being required, is always
    /// written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchRequest_Res")]
    public class ProtoFriendlyMatchRequest_Res : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchRequest_Res() {}
      
      /// <summary>
      /// Required, so it is written even when left at its default.
      /// </summary>
      private global::ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Notification in which all five members are optional. A getter never shows whether a value
    /// actually arrived; the matching Specified flag does.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatch_Noti")]
    public class ProtoFriendlyMatch_Noti : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatch_Noti() {}
      
      private string _user_name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name {
        // Returns an empty string, never null, when unset. An empty name sent by the peer and no
        // name at all therefore read the same here, and only user_nameSpecified separates them.
        get { return _user_name ?? ""; }
        set { _user_name = value; }
      }
      /// <summary>
      /// Hidden from XmlSerializer and property grids, so the flag is not treated as a data member
      /// of its own.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_nameSpecified {
        get { return _user_name != null; }
        // Acts only when the flag changes state. With _user_name null, setting true stores the
        // getter's result "", so the field becomes present and empty. Setting false clears the
        // field to null. Setting the flag to its current state does nothing.
        set { if (value == (_user_name == null)) _user_name = value ? user_name : (string) null; }
      }
      /// <summary>
      /// protobuf-net calls ShouldSerialize* to decide whether to write a member, and it returns
      /// true here only while a value is held. Reset* clears the value through the flag.
      /// </summary>
      private bool ShouldSerializeuser_name() { return user_nameSpecified; }
      private void Resetuser_name() { user_nameSpecified = false; }
      
      /// <summary>
      /// An absent value reads as 0, so a real session id of 0 can be told from a missing one only
      /// through server_session_idSpecified.
      /// </summary>
      private int? _server_session_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int server_session_id {
        get { return _server_session_id ?? default(int); }
        set { _server_session_id = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_session_idSpecified {
        get { return _server_session_id != null; }
        set { if (value == (_server_session_id == null)) _server_session_id = value ? server_session_id : (int?) null; }
      }
      private bool ShouldSerializeserver_session_id() { return server_session_idSpecified; }
      private void Resetserver_session_id() { server_session_idSpecified = false; }
      
      /// <summary>
      /// Same nullable pattern as server_session_id: an unset value reads as 0.
      /// </summary>
      private int? _user_session_id;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_session_id {
        get { return _user_session_id ?? default(int); }
        set { _user_session_id = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_session_idSpecified {
        get { return _user_session_id != null; }
        set { if (value == (_user_session_id == null)) _user_session_id = value ? user_session_id : (int?) null; }
      }
      private bool ShouldSerializeuser_session_id() { return user_session_idSpecified; }
      private void Resetuser_session_id() { user_session_idSpecified = false; }
      
      /// <summary>
      /// Same pattern again; an unset sequence value reads as 0.
      /// </summary>
      private int? _user_session_seq;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_session_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_session_seq {
        get { return _user_session_seq ?? default(int); }
        set { _user_session_seq = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_session_seqSpecified {
        get { return _user_session_seq != null; }
        set { if (value == (_user_session_seq == null)) _user_session_seq = value ? user_session_seq : (int?) null; }
      }
      private bool ShouldSerializeuser_session_seq() { return user_session_seqSpecified; }
      private void Resetuser_session_seq() { user_session_seqSpecified = false; }
      
      /// <summary>
      /// An unset value reads as 0, so check wait_timeSpecified before treating 0 as a real wait.
      /// </summary>
      private int? _wait_time;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"wait_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int wait_time {
        get { return _wait_time ?? default(int); }
        set { _wait_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool wait_timeSpecified {
        get { return _wait_time != null; }
        set { if (value == (_wait_time == null)) _wait_time = value ? wait_time : (int?) null; }
      }
      private bool ShouldSerializewait_time() { return wait_timeSpecified; }
      private void Resetwait_time() { wait_timeSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Answer to a notification. It carries the same three session members as
    /// ProtoFriendlyMatch_Noti, under the same tags 2 to 4, plus the choice in tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchResponse_Req")]
    public class ProtoFriendlyMatchResponse_Req : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchResponse_Req() {}
      
      /// <summary>
      /// Nullable so that absence is tracked separately from Accept.
      /// </summary>
      private global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType? _response;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType response {
        // An unset response reads as Accept, so a message that arrives without tag 1 looks like an
        // acceptance. Check responseSpecified before acting on it.
        get { return _response ?? global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType.Accept; }
        set { _response = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool responseSpecified {
        get { return _response != null; }
        // Setting the flag true while the field is unset stores Accept, the getter's fallback,
        // which makes the choice explicit on the wire.
        set { if (value == (_response == null)) _response = value ? response : (global::ProtoBufManager_Relation.ProtoManager_Relation.ProtoFriendlyMatchResponse_Req.ResponseType?) null; }
      }
      private bool ShouldSerializeresponse() { return responseSpecified; }
      private void Resetresponse() { responseSpecified = false; }
      
      private int? _server_session_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int server_session_id {
        get { return _server_session_id ?? default(int); }
        set { _server_session_id = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_session_idSpecified {
        get { return _server_session_id != null; }
        set { if (value == (_server_session_id == null)) _server_session_id = value ? server_session_id : (int?) null; }
      }
      private bool ShouldSerializeserver_session_id() { return server_session_idSpecified; }
      private void Resetserver_session_id() { server_session_idSpecified = false; }
      
      private int? _user_session_id;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_session_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_session_id {
        get { return _user_session_id ?? default(int); }
        set { _user_session_id = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_session_idSpecified {
        get { return _user_session_id != null; }
        set { if (value == (_user_session_id == null)) _user_session_id = value ? user_session_id : (int?) null; }
      }
      private bool ShouldSerializeuser_session_id() { return user_session_idSpecified; }
      private void Resetuser_session_id() { user_session_idSpecified = false; }
      
      private int? _user_session_seq;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_session_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_session_seq {
        get { return _user_session_seq ?? default(int); }
        set { _user_session_seq = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_session_seqSpecified {
        get { return _user_session_seq != null; }
        set { if (value == (_user_session_seq == null)) _user_session_seq = value ? user_session_seq : (int?) null; }
      }
      private bool ShouldSerializeuser_session_seq() { return user_session_seqSpecified; }
      private void Resetuser_session_seq() { user_session_seqSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Nested inside ProtoFriendlyMatchResponse_Req, so outside code names it through that class.
    /// No member has value 0, so default(ResponseType) would be undefined; the getter returns
    /// Accept instead.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseType")]
      public enum ResponseType {
        
        [global::ProtoBuf.ProtoEnum(Name=@"Accept", Value=1)]
        Accept = 1,
        [global::ProtoBuf.ProtoEnum(Name=@"Refuse", Value=2)]
        Refuse = 2,
        [global::ProtoBuf.ProtoEnum(Name=@"Impossible", Value=3)]
        Impossible = 3
      }
      
    }
    
    /// <summary>
    /// Reply to ProtoFriendlyMatchResponse_Req, with the same single required result as the other
    /// replies.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchResponse_Res")]
    public class ProtoFriendlyMatchResponse_Res : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchResponse_Res() {}
      
      private global::ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Withdraws an invitation by name. Unlike the invitation, relation_type is optional here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchRequestCancel_Req")]
    public class ProtoFriendlyMatchRequestCancel_Req : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchRequestCancel_Req() {}
      
      private string _name;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string name {
        get { return _name; }
        set { _name = value; }
      }
      private global::ProtoCommon.EnumRelationType? _relation_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::ProtoCommon.EnumRelationType relation_type {
        // An unset value reads as eClan, so a cancel sent without a relation type is read as
        // applying to a clan invitation. A friend cancel must set eFriend explicitly.
        get { return _relation_type ?? global::ProtoCommon.EnumRelationType.eClan; }
        set { _relation_type = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool relation_typeSpecified {
        get { return _relation_type != null; }
        // Setting the flag true while the field is unset stores eClan and makes it present on the
        // wire.
        set { if (value == (_relation_type == null)) _relation_type = value ? relation_type : (global::ProtoCommon.EnumRelationType?) null; }
      }
      private bool ShouldSerializerelation_type() { return relation_typeSpecified; }
      private void Resetrelation_type() { relation_typeSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Reply to the cancel request, carrying only the required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoFriendlyMatchRequestCancel_Res")]
    public class ProtoFriendlyMatchRequestCancel_Res : global::ProtoBuf.IExtensible {
      public ProtoFriendlyMatchRequestCancel_Res() {}
      
      private global::ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}

namespace ProtoCommon {
  /// <summary>
  /// Battle modes. The values step in tens, and each _AI variant is its base mode plus 1 (41 to 42,
  /// 51 to 52). eBattleNone holds 0, so it is also the value of an unassigned field.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumBattleType")]
  public enum EnumBattleType {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eBattleNone", Value=0)]
    eBattleNone = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"eTutorial", Value=11)]
    eTutorial = 11,
    [global::ProtoBuf.ProtoEnum(Name=@"eSingle", Value=21)]
    eSingle = 21,
    [global::ProtoBuf.ProtoEnum(Name=@"eFriendlyMatch", Value=31)]
    eFriendlyMatch = 31,
    [global::ProtoBuf.ProtoEnum(Name=@"eRankedMatch", Value=41)]
    eRankedMatch = 41,
    [global::ProtoBuf.ProtoEnum(Name=@"eRankedMatch_AI", Value=42)]
    eRankedMatch_AI = 42,
    [global::ProtoBuf.ProtoEnum(Name=@"eUnrankedMatch", Value=51)]
    eUnrankedMatch = 51,
    [global::ProtoBuf.ProtoEnum(Name=@"eUnrankedMatch_AI", Value=52)]
    eUnrankedMatch_AI = 52
  }
  
  /// <summary>
  /// eTrue is listed first, but eFalse holds 0, so an unassigned EnumBool field or
  /// default(EnumBool) is eFalse.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumBool")]
  public enum EnumBool {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eTrue", Value=1)]
    eTrue = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"eFalse", Value=0)]
    eFalse = 0
  }
  
  /// <summary>
  /// No member has value 0, so a field of this type that is left unassigned holds a value outside
  /// the list.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumCharge")]
  public enum EnumCharge {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eReady", Value=10)]
    eReady = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"eNotReady", Value=20)]
    eNotReady = 20
  }
  
  /// <summary>
  /// Play phases in ascending steps of 100, so numeric order matches the listed order from
  /// ePreparing to eResult. ePlayStateNone holds 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumPlayState")]
  public enum EnumPlayState {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ePlayStateNone", Value=0)]
    ePlayStateNone = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"ePreparing", Value=100)]
    ePreparing = 100,
    [global::ProtoBuf.ProtoEnum(Name=@"eMulligan", Value=200)]
    eMulligan = 200,
    [global::ProtoBuf.ProtoEnum(Name=@"eGamePlaying", Value=300)]
    eGamePlaying = 300,
    [global::ProtoBuf.ProtoEnum(Name=@"eResult", Value=400)]
    eResult = 400
  }
  
  /// <summary>
  /// No member has value 0. An unassigned required field of this type, such as relation_type in
  /// ProtoFriendlyMatchRequest_Req, therefore holds 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumRelationType")]
  public enum EnumRelationType {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eClan", Value=1)]
    eClan = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"eFriend", Value=2)]
    eFriend = 2
  }
  
  /// <summary>
  /// As with EnumCharge, the values are 10 and 20 and nothing sits at 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumSummonState")]
  public enum EnumSummonState {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eAlreadySummon", Value=10)]
    eAlreadySummon = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"eNeedSummon", Value=20)]
    eNeedSummon = 20
  }
  
  /// <summary>
  /// Connection states. Values 0 to 2 cover eOffline, eOnline and eUser_Exclusive, and the rest are
  /// grouped by hundreds (101, 201, 301, 401, 501, 601). eBattle_Single at 302 is a second entry in
  /// the 300 group.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"EnumUserConnectionState")]
  public enum EnumUserConnectionState {
    
    [global::ProtoBuf.ProtoEnum(Name=@"eOffline", Value=0)]
    eOffline = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"eOnline", Value=1)]
    eOnline = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"eUser_Exclusive", Value=2)]
    eUser_Exclusive = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"eLobby", Value=101)]
    eLobby = 101,
    [global::ProtoBuf.ProtoEnum(Name=@"eWaitRoom", Value=201)]
    eWaitRoom = 201,
    [global::ProtoBuf.ProtoEnum(Name=@"eBattle", Value=301)]
    eBattle = 301,
    [global::ProtoBuf.ProtoEnum(Name=@"eBattle_Single", Value=302)]
    eBattle_Single = 302,
    [global::ProtoBuf.ProtoEnum(Name=@"eObserve", Value=401)]
    eObserve = 401,
    [global::ProtoBuf.ProtoEnum(Name=@"eReplay", Value=501)]
    eReplay = 501,
    [global::ProtoBuf.ProtoEnum(Name=@"eDeckModify", Value=601)]
    eDeckModify = 601
  }

}
