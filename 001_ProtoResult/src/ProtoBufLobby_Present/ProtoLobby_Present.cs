#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace ProtoBufLobby_Present {
  
  #region Messages

  /// <summary>
  /// Envelope for every gift-box and notice packet. Nothing here ties packet_index to which
  /// sub-message is set, so several can be populated at once, or none; the reader has to check the
  /// one it expects for null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_Present")]
  public class ProtoLobby_Present : global::ProtoBuf.IExtensible {

    #region Nested types
    /// <summary>
    /// List request; its only payload is one required int, which this code writes and reads without
    /// interpreting.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentList_Req")]
    public class ProtoPresentList_Req : global::ProtoBuf.IExtensible {
      private int _req;
      /// <summary>
      /// IsRequired means the value is always written, even when it is 0. TwosComplement is a plain
      /// varint: 0 takes one byte, and any negative int takes ten.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req {
        get { return _req; }
        set { _req = value; }
      }
      /// <summary>
      /// Holds fields whose numbers this contract does not know, so a message read and re-sent can
      /// keep them. It stays null until protobuf-net asks for it with createIfMissing set.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      /// <summary>
      /// Delegates to protobuf-net, which lazily creates the extension store in the ref field when
      /// createIfMissing is true and otherwise may return null.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// List response: a required result code plus zero or more gift entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentList_Res")]
    public class ProtoPresentList_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      /// <summary>
      /// Enum written with the default format, so its numeric value goes out as a varint; because
      /// it is required, a result of 0 is still sent.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Readonly and getter-only, so the list is never null and callers add or clear items instead
      /// of assigning a new list. protobuf-net fills this existing instance when reading, and an
      /// empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoLobby_Present.ProtoPresentList_Res.InnerPresent> _present_list = new global::System.Collections.Generic.List<ProtoLobby_Present.ProtoPresentList_Res.InnerPresent>();
      [global::ProtoBuf.ProtoMember(2, Name=@"present_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public System.Collections.Generic.List<ProtoLobby_Present.ProtoPresentList_Res.InnerPresent> present_list {
        get { return _present_list; }
      }

      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// One gift entry. All six fields are optional, so a sender can omit any of them and the
      /// reader falls back to 0 or an empty string.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerPresent")]
      public class InnerPresent : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Nullable backing field: null means "not on the wire", which differs from an explicit 0.
        /// </summary>
        private long? _present_seq;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"present_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long present_seq
        {
          // Reading never throws: an absent value reads as 0, so check present_seqSpecified to
          // tell an absent value from a real 0.
          get { return _present_seq ?? default(long); }
          set { _present_seq = value; }
        }

        /// <summary>
        /// Reports and toggles presence. It is hidden from XML serialization and property grids so
        /// it shows up only as a protobuf presence switch.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool present_seqSpecified
        {
          get { return _present_seq != null; }
          set
          {
            // Acts only when the requested state differs from the current one. Example: backing
            // null, set true → true == (null == null) holds, and the getter's fallback 0 is
            // stored, so 0 is now serialized. Set true again → true == false fails, and the value
            // is kept. Set false → cleared to null.
            if (value == (_present_seq == null)) _present_seq = value ? this.present_seq : (long?)null;
          }
        }

        /// <summary>
        /// protobuf-net's ShouldSerialize naming pattern: the field is written only while a value
        /// is held.
        /// </summary>
        private bool ShouldSerializepresent_seq() { return present_seqSpecified; }
        /// <summary>
        /// Reset naming pattern for the same member; it clears the value back to "absent" through
        /// the Specified setter.
        /// </summary>
        private void Resetpresent_seq() { present_seqSpecified = false; }
        private string _title;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
          // Callers never see null; an absent title reads as "", so only titleSpecified tells
          // absent from an explicit empty string.
          get { return _title ?? ""; }
          set { _title = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool titleSpecified
        {
          get { return _title != null; }
          set
          {
            // Turning the flag on while null stores "", so an explicit empty title is then sent.
            // Assigning null to title clears it just as setting the flag false does.
            if (value == (_title == null)) _title = value ? this.title : null;
          }
        }

        private bool ShouldSerializetitle() { return titleSpecified; }
        private void Resettitle() { titleSpecified = false; }
        private string _content;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
          get { return _content ?? ""; }
          set { _content = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentSpecified
        {
          get { return _content != null; }
          set
          {
            if (value == (_content == null)) _content = value ? this.content : null;
          }
        }

        private bool ShouldSerializecontent() { return contentSpecified; }
        private void Resetcontent() { contentSpecified = false; }
        /// <summary>
        /// Same gift-type value a client sends back in ProtoPresentGet_Req.present_type; absent
        /// reads as 0.
        /// </summary>
        private int? _present_type;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"present_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int present_type
        {
          get { return _present_type ?? default(int); }
          set { _present_type = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool present_typeSpecified
        {
          get { return _present_type != null; }
          set
          {
            if (value == (_present_type == null)) _present_type = value ? this.present_type : (int?)null;
          }
        }

        private bool ShouldSerializepresent_type() { return present_typeSpecified; }
        private void Resetpresent_type() { present_typeSpecified = false; }
        /// <summary>
        /// Optional count; as with the others, 0 is only sent when it was assigned or its Specified
        /// flag was set.
        /// </summary>
        private int? _present_count;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"present_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int present_count
        {
          get { return _present_count ?? default(int); }
          set { _present_count = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool present_countSpecified
        {
          get { return _present_count != null; }
          set
          {
            if (value == (_present_count == null)) _present_count = value ? this.present_count : (int?)null;
          }
        }

        private bool ShouldSerializepresent_count() { return present_countSpecified; }
        private void Resetpresent_count() { present_countSpecified = false; }
        /// <summary>
        /// Plain int varint; this code applies no unit or range to it, and an absent value reads as
        /// 0.
        /// </summary>
        private int? _expire_time;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expire_time
        {
          get { return _expire_time ?? default(int); }
          set { _expire_time = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expire_timeSpecified
        {
          get { return _expire_time != null; }
          set
          {
            if (value == (_expire_time == null)) _expire_time = value ? this.expire_time : (int?)null;
          }
        }

        private bool ShouldSerializeexpire_time() { return expire_timeSpecified; }
        private void Resetexpire_time() { expire_timeSpecified = false; }
      
        /// <summary>
        /// Per-entry unknown-field store, independent of the response's own store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    }
    
    /// <summary>
    /// Claim-one request. Both fields are required and plain (non-nullable), so they are always
    /// sent, defaulting to 0 when unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentGet_Req")]
    public class ProtoPresentGet_Req : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Pairs with InnerPresent.present_seq. If the list entry lacked that field, its getter
      /// yields 0, and 0 would be sent here unchanged.
      /// </summary>
      private long _present_seq;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"present_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public long present_seq {
        get { return _present_seq; }
        set { _present_seq = value; }
      }
      private int _present_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"present_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int present_type {
        get { return _present_type; }
        set { _present_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Claim-one response: required result, four optional counts and a repeated list of card
    /// strings. Each count can be absent independently, so check its Specified flag before trusting
    /// a 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentGet_Res")]
    public class ProtoPresentGet_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      private int? _present_type;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"present_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int present_type
      {
        get { return _present_type ?? default(int); }
        set { _present_type = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool present_typeSpecified
      {
        get { return _present_type != null; }
        set
        {
          // Same presence-toggle rule as in InnerPresent: set true on an absent field stores 0,
          // set false clears it.
          if (value == (_present_type == null)) _present_type = value ? this.present_type : (int?)null;
        }
      }

      private bool ShouldSerializepresent_type() { return present_typeSpecified; }
      private void Resetpresent_type() { present_typeSpecified = false; }
      private int? _present_count;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"present_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int present_count
      {
        get { return _present_count ?? default(int); }
        set { _present_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool present_countSpecified
      {
        get { return _present_count != null; }
        set
        {
          if (value == (_present_count == null)) _present_count = value ? this.present_count : (int?)null;
        }
      }

      private bool ShouldSerializepresent_count() { return present_countSpecified; }
      private void Resetpresent_count() { present_countSpecified = false; }
      /// <summary>
      /// Optional; read user_jewel_countSpecified before treating 0 as a real balance.
      /// </summary>
      private int? _user_jewel_count;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_jewel_count
      {
        get { return _user_jewel_count ?? default(int); }
        set { _user_jewel_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_jewel_countSpecified
      {
        get { return _user_jewel_count != null; }
        set
        {
          if (value == (_user_jewel_count == null)) _user_jewel_count = value ? this.user_jewel_count : (int?)null;
        }
      }

      private bool ShouldSerializeuser_jewel_count() { return user_jewel_countSpecified; }
      private void Resetuser_jewel_count() { user_jewel_countSpecified = false; }
      /// <summary>
      /// Independent of user_jewel_count; either can be present without the other.
      /// </summary>
      private int? _user_powder_count;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_powder_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_powder_count
      {
        get { return _user_powder_count ?? default(int); }
        set { _user_powder_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_powder_countSpecified
      {
        get { return _user_powder_count != null; }
        set
        {
          if (value == (_user_powder_count == null)) _user_powder_count = value ? this.user_powder_count : (int?)null;
        }
      }

      private bool ShouldSerializeuser_powder_count() { return user_powder_countSpecified; }
      private void Resetuser_powder_count() { user_powder_countSpecified = false; }
      /// <summary>
      /// Repeated strings, one wire entry per item; strings cannot be packed, so each item carries
      /// its own tag. It is readonly and never null, and deserialization appends to it.
      /// </summary>
      private readonly global::System.Collections.Generic.List<string> _card_indices = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(6, Name=@"card_indices", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public System.Collections.Generic.List<string> card_indices {
        get { return _card_indices; }
      }
    
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Claim-all request; same shape as the list request, a single required int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentGetAll_Req")]
    public class ProtoPresentGetAll_Req : global::ProtoBuf.IExtensible {
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Claim-all response. It has two separate pairs of optional counts, jewel_count/powder_count
    /// (fields 2–3) and user_jewel_count/user_powder_count (fields 4–5), each independently present
    /// or absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPresentGetAll_Res")]
    public class ProtoPresentGetAll_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Distinct from user_jewel_count at field 4; they do not alias each other.
      /// </summary>
      private int? _jewel_count;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int jewel_count
      {
        get { return _jewel_count ?? default(int); }
        set { _jewel_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool jewel_countSpecified
      {
        get { return _jewel_count != null; }
        set
        {
          if (value == (_jewel_count == null)) _jewel_count = value ? this.jewel_count : (int?)null;
        }
      }

      private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
      private void Resetjewel_count() { jewel_countSpecified = false; }
      private int? _powder_count;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"powder_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int powder_count
      {
        get { return _powder_count ?? default(int); }
        set { _powder_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool powder_countSpecified
      {
        get { return _powder_count != null; }
        set
        {
          if (value == (_powder_count == null)) _powder_count = value ? this.powder_count : (int?)null;
        }
      }

      /// <summary>
      /// ShouldSerialize pattern again: powder_count goes on the wire only while it holds a value.
      /// </summary>
      private bool ShouldSerializepowder_count() { return powder_countSpecified; }
      private void Resetpowder_count() { powder_countSpecified = false; }
      private int? _user_jewel_count;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_jewel_count
      {
        get { return _user_jewel_count ?? default(int); }
        set { _user_jewel_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_jewel_countSpecified
      {
        get { return _user_jewel_count != null; }
        set
        {
          if (value == (_user_jewel_count == null)) _user_jewel_count = value ? this.user_jewel_count : (int?)null;
        }
      }

      private bool ShouldSerializeuser_jewel_count() { return user_jewel_countSpecified; }
      private void Resetuser_jewel_count() { user_jewel_countSpecified = false; }
      private int? _user_powder_count;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_powder_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int user_powder_count
      {
        get { return _user_powder_count ?? default(int); }
        set { _user_powder_count = value; }
      }

      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool user_powder_countSpecified
      {
        get { return _user_powder_count != null; }
        set
        {
          if (value == (_user_powder_count == null)) _user_powder_count = value ? this.user_powder_count : (int?)null;
        }
      }

      private bool ShouldSerializeuser_powder_count() { return user_powder_countSpecified; }
      private void Resetuser_powder_count() { user_powder_countSpecified = false; }
    
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Values that packet_index is compared against. packet_index is a plain int, so values outside
    /// this set can still be sent and received.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
      /// <summary>
      /// Its list sub-messages sit at 513 + 64 = 577 (request) and 513 + 128 = 641 (response) in
      /// the envelope.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ePresent_List", Value=513)]
      ePresent_List = 513,
            
      /// <summary>
      /// Claim-one sub-messages: 1025 + 64 = 1089 and 1025 + 128 = 1153.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ePresent_Get", Value=1025)]
      ePresent_Get = 1025,
            
      /// <summary>
      /// Claim-all sub-messages: 1537 + 64 = 1601 and 1537 + 128 = 1665.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ePresent_Get_All", Value=1537)]
      ePresent_Get_All = 1537,
            
      /// <summary>
      /// Here the offsets are +100 and +200 instead: 10001 → 10101 and 10201.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eNotice_List", Value=10001)]
      eNotice_List = 10001
    }
      
    /// <summary>
    /// Notice request: one required int, like the other list requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoNoticeList_Req")]
    public class ProtoNoticeList_Req : global::ProtoBuf.IExtensible {
      private int _req;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int req {
        get { return _req; }
        set { _req = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Notice response: required result plus a repeated list of notices.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoNoticeList_Res")]
    public class ProtoNoticeList_Res : global::ProtoBuf.IExtensible {
      private ProtoResult.ProtoResultCode _result;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public ProtoResult.ProtoResultCode result {
        get { return _result; }
        set { _result = value; }
      }
      /// <summary>
      /// Readonly, never null, appended to on read; an empty list writes nothing.
      /// </summary>
      private readonly global::System.Collections.Generic.List<ProtoLobby_Present.ProtoNoticeList_Res.InnerNotice> _notice_list = new global::System.Collections.Generic.List<ProtoLobby_Present.ProtoNoticeList_Res.InnerNotice>();
      [global::ProtoBuf.ProtoMember(2, Name=@"notice_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public System.Collections.Generic.List<ProtoLobby_Present.ProtoNoticeList_Res.InnerNotice> notice_list {
        get { return _notice_list; }
      }

      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// One notice; all four fields are optional, with string fallbacks of "" and an int fallback
      /// of 0.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerNotice")]
      public class InnerNotice : global::ProtoBuf.IExtensible {
        private string _title;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
          get { return _title ?? ""; }
          set { _title = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool titleSpecified
        {
          get { return _title != null; }
          set
          {
            // Setting titleSpecified true while null stores "", so an empty title is then sent
            // explicitly.
            if (value == (_title == null)) _title = value ? this.title : null;
          }
        }

        private bool ShouldSerializetitle() { return titleSpecified; }
        private void Resettitle() { titleSpecified = false; }
        private string _content;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
          get { return _content ?? ""; }
          set { _content = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool contentSpecified
        {
          get { return _content != null; }
          set
          {
            if (value == (_content == null)) _content = value ? this.content : null;
          }
        }

        private bool ShouldSerializecontent() { return contentSpecified; }
        private void Resetcontent() { contentSpecified = false; }
        /// <summary>
        /// Optional int; absent reads as 0, so use typeSpecified to tell "no type" from type 0.
        /// </summary>
        private int? _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
          get { return _type ?? default(int); }
          set { _type = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
          get { return _type != null; }
          set
          {
            if (value == (_type == null)) _type = value ? this.type : (int?)null;
          }
        }

        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        /// <summary>
        /// Sent as a string and returned as-is; nothing here parses or validates its format.
        /// </summary>
        private string _write_date;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"write_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string write_date
        {
          get { return _write_date ?? ""; }
          set { _write_date = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool write_dateSpecified
        {
          get { return _write_date != null; }
          set
          {
            // Same toggle rule: flag on while null stores "", flag off clears it.
            if (value == (_write_date == null)) _write_date = value ? this.write_date : null;
          }
        }

        private bool ShouldSerializewrite_date() { return write_dateSpecified; }
        private void Resetwrite_date() { write_dateSpecified = false; }
      
        /// <summary>
        /// Per-notice unknown-field store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
    }
    
    #endregion

    /// <summary>
    /// Required and always written, even when 0. It is an int rather than EnumPacketIndex, so
    /// callers cast to and from the enum.
    /// </summary>
    private int _packet_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int packet_index {
      get { return _packet_index; }
      set { _packet_index = value; }
    }
    /// <summary>
    /// Null by default; null sub-messages are skipped on write, so only populated ones go on the
    /// wire.
    /// </summary>
    private ProtoLobby_Present.ProtoPresentList_Req _proto_present_list_req = null;
    /// <summary>
    /// Field 577 gives tag (577 &lt;&lt; 3) | 2 = 4618, below 16384, so the key is a two-byte
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_present_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentList_Req proto_present_list_req
    {
      get { return _proto_present_list_req; }
      set { _proto_present_list_req = value; }
    }
    private ProtoLobby_Present.ProtoPresentList_Res _proto_present_list_res = null;
    /// <summary>
    /// 513 + 128; a null value is simply left out of the output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_present_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentList_Res proto_present_list_res
    {
      get { return _proto_present_list_res; }
      set { _proto_present_list_res = value; }
    }
    private ProtoLobby_Present.ProtoPresentGet_Req _proto_present_get_req = null;
    /// <summary>
    /// 1025 + 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_present_get_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentGet_Req proto_present_get_req
    {
      get { return _proto_present_get_req; }
      set { _proto_present_get_req = value; }
    }
    private ProtoLobby_Present.ProtoPresentGet_Res _proto_present_get_res = null;
    /// <summary>
    /// 1025 + 128; the response carries its own required result inside.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_present_get_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentGet_Res proto_present_get_res
    {
      get { return _proto_present_get_res; }
      set { _proto_present_get_res = value; }
    }
    private ProtoLobby_Present.ProtoPresentGetAll_Req _proto_present_get_all_req = null;
    /// <summary>
    /// 1537 + 64.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_present_get_all_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentGetAll_Req proto_present_get_all_req
    {
      get { return _proto_present_get_all_req; }
      set { _proto_present_get_all_req = value; }
    }
    private ProtoLobby_Present.ProtoPresentGetAll_Res _proto_present_get_all_res = null;
    /// <summary>
    /// 1537 + 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_present_get_all_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoPresentGetAll_Res proto_present_get_all_res
    {
      get { return _proto_present_get_all_res; }
      set { _proto_present_get_all_res = value; }
    }
    private ProtoLobby_Present.ProtoNoticeList_Req _proto_notice_list_req = null;
    /// <summary>
    /// Field 10101 gives tag 80810, at least 16384, so this key takes three bytes instead of two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10101, IsRequired = false, Name=@"proto_notice_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoNoticeList_Req proto_notice_list_req
    {
      get { return _proto_notice_list_req; }
      set { _proto_notice_list_req = value; }
    }
    private ProtoLobby_Present.ProtoNoticeList_Res _proto_notice_list_res = null;
    /// <summary>
    /// 10001 + 200; like the others, it stays null when the packet did not carry it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10201, IsRequired = false, Name=@"proto_notice_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Present.ProtoNoticeList_Res proto_notice_list_res
    {
      get { return _proto_notice_list_res; }
      set { _proto_notice_list_res = value; }
    }

    /// <summary>
    /// Envelope-level unknown-field store, separate from those inside each sub-message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Lazily created by protobuf-net through the ref field, as in every other message here.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
    
}

#endregion Designer generated code
