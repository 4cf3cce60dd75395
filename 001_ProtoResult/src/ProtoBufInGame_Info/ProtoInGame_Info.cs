/*
 * Defines the protobuf-net contracts for one in-match envelope message and the payloads it can
 * carry, with compiler warning 1591 (missing XML docs on public members) switched off until the
 * matching restore at the end. ProtoInGame_Info holds a required packet_index plus eight optional
 * payload slots, each at its own wire tag. A sender sets packet_index and fills a slot, and a
 * receiver reads packet_index and tests slots for null. ProtoGameInfo_Res is the deep payload,
 * nesting per-user hands, line units with their buffs, camp buffs and a play history, and it uses
 * nullable backing fields so its optional scalars can tell "not sent" from zero. The other
 * payloads are flat, and EnumPacketIndex lists the int values used for packet_index.
 */
#pragma warning disable 1591

namespace ProtoBufInGame_Info
{
  using global::System;
  using global::ProtoBuf;

  /// <summary>
  /// Envelope type. Nothing in it enforces that exactly one slot is set or that packet_index agrees
  /// with the filled slot. Several slots may be non-null at once and all of them are written, so a
  /// handler must null-check every slot it reads.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Info")]
  public class ProtoInGame_Info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Payload slots start as null. protobuf-net writes a slot only when it is non-null, and on
    /// read it creates a slot object only when that slot's tag appears, so an absent payload stays
    /// null after deserializing.
    /// </summary>
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Req _proto_game_info_req = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res _proto_game_info_res = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverAdmission_Noti _proto_observer_admission_noti = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoLostPacket_Req _proto_lost_packet_req = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverGameInfo_Req _proto_observer_game_info_req = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverExit_Req _proto_observer_exit_req = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverExit_Noti _proto_observer_exit_noti = null;
    private ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserversInfo_Res _proto_observers_info_res = null;
    /// <summary>
    /// Required tag 1, written as a plain varint (TwosComplement), so a negative value would take
    /// ten bytes. The property is an int, not EnumPacketIndex, so comparing it with an enum member
    /// needs a cast, and any int is accepted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index
    {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// A new envelope starts with 0 here, and 0 is not an EnumPacketIndex value. An envelope sent
    /// without setting this field therefore carries an index that no enum member names.
    /// </summary>
    private int _packet_index;

    /// <summary>
    /// Each slot tag sits a fixed distance above an EnumPacketIndex value. 577 is eGame_Info (513)
    /// plus 64, and the response slot below is 513 plus 128, or 641. Likewise 1089, 1601, 2113 and
    /// 2625 are 64 above 1025, 1537, 2049 and 2561, while 2689 and 3201 are 128 above 2561 and
    /// 3073. A new slot must not reuse any of these tags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_game_info_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Req proto_game_info_req
    {
      get { return _proto_game_info_req; }
      set { _proto_game_info_req = value; }
    }
    /// <summary>
    /// Left null, this slot writes nothing. Once a ProtoGameInfo_Res is assigned, it is written as
    /// a length-prefixed nested message even when all its optional fields are unset, because its
    /// result field is required and always emitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_game_info_res", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res proto_game_info_res
    {
      get { return _proto_game_info_res; }
      set { _proto_game_info_res = value; }
    }
    /// <summary>
    /// The payload here has exactly the same contract as proto_observer_exit_noti at tag 2689. On
    /// the wire only the envelope tag tells an admission from an exit, so a receiver must go by
    /// which slot is non-null, not by the payload's fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_observer_admission_noti", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverAdmission_Noti proto_observer_admission_noti
    {
      get { return _proto_observer_admission_noti; }
      set { _proto_observer_admission_noti = value; }
    }
    /// <summary>
    /// The payload holds only a message_seq int. Nothing in these types checks that number against
    /// any other sequence value, such as ProtoGameInfo_Res.packet_seq.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_lost_packet_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoLostPacket_Req proto_lost_packet_req
    {
      get { return _proto_lost_packet_req; }
      set { _proto_lost_packet_req = value; }
    }
    /// <summary>
    /// ProtoObserverGameInfo_Req carries the same single req int as ProtoGameInfo_Req, so the two
    /// requests differ on the wire only by their envelope tags, 2113 and 577.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name=@"proto_observer_game_info_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverGameInfo_Req proto_observer_game_info_req
    {
      get { return _proto_observer_game_info_req; }
      set { _proto_observer_game_info_req = value; }
    }
    /// <summary>
    /// This is a req-only payload like the two info requests. It sits 64 above eObserver_Exit, and
    /// the exit notification sits 128 above the same enum value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2625, IsRequired = false, Name=@"proto_observer_exit_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverExit_Req proto_observer_exit_req
    {
      get { return _proto_observer_exit_req; }
      set { _proto_observer_exit_req = value; }
    }
    [global::ProtoBuf.ProtoMember(2689, IsRequired = false, Name=@"proto_observer_exit_noti", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserverExit_Noti proto_observer_exit_noti
    {
      get { return _proto_observer_exit_noti; }
      set { _proto_observer_exit_noti = value; }
    }
    /// <summary>
    /// Pairs one player_uuid with a list of observer entries. If the list is empty, no entries are
    /// written, and a reader gets an empty list, never a null one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3201, IsRequired = false, Name=@"proto_observers_info_res", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserversInfo_Res proto_observers_info_res
    {
      get { return _proto_observers_info_res; }
      set { _proto_observers_info_res = value; }
    }
    /// <summary>
    /// Holds any fields read from the wire whose tags match no member here, so they are written out
    /// again if this instance is re-serialized. It stays null until protobuf-net asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands the field by ref to Extensible.GetExtensionObject, which creates the store on demand.
    /// The explicit interface form keeps the method off the class's public surface.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// A bare request with one required int, req. Nothing here gives req a meaning, and its default
    /// of 0 is still written because the member is marked required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGameInfo_Req")]
    public class ProtoGameInfo_Req : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private int _req;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Full match snapshot. user_info holds one InnerUserInfo per user, and each user holds
    /// hand_info cards, unit_info lines, and camp_buff entries. Each unit_info line holds InnerUnit
    /// entries, and each unit holds its own InnerUnitBuffInfo list. history sits beside user_info
    /// as a flat list of camp-index and card-index pairs. Only result is required. The scalar
    /// extras follow the nullable-plus-Specified pattern, so a reader can tell a sent 0 from a
    /// value that was never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGameInfo_Res")]
    public class ProtoGameInfo_Res : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required tag 1 with DataFormat.Default. It is always emitted, even when it holds its
      /// type's default value.
      /// </summary>
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result
      {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// null here means "not sent". Any string assigned here, including an empty one, counts as
      /// set and is written under tag 2.
      /// </summary>
      private string _current_turn_user_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"current_turn_user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string current_turn_user_uuid
      {
        // The getter never returns null, so callers cannot use it to tell whether the field
        // arrived. current_turn_user_uuidSpecified answers that.
        get { return _current_turn_user_uuid ?? ""; }
        set { _current_turn_user_uuid = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool current_turn_user_uuidSpecified
      {
        get { return _current_turn_user_uuid != null; }
        // Acts only when the requested state differs from the current one. Setting true on an
        // unset field stores what the getter returns at that moment, so the field becomes set to
        // an empty string. Setting false on a set field drops it back to null. Setting the state
        // it already has changes nothing.
        set { if (value == (_current_turn_user_uuid == null)) _current_turn_user_uuid = value ? current_turn_user_uuid : (string)null; }
      }
      /// <summary>
      /// protobuf-net finds ShouldSerialize&lt;member&gt; and Reset&lt;member&gt; by name, even
      /// when they are private. Renaming the property without renaming these two methods stops the
      /// field from being skipped when unset.
      /// </summary>
      private bool ShouldSerializecurrent_turn_user_uuid() { return current_turn_user_uuidSpecified; }
      private void Resetcurrent_turn_user_uuid() { current_turn_user_uuidSpecified = false; }

      /// <summary>
      /// Nullable so that "unset" (null) and an explicit 0 stay distinct. The public turn_count
      /// property hides that difference by reading null as 0.
      /// </summary>
      private int? _turn_count;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"turn_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int turn_count
      {
        get { return _turn_count ?? default(int); }
        set { _turn_count = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool turn_countSpecified
      {
        get { return _turn_count != null; }
        // Example: on a fresh response, turn_countSpecified = true calls the turn_count getter,
        // which gives 0, so _turn_count becomes 0 and tag 3 will be written with 0. A following
        // turn_countSpecified = false resets it to null, and tag 3 is skipped again.
        set { if (value == (_turn_count == null)) _turn_count = value ? turn_count : (int?)null; }
      }
      private bool ShouldSerializeturn_count() { return turn_countSpecified; }
      private void Resetturn_count() { turn_countSpecified = false; }

      /// <summary>
      /// Same pattern as turn_count, at tag 4. A sent 0 and an unsent value both read back as 0
      /// through packet_seq, so code that depends on it must check packet_seqSpecified.
      /// </summary>
      private int? _packet_seq;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"packet_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        set { if (value == (_packet_seq == null)) _packet_seq = value ? packet_seq : (int?)null; }
      }
      private bool ShouldSerializepacket_seq() { return packet_seqSpecified; }
      private void Resetpacket_seq() { packet_seqSpecified = false; }

      /// <summary>
      /// A nullable ProtoCommon.EnumPlayState, written as a varint. When unset, the getter returns
      /// default(EnumPlayState), which is the zero value and need not be a named member.
      /// </summary>
      private ProtoCommon.EnumPlayState? _play_state;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"play_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ProtoCommon.EnumPlayState play_state
      {
        get { return _play_state ?? default(ProtoCommon.EnumPlayState); }
        set { _play_state = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool play_stateSpecified
      {
        get { return _play_state != null; }
        // The cast to the nullable enum lets the conditional pick between the current value and
        // null.
        set { if (value == (_play_state == null)) _play_state = value ? play_state : (ProtoCommon.EnumPlayState?)null; }
      }
      private bool ShouldSerializeplay_state() { return play_stateSpecified; }
      private void Resetplay_state() { play_stateSpecified = false; }

      /// <summary>
      /// The list is created with the object and has no setter. protobuf-net fills it by appending
      /// each tag 6 entry as it is read, so deserializing into an instance that already holds
      /// entries adds to them instead of replacing them. To build a response, callers add to this
      /// list.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUserInfo> _user_info = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUserInfo>();
      [global::ProtoBuf.ProtoMember(6, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUserInfo> user_info
      {
        get { return _user_info; }
      }
  
      /// <summary>
      /// Entries keep the order in which they were added or read. This type neither sorts the list
      /// nor limits its length.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerHistoryInfo> _history = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerHistoryInfo>();
      [global::ProtoBuf.ProtoMember(7, Name=@"history", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerHistoryInfo> history
      {
        get { return _history; }
      }
  
      /// <summary>
      /// Kept and sent as a string. Nothing here parses it, so its format is whatever the sender
      /// chose, and the getter returns an empty string when the field was not sent.
      /// </summary>
      private string _turn_expire_time;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"turn_expire_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string turn_expire_time
      {
        get { return _turn_expire_time ?? ""; }
        set { _turn_expire_time = value; }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool turn_expire_timeSpecified
      {
        get { return _turn_expire_time != null; }
        set { if (value == (_turn_expire_time == null)) _turn_expire_time = value ? turn_expire_time : (string)null; }
      }
      private bool ShouldSerializeturn_expire_time() { return turn_expire_timeSpecified; }
      private void Resetturn_expire_time() { turn_expire_timeSpecified = false; }

      /// <summary>
      /// Same extension store as the envelope's. It also catches any tag above 8 that a newer
      /// sender adds to this response.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      /// <summary>
      /// One buff on a single unit: four required scalars plus an open-ended string list.
      /// apply_turn and keep_turn are separate plain ints, and this type does not relate them to
      /// turn_count or to each other.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUnitBuffInfo")]
      public class InnerUnitBuffInfo : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Unlike the optional strings in the parent, required strings have no ?? fallback, so an
        /// unset sender reads as null.
        /// </summary>
        private string _sender;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
          get { return _sender; }
          set { _sender = value; }
        }
        private int _command;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int command
        {
          get { return _command; }
          set { _command = value; }
        }
        private int _apply_turn;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"apply_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int apply_turn
        {
          get { return _apply_turn; }
          set { _apply_turn = value; }
        }
        private int _keep_turn;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"keep_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int keep_turn
        {
          get { return _keep_turn; }
          set { _keep_turn = value; }
        }
        /// <summary>
        /// Repeated strings at tag 5. Each element is written as its own tag entry in list order,
        /// and an empty list writes nothing and reads back as empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _param = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(5, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> param
        {
          get { return _param; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Both identifiers are strings and are copied as they are. Because each unit carries its own
      /// buff list, a snapshot grows with users times lines times units times buffs.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUnit")]
      public class InnerUnit : global::ProtoBuf.IExtensible
      {
        private string _unit_index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unit_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unit_index
        {
          get { return _unit_index; }
          set { _unit_index = value; }
        }
        private string _unit_uuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"unit_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string unit_uuid
        {
          get { return _unit_uuid; }
          set { _unit_uuid = value; }
        }
        /// <summary>
        /// This list is filled by appending on read, like the parent's lists, and it is empty for a
        /// unit with no buffs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitBuffInfo> _unit_buff = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitBuffInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"unit_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitBuffInfo> unit_buff
        {
          get { return _unit_buff; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Groups units under an int line number. No member here uses tag 1, and line is under tag 2,
      /// so any other encoder of this message must write line as tag 2. A tag 1 value read from the
      /// wire goes to the extension store.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUnitInfo")]
      public class InnerUnitInfo : global::ProtoBuf.IExtensible
      {
        private int _line;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int line
        {
          get { return _line; }
          set { _line = value; }
        }
        private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnit> _line_unit = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnit>();
        [global::ProtoBuf.ProtoMember(3, Name=@"line_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnit> line_unit
        {
          get { return _line_unit; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// A buff held by a user rather than by a unit, identified by a spell_index string and a
      /// spell_seq int. Unlike InnerUnitBuffInfo, it has no param list and puts apply_turn and
      /// keep_turn at tags 4 and 5, so the two buff types cannot be decoded as each other.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerCampBuff")]
      public class InnerCampBuff : global::ProtoBuf.IExtensible
      {
        private string _sender;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
          get { return _sender; }
          set { _sender = value; }
        }
        private string _spell_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"spell_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string spell_index
        {
          get { return _spell_index; }
          set { _spell_index = value; }
        }
        private int _spell_seq;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"spell_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int spell_seq
        {
          get { return _spell_seq; }
          set { _spell_seq = value; }
        }
        private int _apply_turn;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"apply_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int apply_turn
        {
          get { return _apply_turn; }
          set { _apply_turn = value; }
        }
        private int _keep_turn;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"keep_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int keep_turn
        {
          get { return _keep_turn; }
          set { _keep_turn = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// One play-history entry. camp_array_index is a plain int with no bounds check here, and
      /// card_index is a string kept as given.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerHistoryInfo")]
      public class InnerHistoryInfo : global::ProtoBuf.IExtensible
      {
        private int _camp_array_index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"camp_array_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int camp_array_index
        {
          get { return _camp_array_index; }
          set { _camp_array_index = value; }
        }
        private string _card_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string card_index
        {
          get { return _card_index; }
          set { _card_index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Tags jump from 1 to 8, 9 and 10. Entries with tags 2 to 7 read from the wire go to this
      /// object's extension store and are written back if the object is re-serialized.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUserInfo")]
      public class InnerUserInfo : global::ProtoBuf.IExtensible
      {
        private string _user_uuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_uuid
        {
          get { return _user_uuid; }
          set { _user_uuid = value; }
        }
        /// <summary>
        /// Card entries use ProtoCommon.InnerDeckCardInfo. Like the other lists, it is appended to
        /// on read and cannot be replaced, only cleared or added to.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> _hand_info = new global::System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo>();
        [global::ProtoBuf.ProtoMember(8, Name=@"hand_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> hand_info
        {
          get { return _hand_info; }
        }
  
        private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitInfo> _unit_info = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitInfo>();
        [global::ProtoBuf.ProtoMember(9, Name=@"unit_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerUnitInfo> unit_info
        {
          get { return _unit_info; }
        }
  
        private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerCampBuff> _camp_buff = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerCampBuff>();
        [global::ProtoBuf.ProtoMember(10, Name=@"camp_buff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoGameInfo_Res.InnerCampBuff> camp_buff
        {
          get { return _camp_buff; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }

    /// <summary>
    /// Four required fields that are always written. observer_count is a plain int sent alongside
    /// one observer's identity, and nothing here keeps it equal to the length of any observer list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoObserverAdmission_Noti")]
    public class ProtoObserverAdmission_Noti : global::ProtoBuf.IExtensible
    {
      private string _player_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string player_uuid
      {
        get { return _player_uuid; }
        set { _player_uuid = value; }
      }
      private string _observer_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"observer_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string observer_uuid
      {
        get { return _observer_uuid; }
        set { _observer_uuid = value; }
      }
      private string _observer_name;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"observer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string observer_name
      {
        get { return _observer_name; }
        set { _observer_name = value; }
      }
      private int _observer_count;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"observer_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int observer_count
      {
        get { return _observer_count; }
        set { _observer_count = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required int. A value of 0 is still written because the member is required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLostPacket_Req")]
    public class ProtoLostPacket_Req : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"message_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int message_seq
      {
        get { return _message_seq; }
        set { _message_seq = value; }
      }
      private int _message_seq;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// The same req-only contract as ProtoGameInfo_Req, so its bytes decode as either type. Only
    /// its envelope tag sets it apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoObserverGameInfo_Req")]
    public class ProtoObserverGameInfo_Req : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private int _req;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// A third req-only request, distinguished on the wire by envelope tag 2625.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoObserverExit_Req")]
    public class ProtoObserverExit_Req : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req
      {
        get { return _req; }
        set { _req = value; }
      }
      private int _req;
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Field for field the same contract as ProtoObserverAdmission_Noti, tags included. Either
    /// payload's bytes decode as the other, so only the envelope tag, 1089 or 2689, separates them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoObserverExit_Noti")]
    public class ProtoObserverExit_Noti : global::ProtoBuf.IExtensible
    {
      private string _player_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string player_uuid
      {
        get { return _player_uuid; }
        set { _player_uuid = value; }
      }
      private string _observer_uuid;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"observer_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string observer_uuid
      {
        get { return _observer_uuid; }
        set { _observer_uuid = value; }
      }
      private string _observer_name;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"observer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string observer_name
      {
        get { return _observer_name; }
        set { _observer_name = value; }
      }
      private int _observer_count;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"observer_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int observer_count
      {
        get { return _observer_count; }
        set { _observer_count = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The reply lists observers for one player_uuid. Unlike the notifications, it carries no
    /// count, so the number of observers is the list's Count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoObserversInfo_Res")]
    public class ProtoObserversInfo_Res : global::ProtoBuf.IExtensible
    {
      private string _player_uuid;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string player_uuid
      {
        get { return _player_uuid; }
        set { _player_uuid = value; }
      }
      private readonly global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserversInfo_Res.InnerObserver> _observers = new global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserversInfo_Res.InnerObserver>();
      [global::ProtoBuf.ProtoMember(2, Name=@"observers", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<ProtoBufInGame_Info.ProtoInGame_Info.ProtoObserversInfo_Res.InnerObserver> observers
      {
        get { return _observers; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      /// <summary>
      /// The same uuid and name pair as in the notification payloads, but at tags 1 and 2, without
      /// player_uuid or a count.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerObserver")]
      public class InnerObserver : global::ProtoBuf.IExtensible
      {
        private string _observer_uuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"observer_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string observer_uuid
        {
          get { return _observer_uuid; }
          set { _observer_uuid = value; }
        }
        private string _observer_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"observer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string observer_name
        {
          get { return _observer_name; }
          set { _observer_name = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }

    /// <summary>
    /// Six int values for packet_index, each one above a multiple of 512: 513 is 512+1, 1025 is
    /// 2×512+1, and so on up to 3073, which is 6×512+1. protobuf-net writes enum members by number.
    /// Because packet_index is an int, a value read from the wire need not match any member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// Name sets the member's name in the contract, and Value is the number that is serialized,
      /// so both must stay in step with the C# constant.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eGame_Info", Value=513)]
      eGame_Info = 513,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eObserver_Admission", Value=1025)]
      eObserver_Admission = 1025,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eLost_Packet", Value=1537)]
      eLost_Packet = 1537,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eObserver_Game_Info", Value=2049)]
      eObserver_Game_Info = 2049,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eObserver_Exit", Value=2561)]
      eObserver_Exit = 2561,
            
      /// <summary>
      /// The highest index. Its payload slot, 3201, is the largest tag in the envelope.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eObservers_Info", Value=3073)]
      eObservers_Info = 3073
    }
    
  }
}

#pragma warning restore 1591
