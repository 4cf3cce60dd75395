/*
 * Declares the protobuf-net contracts for one envelope message and the payload messages it can
 * carry. The envelope has a required packet_index and one nullable slot per payload. Slots left
 * null are not written, so a sender fills packet_index and the matching slot, and a receiver uses
 * packet_index to pick the slot to read. Each optional scalar in the payloads uses a nullable
 * backing field, a Specified flag and ShouldSerialize/Reset methods, so only values that were
 * actually set go on the wire. Every class keeps unknown fields in an extension object, so they
 * survive being read and written again.
 */
using System;

using ProtoBuf;

namespace ProtoBufLobby_ConnectRoom
{
    /// <summary>
    /// The payload classes are nested inside this type, which is why every slot type is written as
    /// ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.X.
    /// </summary>
    [ProtoContract(Name="ProtoLobby_ConnectRoom")]
    [Serializable]
    public class ProtoLobby_ConnectRoom: ProtoBuf.IExtensible
    {
        public ProtoLobby_ConnectRoom() {}

        /// <summary>
        /// Plain int with no nullable wrapper, so a new envelope reads 0 until a sender assigns an
        /// EnumPacketIndex value.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// Each payload field starts null. A null slot is left off the wire, and after
        /// deserialization it stays null unless its field number was present.
        /// </summary>
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomServerInfo_Noti _proto_room_server_info_noti = null;
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomConnect_Req _proto_room_connect_req = null;
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomConnect_Res _proto_room_connect_res = null;
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomReconnect_Req _proto_room_reconnect_req = null;
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomReconnect_Res _proto_room_reconnect_res = null;
        private ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomNewConnect_Req _proto_room_new_connect_req = null;
        /// <summary>
        /// Holds fields that this contract does not know, so they can be written back out; it is
        /// created lazily through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Required with FixedSize, so it is always written as a fixed 4-byte value, even when it
        /// is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="packet_index", DataFormat = DataFormat.FixedSize)]
        public int packet_index
        {
            get { return this._packet_index; }
            set { this._packet_index = value; }
        }

