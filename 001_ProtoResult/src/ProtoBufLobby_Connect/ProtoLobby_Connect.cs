/*
 * Defines the protobuf-net message contracts for the lobby connection. One envelope class,
 * ProtoLobby_Connect, carries a required packet_index and optional nested request, response and
 * notification messages, each under its own field tag. A sender sets packet_index and whichever
 * nested messages apply, and leaves the rest null so they are not written. A reader finds out
 * which nested messages arrived by testing them for null. Optional scalars and strings in the
 * nested classes share one presence pattern: a nullable backing field, a getter that falls back to
 * 0 or an empty string, a Specified flag, and the ShouldSerialize/Reset pair the serializer calls.
 * Every class also keeps an extension object, so fields it does not declare survive a read and a
 * re-write.
 */
namespace ProtoBufLobby_Connect {
  using global::System;
  
  /// <summary>
  /// Envelope message. Only tag numbers and wire formats reach the bytes; the Name values here and
  /// on the members do not change the binary encoding. Renaming a C# property therefore keeps old
  /// data readable, while changing a tag number or a DataFormat does not. Nothing here limits the
  /// envelope to one nested message: every non-null nested property is written under its own tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoLobby_Connect")]
  public class ProtoLobby_Connect : global::ProtoBuf.IExtensible {
    private int _packet_index;
    /// <summary>
    /// A required ZigZag int is written even when it is 0. ZigZag maps signed values to unsigned
    /// before varint encoding (0→0, -1→1, 1→2, 2561→5122), so small negative numbers take one byte
    /// instead of ten. The field is a plain int, not EnumPacketIndex, so any value round-trips
    /// whether or not the enum defines it, and comparing it with the enum needs a cast.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int packet_index {
      get {
        return _packet_index;
      }
      set {
        _packet_index = value;
      }
    }
    /// <summary>
    /// Nested messages start as null and carry DefaultValue(null), so an unset one is left out
    /// entirely. When set, each is written as a length-prefixed embedded message. The tags line up
    /// with EnumPacketIndex: 578 is eConnect_v14 (514) plus 64, and the matching response tag 642
    /// below is 514 plus 128.
    /// </summary>
    private ProtoLobby_Connect.ProtoConnect_Req_v14 _proto_connect_req_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(578, IsRequired = false, Name=@"proto_connect_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoConnect_Req_v14 proto_connect_req_v14 {
      get {
        return _proto_connect_req_v14;
      }
      set {
        _proto_connect_req_v14 = value;
      }
    }
    private ProtoLobby_Connect.ProtoConnect_Res_v14 _proto_connect_res_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(642, IsRequired = false, Name=@"proto_connect_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoConnect_Res_v14 proto_connect_res_v14 {
      get {
        return _proto_connect_res_v14;
      }
      set {
        _proto_connect_res_v14 = value;
      }
    }
    /// <summary>
    /// Reconnect follows the same step as connect: 1090 and 1154 are eReconnect_v14 (1026) plus 64
    /// and plus 128.
    /// </summary>
    private ProtoLobby_Connect.ProtoReconnect_Req_v14 _proto_reconnect_req_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1090, IsRequired = false, Name=@"proto_reconnect_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoReconnect_Req_v14 proto_reconnect_req_v14 {
      get {
        return _proto_reconnect_req_v14;
      }
      set {
        _proto_reconnect_req_v14 = value;
      }
    }
    private ProtoLobby_Connect.ProtoReconnect_Res_v14 _proto_reconnect_res_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1154, IsRequired = false, Name=@"proto_reconnect_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoReconnect_Res_v14 proto_reconnect_res_v14 {
      get {
        return _proto_reconnect_res_v14;
      }
      set {
        _proto_reconnect_res_v14 = value;
      }
    }
    /// <summary>
    /// Enroll uses 1602 and 1666, which are eEnroll_v14 (1538) plus 64 and plus 128.
    /// </summary>
    private ProtoLobby_Connect.ProtoEnroll_Req_v14 _proto_enroll_req_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1602, IsRequired = false, Name=@"proto_enroll_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoEnroll_Req_v14 proto_enroll_req_v14 {
      get {
        return _proto_enroll_req_v14;
      }
      set {
        _proto_enroll_req_v14 = value;
      }
    }
    private ProtoLobby_Connect.ProtoEnroll_Res_v14 _proto_enroll_res_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1666, IsRequired = false, Name=@"proto_enroll_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoEnroll_Res_v14 proto_enroll_res_v14 {
      get {
        return _proto_enroll_res_v14;
      }
      set {
        _proto_enroll_res_v14 = value;
      }
    }
    /// <summary>
    /// Update-user-info uses 2114 and 2178, which are eUpdate_User_Info_v14 (2050) plus 64 and plus
    /// 128.
    /// </summary>
    private ProtoLobby_Connect.ProtoUpdateUserInfo_Req_v14 _proto_update_user_info_req_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(2114, IsRequired = false, Name=@"proto_update_user_info_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoUpdateUserInfo_Req_v14 proto_update_user_info_req_v14 {
      get {
        return _proto_update_user_info_req_v14;
      }
      set {
        _proto_update_user_info_req_v14 = value;
      }
    }
    private ProtoLobby_Connect.ProtoUpdateUserInfo_Res_v14 _proto_update_user_info_res_v14 = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(2178, IsRequired = false, Name=@"proto_update_user_info_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoUpdateUserInfo_Res_v14 proto_update_user_info_res_v14 {
      get {
        return _proto_update_user_info_res_v14;
      }
      set {
        _proto_update_user_info_res_v14 = value;
      }
    }
    /// <summary>
    /// The server-param notification has no response partner, and its tag 2561 equals
    /// eSync_Server_Param with no offset, unlike the request/response pairs around it.
    /// </summary>
    private ProtoLobby_Connect.ProtoSyncServerParam_Noti _proto_sync_server_param_noti = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(2561, IsRequired = false, Name=@"proto_sync_server_param_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoSyncServerParam_Noti proto_sync_server_param_noti {
      get {
        return _proto_sync_server_param_noti;
      }
      set {
        _proto_sync_server_param_noti = value;
      }
    }
    /// <summary>
    /// The room-check and change-server pairs step differently. 10101 and 10201 are
    /// eRoom_Playing_Check (10001) plus 100 and plus 200. A field key is (tag &lt;&lt; 3) | 2, so
    /// 578 gives 4626 and takes two varint bytes, while 10101 gives 80810 and takes three.
    /// </summary>
    private ProtoLobby_Connect.ProtoRoomPlayingCheck_Req _proto_room_playing_check_req = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(10101, IsRequired = false, Name=@"proto_room_playing_check_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoRoomPlayingCheck_Req proto_room_playing_check_req {
      get {
        return _proto_room_playing_check_req;
      }
      set {
        _proto_room_playing_check_req = value;
      }
    }
    private ProtoLobby_Connect.ProtoRoomPlayingCheck_Res _proto_room_playing_check_res = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(10201, IsRequired = false, Name=@"proto_room_playing_check_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoRoomPlayingCheck_Res proto_room_playing_check_res {
      get {
        return _proto_room_playing_check_res;
      }
      set {
        _proto_room_playing_check_res = value;
      }
    }
    /// <summary>
    /// 20101 and 20201 are eChange_Server (20001) plus 100 and plus 200, matching the room-check
    /// step.
    /// </summary>
    private ProtoLobby_Connect.ProtoChangeServer_Req _proto_change_server_req = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(20101, IsRequired = false, Name=@"proto_change_server_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoChangeServer_Req proto_change_server_req {
      get {
        return _proto_change_server_req;
      }
      set {
        _proto_change_server_req = value;
      }
    }
    private ProtoLobby_Connect.ProtoChangeServer_Res _proto_change_server_res = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(20201, IsRequired = false, Name=@"proto_change_server_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoLobby_Connect.ProtoChangeServer_Res proto_change_server_res {
      get {
        return _proto_change_server_res;
      }
      set {
        _proto_change_server_res = value;
      }
    }
    /// <summary>
    /// Holds unknown-field data for this instance. It stays null until the serializer, or a caller
    /// passing createIfMissing = true, asks for it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this explicit IExtensible member while reading and writing. Fields it
    /// meets that no property declares are stored here and emitted again on the next serialization,
    /// so data from a newer schema is not lost on a round-trip. Called with createIfMissing false,
    /// it can return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Connect request body. account_type and account_uuid use the same tags (1 and 2) and formats
    /// as ProtoReconnect_Req_v14. The same values therefore produce identical bytes in both, and
    /// only the envelope tag tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoConnect_Req_v14")]
    public class ProtoConnect_Req_v14 : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Required ZigZag int, so it is written even when 0.
      /// </summary>
      private int _account_type;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int account_type {
        get {
          return _account_type;
        }
        set {
          _account_type = value;
        }
      }
      /// <summary>
      /// Required string with no empty-string fallback, unlike the optional strings further down;
      /// the getter returns null until a value is assigned.
      /// </summary>
      private string _account_uuid;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"account_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string account_uuid {
        get {
          return _account_uuid;
        }
        set {
          _account_uuid = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Connect response. result is required; version, server_param, restart_param and progress are
    /// optional and each has its own presence flag. Tags 5 and 6 are not declared, so a sender that
    /// includes them reaches this type only through the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoConnect_Res_v14")]
    public class ProtoConnect_Res_v14 : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The result enum is encoded as a plain varint of its numeric value. Being required, it is
      /// written even when it holds the zero value.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      /// <summary>
      /// Stored as int? so that "not sent" (null) and "sent as 0" stay distinct.
      /// </summary>
      private int? _version;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int version {
        // The getter hides absence: an unsent version reads as 0, so check versionSpecified before
        // treating 0 as a real value.
        get { return _version ?? default(int); }
        set { _version = value; }
      }
      /// <summary>
      /// XmlIgnore keeps the flag itself out of XML output, and Browsable(false) hides it from
      /// property grids; protobuf-net reaches it through ShouldSerializeversion.
      /// </summary>
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool versionSpecified {
        get { return _version != null; }
        // The setter acts only when the requested state differs from the current one. Setting true
        // on an absent field stores the getter's fallback, so a fresh object given
        // versionSpecified = true ends up with _version = 0 and writes a 0. Setting false on a
        // present field clears it to null. Setting the state it already has changes nothing and
        // keeps the existing value.
        set { if (value == (_version == null)) _version = value ? this.version : (int?)null; }
      }
      /// <summary>
      /// protobuf-net finds ShouldSerialize&lt;member&gt; by name and writes the field only when it
      /// returns true. The method and the property must therefore be renamed together, or the
      /// presence check is lost.
      /// </summary>
      private bool ShouldSerializeversion() { return versionSpecified; }
      /// <summary>
      /// Reset&lt;member&gt; goes through the flag, so it leaves the field null, not 0.
      /// </summary>
      private void Resetversion() { versionSpecified = false; }
      private string _server_param;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"server_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string server_param {
        // An absent server_param reads as an empty string, so "" can mean either not sent or sent
        // empty; server_paramSpecified tells the two apart.
        get { return _server_param ?? ""; }
        set { _server_param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_paramSpecified {
        get { return _server_param != null; }
        // For strings, assigning null through the main property also clears presence. Assigning ""
        // marks the field present and writes a zero-length value.
        set { if (value == (_server_param == null)) _server_param = value ? this.server_param : (string)null; }
      }
      private bool ShouldSerializeserver_param() { return server_paramSpecified; }
      private void Resetserver_param() { server_paramSpecified = false; }
      /// <summary>
      /// Same presence pattern as server_param, under tag 4.
      /// </summary>
      private string _restart_param;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"restart_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string restart_param {
        get { return _restart_param ?? ""; }
        set { _restart_param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool restart_paramSpecified {
        get { return _restart_param != null; }
        set { if (value == (_restart_param == null)) _restart_param = value ? this.restart_param : (string)null; }
      }
      private bool ShouldSerializerestart_param() { return restart_paramSpecified; }
      private void Resetrestart_param() { restart_paramSpecified = false; }
      /// <summary>
      /// progress is at tag 7 and, like version, uses ZigZag. A negative value such as -3 is sent
      /// as 5, and an absent one reads as 0.
      /// </summary>
      private int? _progress;
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int progress {
        get { return _progress ?? default(int); }
        set { _progress = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool progressSpecified {
        get { return _progress != null; }
        set { if (value == (_progress == null)) _progress = value ? this.progress : (int?)null; }
      }
      private bool ShouldSerializeprogress() { return progressSpecified; }
      private void Resetprogress() { progressSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reconnect request with the same shape, tags and formats as the connect request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoReconnect_Req_v14")]
    public class ProtoReconnect_Req_v14 : global::ProtoBuf.IExtensible {
      private int _account_type;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int account_type {
        get {
          return _account_type;
        }
        set {
          _account_type = value;
        }
      }
      private string _account_uuid;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"account_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string account_uuid {
        get {
          return _account_uuid;
        }
        set {
          _account_uuid = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reconnect response. Tags 1 to 4 match the connect response, but there is no progress field,
    /// so a value sent under tag 7 to this type is kept only in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoReconnect_Res_v14")]
    public class ProtoReconnect_Res_v14 : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      private int? _version;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int version {
        get { return _version ?? default(int); }
        set { _version = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool versionSpecified {
        get { return _version != null; }
        set { if (value == (_version == null)) _version = value ? this.version : (int?)null; }
      }
      private bool ShouldSerializeversion() { return versionSpecified; }
      private void Resetversion() { versionSpecified = false; }
      private string _server_param;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"server_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string server_param {
        get { return _server_param ?? ""; }
        set { _server_param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_paramSpecified {
        get { return _server_param != null; }
        set { if (value == (_server_param == null)) _server_param = value ? this.server_param : (string)null; }
      }
      private bool ShouldSerializeserver_param() { return server_paramSpecified; }
      private void Resetserver_param() { server_paramSpecified = false; }
      private string _restart_param;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"restart_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string restart_param {
        get { return _restart_param ?? ""; }
        set { _restart_param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool restart_paramSpecified {
        get { return _restart_param != null; }
        set { if (value == (_restart_param == null)) _restart_param = value ? this.restart_param : (string)null; }
      }
      private bool ShouldSerializerestart_param() { return restart_paramSpecified; }
      private void Resetrestart_param() { restart_paramSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Enroll request with five required fields. user_name takes tag 1, which pushes account_type
    /// and account_uuid to tags 2 and 3. Its bytes are therefore not interchangeable with the
    /// connect or reconnect request, even for the same account values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoEnroll_Req_v14")]
    public class ProtoEnroll_Req_v14 : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Required string; it reads as null until set, because there is no fallback.
      /// </summary>
      private string _user_name;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_name {
        get {
          return _user_name;
        }
        set {
          _user_name = value;
        }
      }
      private int _account_type;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int account_type {
        get {
          return _account_type;
        }
        set {
          _account_type = value;
        }
      }
      private string _account_uuid;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"account_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string account_uuid {
        get {
          return _account_uuid;
        }
        set {
          _account_uuid = value;
        }
      }
      /// <summary>
      /// The acceptance values are ZigZag ints, not bools. As required fields they are written even
      /// when 0, so a 0 is sent explicitly rather than left out.
      /// </summary>
      private int _accept_terms_of_service;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"accept_terms_of_service", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int accept_terms_of_service {
        get {
          return _accept_terms_of_service;
        }
        set {
          _accept_terms_of_service = value;
        }
      }
      private int _accept_privacy_policy;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"accept_privacy_policy", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int accept_privacy_policy {
        get {
          return _accept_privacy_policy;
        }
        set {
          _accept_privacy_policy = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Enroll response carrying only the required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoEnroll_Res_v14")]
    public class ProtoEnroll_Res_v14 : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Device-details request. Fields 1 to 7 are required; only push_key at tag 8 is optional and
    /// has a presence flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoUpdateUserInfo_Req_v14")]
    public class ProtoUpdateUserInfo_Req_v14 : global::ProtoBuf.IExtensible {
      /// <summary>
      /// platform and store (tag 7) are ZigZag ints; as required fields they are written even when
      /// 0.
      /// </summary>
      private int _platform;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int platform {
        get {
          return _platform;
        }
        set {
          _platform = value;
        }
      }
      /// <summary>
      /// The required device and locale strings have no fallback, so each getter returns null until
      /// a value is assigned.
      /// </summary>
      private string _device_uuid;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"device_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_uuid {
        get {
          return _device_uuid;
        }
        set {
          _device_uuid = value;
        }
      }
      private string _device_model;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"device_model", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_model {
        get {
          return _device_model;
        }
        set {
          _device_model = value;
        }
      }
      private string _device_name;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string device_name {
        get {
          return _device_name;
        }
        set {
          _device_name = value;
        }
      }
      private string _operating_system;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"operating_system", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string operating_system {
        get {
          return _operating_system;
        }
        set {
          _operating_system = value;
        }
      }
      private string _language;
      [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string language {
        get {
          return _language;
        }
        set {
          _language = value;
        }
      }
      private int _store;
      [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int store {
        get {
          return _store;
        }
        set {
          _store = value;
        }
      }
      /// <summary>
      /// The only optional member of this message. Left null it is omitted; set to "" it is sent as
      /// an empty field.
      /// </summary>
      private string _push_key;
      [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"push_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string push_key {
        get { return _push_key ?? ""; }
        set { _push_key = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool push_keySpecified {
        get { return _push_key != null; }
        set { if (value == (_push_key == null)) _push_key = value ? this.push_key : (string)null; }
      }
      private bool ShouldSerializepush_key() { return push_keySpecified; }
      private void Resetpush_key() { push_keySpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Response to the device-details request, carrying only the required result.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoUpdateUserInfo_Res_v14")]
    public class ProtoUpdateUserInfo_Res_v14 : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Server-param notification. All four fields are optional strings and none is required, so an
    /// instance with nothing set serializes to zero bytes, apart from any extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoSyncServerParam_Noti")]
    public class ProtoSyncServerParam_Noti : global::ProtoBuf.IExtensible {
      private string _server_param;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"server_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string server_param {
        get { return _server_param ?? ""; }
        set { _server_param = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_paramSpecified {
        get { return _server_param != null; }
        set { if (value == (_server_param == null)) _server_param = value ? this.server_param : (string)null; }
      }
      private bool ShouldSerializeserver_param() { return server_paramSpecified; }
      private void Resetserver_param() { server_paramSpecified = false; }
      /// <summary>
      /// The times travel as strings; this class does no parsing or validation, so their format is
      /// whatever the sender wrote.
      /// </summary>
      private string _server_time;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string server_time {
        get { return _server_time ?? ""; }
        set { _server_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool server_timeSpecified {
        get { return _server_time != null; }
        set { if (value == (_server_time == null)) _server_time = value ? this.server_time : (string)null; }
      }
      private bool ShouldSerializeserver_time() { return server_timeSpecified; }
      private void Resetserver_time() { server_timeSpecified = false; }
      /// <summary>
      /// db_time follows the same presence pattern under tag 3; reading it when absent gives "",
      /// not null.
      /// </summary>
      private string _db_time;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"db_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string db_time {
        get { return _db_time ?? ""; }
        set { _db_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool db_timeSpecified {
        get { return _db_time != null; }
        set { if (value == (_db_time == null)) _db_time = value ? this.db_time : (string)null; }
      }
      private bool ShouldSerializedb_time() { return db_timeSpecified; }
      private void Resetdb_time() { db_timeSpecified = false; }
      /// <summary>
      /// cs_code is another optional string under tag 4, with the same null-versus-empty
      /// distinction through cs_codeSpecified.
      /// </summary>
      private string _cs_code;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"cs_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string cs_code {
        get { return _cs_code ?? ""; }
        set { _cs_code = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool cs_codeSpecified {
        get { return _cs_code != null; }
        set { if (value == (_cs_code == null)) _cs_code = value ? this.cs_code : (string)null; }
      }
      private bool ShouldSerializecs_code() { return cs_codeSpecified; }
      private void Resetcs_code() { cs_codeSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Room-check request with a single required int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoRoomPlayingCheck_Req")]
    public class ProtoRoomPlayingCheck_Req : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Because the field is required, a body with check = 0 still takes two bytes: the key 8,
      /// which is (1 &lt;&lt; 3) | 0, followed by the value 0.
      /// </summary>
      private int _check;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"check", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int check {
        get {
          return _check;
        }
        set {
          _check = value;
        }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Room-check response. result is required; state and the room fields at tags 10 to 13 are
    /// optional. Tags 3 to 9 are not declared, so anything sent under them ends up in the extension
    /// object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoRoomPlayingCheck_Res")]
    public class ProtoRoomPlayingCheck_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      /// <summary>
      /// state is a nullable enum written with ZigZag, so its numeric value is zig-zagged (1 is
      /// sent as 2). The DataFormat is part of the wire contract, and changing it would make old
      /// and new readers disagree on every value.
      /// </summary>
      private ProtoCommon.EnumUserConnectionState? _state;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public ProtoCommon.EnumUserConnectionState state {
        // An absent state reads as the enum's zero value, which can coincide with a real member;
        // use stateSpecified to tell the cases apart.
        get { return _state ?? default(ProtoCommon.EnumUserConnectionState); }
        set { _state = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool stateSpecified {
        get { return _state != null; }
        // Same toggle rule as the other flags. The cast to the nullable enum gives both branches
        // of the conditional a common type.
        set { if (value == (_state == null)) _state = value ? this.state : (ProtoCommon.EnumUserConnectionState?)null; }
      }
      private bool ShouldSerializestate() { return stateSpecified; }
      private void Resetstate() { stateSpecified = false; }
      /// <summary>
      /// Optional string. Absent reads as "", so check room_ipSpecified before using it as an
      /// address.
      /// </summary>
      private string _room_ip;
      [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"room_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string room_ip {
        get { return _room_ip ?? ""; }
        set { _room_ip = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool room_ipSpecified {
        get { return _room_ip != null; }
        set { if (value == (_room_ip == null)) _room_ip = value ? this.room_ip : (string)null; }
      }
      private bool ShouldSerializeroom_ip() { return room_ipSpecified; }
      private void Resetroom_ip() { room_ipSpecified = false; }
      /// <summary>
      /// ZigZag doubles non-negative values: port 9000 is sent as 18000, which takes three varint
      /// bytes.
      /// </summary>
      private int? _room_port;
      [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"room_port", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int room_port {
        // An absent port reads as 0, so check room_portSpecified before using the value.
        get { return _room_port ?? default(int); }
        set { _room_port = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool room_portSpecified {
        get { return _room_port != null; }
        set { if (value == (_room_port == null)) _room_port = value ? this.room_port : (int?)null; }
      }
      private bool ShouldSerializeroom_port() { return room_portSpecified; }
      private void Resetroom_port() { room_portSpecified = false; }
      /// <summary>
      /// room_uuid and room_key at tag 13 below use the same optional-string pattern, each with its
      /// own Specified flag.
      /// </summary>
      private string _room_uuid;
      [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"room_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string room_uuid {
        get { return _room_uuid ?? ""; }
        set { _room_uuid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool room_uuidSpecified {
        get { return _room_uuid != null; }
        set { if (value == (_room_uuid == null)) _room_uuid = value ? this.room_uuid : (string)null; }
      }
      private bool ShouldSerializeroom_uuid() { return room_uuidSpecified; }
      private void Resetroom_uuid() { room_uuidSpecified = false; }
      private string _room_key;
      [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"room_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string room_key {
        get { return _room_key ?? ""; }
        set { _room_key = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool room_keySpecified {
        get { return _room_key != null; }
        set { if (value == (_room_key == null)) _room_key = value ? this.room_key : (string)null; }
      }
      private bool ShouldSerializeroom_key() { return room_keySpecified; }
      private void Resetroom_key() { room_keySpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Change-server request: a required int plus one optional string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoChangeServer_Req")]
    public class ProtoChangeServer_Req : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Required ZigZag int, written even when 0.
      /// </summary>
      private int _req;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int req {
        get {
          return _req;
        }
        set {
          _req = value;
        }
      }
      /// <summary>
      /// Optional string. Left null it is omitted entirely; an empty string is sent as a
      /// zero-length field.
      /// </summary>
      private string _direct_secret_code;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"direct_secret_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string direct_secret_code {
        get { return _direct_secret_code ?? ""; }
        set { _direct_secret_code = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool direct_secret_codeSpecified {
        get { return _direct_secret_code != null; }
        // As with the other string flags, setting this flag to true on an absent field stores "",
        // so the field is then sent as empty.
        set { if (value == (_direct_secret_code == null)) _direct_secret_code = value ? this.direct_secret_code : (string)null; }
      }
      private bool ShouldSerializedirect_secret_code() { return direct_secret_codeSpecified; }
      private void Resetdirect_secret_code() { direct_secret_codeSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Change-server response. result is required; the host and notice fields are optional and each
    /// reads as 0 or "" when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoChangeServer_Res")]
    public class ProtoChangeServer_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get {
          return _result;
        }
        set {
          _result = value;
        }
      }
      /// <summary>
      /// Absent host_name reads as "", so check host_nameSpecified before using it.
      /// </summary>
      private string _host_name;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"host_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string host_name {
        get { return _host_name ?? ""; }
        set { _host_name = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool host_nameSpecified {
        get { return _host_name != null; }
        set { if (value == (_host_name == null)) _host_name = value ? this.host_name : (string)null; }
      }
      private bool ShouldSerializehost_name() { return host_nameSpecified; }
      private void Resethost_name() { host_nameSpecified = false; }
      /// <summary>
      /// host_port is ZigZag-encoded like room_port, and an absent port reads as 0.
      /// </summary>
      private int? _host_port;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"host_port", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int host_port {
        get { return _host_port ?? default(int); }
        set { _host_port = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool host_portSpecified {
        get { return _host_port != null; }
        set { if (value == (_host_port == null)) _host_port = value ? this.host_port : (int?)null; }
      }
      private bool ShouldSerializehost_port() { return host_portSpecified; }
      private void Resethost_port() { host_portSpecified = false; }
      /// <summary>
      /// An optional ZigZag int; notice_indexSpecified distinguishes an index of 0 from no index.
      /// </summary>
      private int? _notice_index;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"notice_index", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      public int notice_index {
        get { return _notice_index ?? default(int); }
        set { _notice_index = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool notice_indexSpecified {
        get { return _notice_index != null; }
        set { if (value == (_notice_index == null)) _notice_index = value ? this.notice_index : (int?)null; }
      }
      private bool ShouldSerializenotice_index() { return notice_indexSpecified; }
      private void Resetnotice_index() { notice_indexSpecified = false; }
      /// <summary>
      /// Optional string under tag 5, with the same null-versus-empty handling as host_name.
      /// </summary>
      private string _notice_msg;
      [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"notice_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string notice_msg {
        get { return _notice_msg ?? ""; }
        set { _notice_msg = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool notice_msgSpecified {
        get { return _notice_msg != null; }
        set { if (value == (_notice_msg == null)) _notice_msg = value ? this.notice_msg : (string)null; }
      }
      private bool ShouldSerializenotice_msg() { return notice_msgSpecified; }
      private void Resetnotice_msg() { notice_msgSpecified = false; }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Packet identifier values. Each ProtoEnumAttribute Value equals the C# value, so the numbers
    /// serialize exactly as written.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex {
      /// <summary>
      /// The first four values step by 512 (514, 1026, 1538, 2050). Each sits 64 below its request
      /// tag and 128 below its response tag in the envelope.
      /// </summary>
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eConnect_v14", Value=514)]
      eConnect_v14 = 514,
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eReconnect_v14", Value=1026)]
      eReconnect_v14 = 1026,
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eEnroll_v14", Value=1538)]
      eEnroll_v14 = 1538,
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eUpdate_User_Info_v14", Value=2050)]
      eUpdate_User_Info_v14 = 2050,
      /// <summary>
      /// Equals the envelope tag of the server-param notification exactly.
      /// </summary>
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eSync_Server_Param", Value=2561)]
      eSync_Server_Param = 2561,
      /// <summary>
      /// eRoom_Playing_Check and eChange_Server sit 100 below their request tags and 200 below
      /// their response tags.
      /// </summary>
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eRoom_Playing_Check", Value=10001)]
      eRoom_Playing_Check = 10001,
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"eChange_Server", Value=20001)]
      eChange_Server = 20001
    }
  
  }
  
}