        /// <summary>
        /// The field number equals eRoom_Server_Info (513). The other slots sit at the enum value
        /// plus 64 for a request or plus 128 for a response.
        /// </summary>
        [ProtoMember(513, IsRequired = false, Name="proto_room_server_info_noti", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomServerInfo_Noti proto_room_server_info_noti
        {
            get { return this._proto_room_server_info_noti; }
            set { this._proto_room_server_info_noti = value; }
        }

        /// <summary>
        /// The field number is eRoom_Connect plus 64: 1025 + 64 = 1089.
        /// </summary>
        [ProtoMember(1089, IsRequired = false, Name="proto_room_connect_req", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomConnect_Req proto_room_connect_req
        {
            get { return this._proto_room_connect_req; }
            set { this._proto_room_connect_req = value; }
        }

        /// <summary>
        /// The field number is eRoom_Connect plus 128: 1025 + 128 = 1153.
        /// </summary>
        [ProtoMember(1153, IsRequired = false, Name="proto_room_connect_res", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomConnect_Res proto_room_connect_res
        {
            get { return this._proto_room_connect_res; }
            set { this._proto_room_connect_res = value; }
        }

        /// <summary>
        /// The field number is eRoom_Reconnect plus 64: 1537 + 64 = 1601.
        /// </summary>
        [ProtoMember(1601, IsRequired = false, Name="proto_room_reconnect_req", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomReconnect_Req proto_room_reconnect_req
        {
            get { return this._proto_room_reconnect_req; }
            set { this._proto_room_reconnect_req = value; }
        }

        /// <summary>
        /// The field number is eRoom_Reconnect plus 128: 1537 + 128 = 1665.
        /// </summary>
        [ProtoMember(1665, IsRequired = false, Name="proto_room_reconnect_res", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomReconnect_Res proto_room_reconnect_res
        {
            get { return this._proto_room_reconnect_res; }
            set { this._proto_room_reconnect_res = value; }
        }

        /// <summary>
        /// The field number is eRoom_New_Connect plus 64: 2049 + 64 = 2113. No response slot at
        /// 2049 + 128 is declared.
        /// </summary>
        [ProtoMember(2113, IsRequired = false, Name="proto_room_new_connect_req", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBufLobby_ConnectRoom.ProtoLobby_ConnectRoom.ProtoRoomNewConnect_Req proto_room_new_connect_req
        {
            get { return this._proto_room_new_connect_req; }
            set { this._proto_room_new_connect_req = value; }
        }

        /// <summary>
        /// protobuf-net calls this to reach the stored unknown fields. With createIfMissing false
        /// it can return null when none were read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

  /// <summary>
  /// Server-to-client payload. All four fields are required, so the server is expected to fill each
  /// one.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomServerInfo_Noti")]
  public class ProtoRoomServerInfo_Noti : global::ProtoBuf.IExtensible
  {
    public ProtoRoomServerInfo_Noti() {}
    
    /// <summary>
    /// Unlike the optional strings elsewhere, the getter has no "" fallback, so an unset value
    /// reads as null.
    /// </summary>
    private string _room_server_ip;
    [ProtoMember(1, IsRequired = true, Name=@"room_server_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_server_ip
    {
      get { return _room_server_ip; }
      set { _room_server_ip = value; }
    }
    /// <summary>
    /// Written as a fixed 4-byte int, not a varint, so it costs 4 bytes whatever the port number
    /// is.
    /// </summary>
    private int _room_server_port;
    [ProtoMember(2, IsRequired = true, Name=@"room_server_port", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int room_server_port
    {
      get { return _room_server_port; }
      set { _room_server_port = value; }
    }
    private string _room_uuid;
    [ProtoMember(3, IsRequired = true, Name=@"room_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_uuid
    {
      get { return _room_uuid; }
      set { _room_uuid = value; }
    }
    private string _room_key;
    [ProtoMember(4, IsRequired = true, Name=@"room_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_key
    {
      get { return _room_key; }
      set { _room_key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Connect request. It carries room_uuid and room_key, which have the same field names as in
  /// ProtoRoomServerInfo_Noti, plus the play mode and two optional ints.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomConnect_Req")]
  public class ProtoRoomConnect_Req : global::ProtoBuf.IExtensible
  {
    public ProtoRoomConnect_Req() {}
    
    private string _room_uuid;
    [ProtoMember(1, IsRequired = true, Name=@"room_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_uuid
    {
      get { return _room_uuid; }
      set { _room_uuid = value; }
    }
    private string _room_key;
    [ProtoMember(2, IsRequired = true, Name=@"room_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_key
    {
      get { return _room_key; }
      set { _room_key = value; }
    }
    /// <summary>
    /// Required and marked FixedSize, so it is always sent, even when it holds the enum's default.
    /// </summary>
    private ProtoCommon.EnumBattleType _play_mode;
    [ProtoMember(3, IsRequired = true, Name=@"play_mode", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ProtoCommon.EnumBattleType play_mode
    {
      get { return _play_mode; }
      set { _play_mode = value; }
    }
    /// <summary>
    /// The nullable backing field is what records whether stage was set. The public int alone
    /// cannot tell an unset value from 0.
    /// </summary>
    private int? _stage;
    [ProtoMember(4, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int stage
    {
      // Reading an unset stage returns 0, so check stageSpecified before treating 0 as a real
      // value.
      get { return _stage ?? default(int); }
      set { _stage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stageSpecified
    {
      get { return _stage != null; }
      // Setting the flag only acts when it would change. If _stage is null and the flag is set
      // true, _stage becomes this.stage, which is 0, so a 0 will be written. If _stage is 7 and
      // the flag is set false, _stage becomes null. Setting true on 7 or false on null leaves the
      // value alone.
      set
      {
        if (value == (_stage == null))
          _stage = value ? this.stage : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net looks for this naming pattern and skips writing stage when it returns false.
    /// </summary>
    private bool ShouldSerializestage() { return stageSpecified; }
    /// <summary>
    /// Lets a serializer or designer clear stage back to unset, which is not the same as storing 0.
    /// </summary>
    private void Resetstage() { stageSpecified = false; }

    /// <summary>
    /// Same nullable-plus-Specified pattern as stage, at field 5.
    /// </summary>
    private int? _param;
    [ProtoMember(5, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
      set
      {
        if (value == (_param == null))
          _param = value ? this.param : (int?)null;
      }
    }
    private bool ShouldSerializeparam() { return paramSpecified; }
    private void Resetparam() { paramSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server reply to the connect request. Only result is required; the other three fields are
  /// written only when the server sets them.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomConnect_Res")]
  public class ProtoRoomConnect_Res : global::ProtoBuf.IExtensible
  {
    public ProtoRoomConnect_Res() {}
    
    /// <summary>
    /// Required with the default format, so it is always written, even when it holds the enum's
    /// zero value.
    /// </summary>
    private ProtoResult.ProtoResultCode _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int? _version;
    [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int version
    {
      get { return _version ?? default(int); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set
      {
        if (value == (_version == null))
          _version = value ? this.version : (int?)null;
      }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    private string _param;
    [ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string param
    {
      // Unset and empty both read as "". Use paramSpecified to tell them apart, because the setter
      // stores null exactly as given.
      get { return _param ?? ""; }
      set { _param = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool paramSpecified
    {
      get { return _param != null; }
      set
      {
        // When param is null and the flag is set true, param becomes "" through the getter's
        // fallback, so an empty string will be written.
        if (value == (_param == null))
          _param = value ? this.param : (string)null;
      }
    }
    private bool ShouldSerializeparam() { return paramSpecified; }
    private void Resetparam() { paramSpecified = false; }

    /// <summary>
    /// This is a string, not a number, so the server's text goes through unchanged; it reads as ""
    /// until set.
    /// </summary>
    private string _server_time;
    [ProtoMember(4, IsRequired = false, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_time
    {
      get { return _server_time ?? ""; }
      set { _server_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_timeSpecified
    {
      get { return _server_time != null; }
      set
      {
        if (value == (_server_time == null))
          _server_time = value ? this.server_time : (string)null;
      }
    }
    private bool ShouldSerializeserver_time() { return server_timeSpecified; }
    private void Resetserver_time() { server_timeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reconnect request. Same identifying strings as the connect request, but it has no play_mode,
  /// and stage and param move to fields 3 and 4.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomReconnect_Req")]
  public class ProtoRoomReconnect_Req : global::ProtoBuf.IExtensible
  {
    public ProtoRoomReconnect_Req() {}
    
    private string _room_uuid;
    [ProtoMember(1, IsRequired = true, Name=@"room_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_uuid
    {
      get { return _room_uuid; }
      set { _room_uuid = value; }
    }
    private string _room_key;
    [ProtoMember(2, IsRequired = true, Name=@"room_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_key
    {
      get { return _room_key; }
      set { _room_key = value; }
    }
    /// <summary>
    /// Optional stage at field 3 here, where the connect request uses field 4. Each message's
    /// numbers are separate, so they must not be copied across.
    /// </summary>
    private int? _stage;
    [ProtoMember(3, IsRequired = false, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int stage
    {
      get { return _stage ?? default(int); }
      set { _stage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stageSpecified
    {
      get { return _stage != null; }
      set
      {
        if (value == (_stage == null))
          _stage = value ? this.stage : (int?)null;
      }
    }
    private bool ShouldSerializestage() { return stageSpecified; }
    private void Resetstage() { stageSpecified = false; }

    private int? _param;
    [ProtoMember(4, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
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
      set
      {
        if (value == (_param == null))
          _param = value ? this.param : (int?)null;
      }
    }
    private bool ShouldSerializeparam() { return paramSpecified; }
    private void Resetparam() { paramSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reconnect reply. It matches ProtoRoomConnect_Res for fields 1 to 3, but field 4 is the int
  /// packet_seq here instead of the server_time string.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomReconnect_Res")]
  public class ProtoRoomReconnect_Res : global::ProtoBuf.IExtensible
  {
    public ProtoRoomReconnect_Res() {}
    
    private ProtoResult.ProtoResultCode _result;
    [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ProtoResult.ProtoResultCode result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int? _version;
    [ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int version
    {
      get { return _version ?? default(int); }
      set { _version = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      set
      {
        if (value == (_version == null))
          _version = value ? this.version : (int?)null;
      }
    }
    private bool ShouldSerializeversion() { return versionSpecified; }
    private void Resetversion() { versionSpecified = false; }

    private string _param;
    [ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string param
    {
      get { return _param ?? ""; }
      set { _param = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool paramSpecified
    {
      get { return _param != null; }
      set
      {
        if (value == (_param == null))
          _param = value ? this.param : (string)null;
      }
    }
    private bool ShouldSerializeparam() { return paramSpecified; }
    private void Resetparam() { paramSpecified = false; }

    /// <summary>
    /// Fixed 4-byte optional int. Unset reads as 0, so packet_seqSpecified is the only way to know
    /// the server sent it.
    /// </summary>
    private int? _packet_seq;
    [ProtoMember(4, IsRequired = false, Name=@"packet_seq", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public int packet_seq
    {
      get { return _packet_seq ?? default(int); }
      set { _packet_seq = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool packet_seqSpecified
    {
      get { return _packet_seq != null; }
      set
      {
        // Setting the flag true on an unset value stores 0 here; setting it false drops any stored
        // sequence.
        if (value == (_packet_seq == null))
          _packet_seq = value ? this.packet_seq : (int?)null;
      }
    }
    private bool ShouldSerializepacket_seq() { return packet_seqSpecified; }
    private void Resetpacket_seq() { packet_seqSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// New-connect request. It carries only the two required identifying strings and has no optional
  /// fields.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"ProtoRoomNewConnect_Req")]
  public class ProtoRoomNewConnect_Req : global::ProtoBuf.IExtensible
  {
    public ProtoRoomNewConnect_Req() {}
    
    private string _room_uuid;
    [ProtoMember(1, IsRequired = true, Name=@"room_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_uuid
    {
      get { return _room_uuid; }
      set { _room_uuid = value; }
    }
    private string _room_key;
    [ProtoMember(2, IsRequired = true, Name=@"room_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string room_key
    {
      get { return _room_key; }
      set { _room_key = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

        /// <summary>
        /// Values that packet_index is expected to hold. Each value is also the base of the
        /// matching slots' field numbers in the envelope.
        /// </summary>
        [ProtoContract(Name="EnumPacketIndex")]
        public enum EnumPacketIndex
        {
                
            /// <summary>
            /// 513 is also the field number of the notification slot itself.
            /// </summary>
            [ProtoEnum(Name="eRoom_Server_Info", Value=513)]
            eRoom_Server_Info = 513,
                
            /// <summary>
            /// 1025 is the base for the connect slots at 1089 and 1153; it is not a field number
            /// itself.
            /// </summary>
            [ProtoEnum(Name="eRoom_Connect", Value=1025)]
            eRoom_Connect = 1025,
                
            /// <summary>
            /// 1537 is the base for the reconnect slots at 1601 and 1665.
            /// </summary>
            [ProtoEnum(Name="eRoom_Reconnect", Value=1537)]
            eRoom_Reconnect = 1537,
                
            /// <summary>
            /// 2049 is the base for the new-connect request slot at 2113.
            /// </summary>
            [ProtoEnum(Name="eRoom_New_Connect", Value=2049)]
            eRoom_New_Connect = 2049,
        }

    
    }

}
