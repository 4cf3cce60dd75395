/*
 * Defines protobuf-net message contracts for lobby chat traffic. The outer ProtoLobby_Chat is an
 * envelope: a required packet_index plus four optional nested messages, one request and one
 * response for listing chat and for writing chat. Each nested message is an ordinary field with
 * its own tag, so a sender sets the ones it needs and leaves the rest null, and a receiver checks
 * which are non-null. Chat list entries use nullable backing fields with Specified flags, so an
 * entry can tell an unset field apart from an explicit zero or empty string.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoBufLobby_Chat
{
/// <summary>
/// Serializable also permits the .NET binary formatter, while ProtoContract fixes the wire message
/// name used by protobuf-net.
/// </summary>
[Serializable, ProtoContract(Name=@"ProtoLobby_Chat")]
public class ProtoLobby_Chat : IExtensible
{
    private int _packet_index;
    /// <summary>
    /// IsRequired makes protobuf-net always write this field, even when it is 0. TwosComplement is
    /// plain varint encoding, so a negative index takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = DataFormat.TwosComplement)]
    public int packet_index
    {
        get { return _packet_index; }
        set { _packet_index = value; }
    }
    /// <summary>
    /// The nested message fields default to null, and DefaultValue(null) means a null field is
    /// simply not written. An envelope with none of them set carries only packet_index.
    /// </summary>
    private ProtoLobby_Chat.ProtoChatList_Req_v14 _proto_chat_list_req_v14 = null;
    [global::ProtoBuf.ProtoMember(578, IsRequired = false, Name=@"proto_chat_list_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Chat.ProtoChatList_Req_v14 proto_chat_list_req_v14
    {
        get { return _proto_chat_list_req_v14; }
        set { _proto_chat_list_req_v14 = value; }
    }
    private ProtoLobby_Chat.ProtoChatList_Res_v14 _proto_chat_list_res_v14 = null;
    [global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"proto_chat_list_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Chat.ProtoChatList_Res_v14 proto_chat_list_res_v14
    {
        get { return _proto_chat_list_res_v14; }
        set { _proto_chat_list_res_v14 = value; }
    }
    private ProtoLobby_Chat.ProtoWriteChat_Req _proto_write_chat_req = null;
    [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_write_chat_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Chat.ProtoWriteChat_Req proto_write_chat_req
    {
        get { return _proto_write_chat_req; }
        set { _proto_write_chat_req = value; }
    }
    private ProtoLobby_Chat.ProtoWriteChat_Res _proto_write_chat_res = null;
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_write_chat_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProtoLobby_Chat.ProtoWriteChat_Res proto_write_chat_res
    {
        get { return _proto_write_chat_res; }
        set { _proto_write_chat_res = value; }
    }
    /// <summary>
    /// Holds fields the contract does not know about, so they survive a read-then-write round trip.
    /// Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Request body for the chat list; its single required int is always serialized.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoChatList_Req_v14")]
    public class ProtoChatList_Req_v14 : IExtensible
    {
        private int _req;
        [ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = DataFormat.TwosComplement)]
        public int req
        {
            get { return _req; }
            set { _req = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    /// <summary>
    /// Response body for the chat list: a required result code plus zero or more chat entries.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoChatList_Res_v14")]
    public class ProtoChatList_Res_v14 : IExtensible
    {
        private ProtoResult.ProtoResultCode _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
        public ProtoResult.ProtoResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// The list is readonly and exposed without a setter. protobuf-net appends decoded entries
        /// into this existing instance, and callers fill it with Add rather than by assigning a new
        /// list. It starts empty, so it is never null, and an empty list writes no bytes.
        /// </summary>
        private readonly List<InnerChat> _chat_list = new List<InnerChat>();
        [ProtoMember(2, Name=@"chat_list", DataFormat = DataFormat.Default)]
        public List<InnerChat> chat_list
        {
            get { return _chat_list; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// One chat entry. Every field is optional and follows one pattern: a nullable backing
        /// field, a getter that turns null into 0 or "", and a Specified flag that tracks whether
        /// the field is present.
        /// </summary>
        [Serializable, ProtoContract(Name=@"InnerChat")]
        public class InnerChat : IExtensible
        {
            /// <summary>
            /// Null means absent, so an entry that explicitly sets seq to 0 still serializes it,
            /// while an untouched one omits it.
            /// </summary>
            private int? _seq;
            [ProtoMember(1, IsRequired = false, Name=@"seq", DataFormat = DataFormat.TwosComplement)]
            public int seq
            {
                // Reading an absent seq yields 0, so check seqSpecified to tell a missing value
                // from a real 0.
                get { return _seq ?? default(int); }
                set { _seq = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool seqSpecified
            {
                get { return _seq != null; }
                // The setter acts only when the requested state differs from the current one. With
                // _seq null, setting true stores this.seq, which is 0. With _seq at 5, setting
                // false clears it to null. Setting true while it holds 5 leaves 5 untouched.
                set { if (value == (_seq == null)) _seq = value ? this.seq : (int?)null; }
            }
            /// <summary>
            /// protobuf-net finds ShouldSerialize and Reset methods by naming convention, even
            /// private ones, to decide whether to write the member and how to clear it.
            /// </summary>
            private bool ShouldSerializeseq() { return seqSpecified; }
            private void Resetseq() { seqSpecified = false; }

            private string _user_name;
            [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
            public string user_name
            {
                // Returns "" when unset, so callers never see null here. Assigning null through
                // the setter clears the field and marks it unspecified.
                get { return _user_name ?? ""; }
                set { _user_name = value; }
            }
            /// <summary>
            /// XmlIgnore and Browsable(false) keep the flag out of XML serialization and property
            /// grids; it is only a presence marker for the protobuf field.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool user_nameSpecified
            {
                get { return _user_name != null; }
                set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
            }
            private bool ShouldSerializeuser_name() { return user_nameSpecified; }
            private void Resetuser_name() { user_nameSpecified = false; }

            private int? _hero_job;
            [ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = DataFormat.TwosComplement)]
            public int hero_job
            {
                get { return _hero_job ?? default(int); }
                set { _hero_job = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool hero_jobSpecified
            {
                get { return _hero_job != null; }
                set { if (value == (_hero_job == null)) _hero_job = value ? this.hero_job : (int?)null; }
            }
            private bool ShouldSerializehero_job() { return hero_jobSpecified; }
            private void Resethero_job() { hero_jobSpecified = false; }

            private int? _hero_skin;
            [ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = DataFormat.TwosComplement)]
            public int hero_skin
            {
                get { return _hero_skin ?? default(int); }
                set { _hero_skin = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool hero_skinSpecified
            {
                get { return _hero_skin != null; }
                set { if (value == (_hero_skin == null)) _hero_skin = value ? this.hero_skin : (int?)null; }
            }
            private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
            private void Resethero_skin() { hero_skinSpecified = false; }

            private string _msg;
            [ProtoMember(5, IsRequired = false, Name=@"msg", DataFormat = DataFormat.Default)]
            public string msg
            {
                get { return _msg ?? ""; }
                set { _msg = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool msgSpecified
            {
                get { return _msg != null; }
                set { if (value == (_msg == null)) _msg = value ? this.msg : null; }
            }
            private bool ShouldSerializemsg() { return msgSpecified; }
            private void Resetmsg() { msgSpecified = false; }

            private string _write_date;
            [ProtoMember(6, IsRequired = false, Name=@"write_date", DataFormat = DataFormat.Default)]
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
                set { if (value == (_write_date == null)) _write_date = value ? this.write_date : null; }
            }
            private bool ShouldSerializewrite_date() { return write_dateSpecified; }
            private void Resetwrite_date() { write_dateSpecified = false; }

            private int? _is_own;
            [ProtoMember(7, IsRequired = false, Name=@"is_own", DataFormat = DataFormat.TwosComplement)]
            public int is_own
            {
                get { return _is_own ?? default(int); }
                set { _is_own = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool is_ownSpecified
            {
                get { return _is_own != null; }
                set { if (value == (_is_own == null)) _is_own = value ? this.is_own : (int?)null; }
            }
            private bool ShouldSerializeis_own() { return is_ownSpecified; }
            private void Resetis_own() { is_ownSpecified = false; }

            private int? _flag;
            [ProtoMember(8, IsRequired = false, Name=@"flag", DataFormat = DataFormat.TwosComplement)]
            public int flag
            {
                get { return _flag ?? default(int); }
                set { _flag = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool flagSpecified
            {
                get { return _flag != null; }
                set { if (value == (_flag == null)) _flag = value ? this.flag : (int?)null; }
            }
            private bool ShouldSerializeflag() { return flagSpecified; }
            private void Resetflag() { flagSpecified = false; }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }

    /// <summary>
    /// Request body for posting a chat message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ProtoWriteChat_Req")]
    public class ProtoWriteChat_Req : IExtensible
    {
        private string _msg;
        /// <summary>
        /// Unlike the list entry fields, msg has no Specified flag or "" fallback. The getter
        /// returns the raw field, which stays null until it is assigned.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    [Serializable, ProtoContract(Name=@"ProtoWriteChat_Res")]
    public class ProtoWriteChat_Res : IExtensible
    {
        /// <summary>
        /// Carries only a ProtoResult.ProtoResultCode; DataFormat.Default encodes that enum as its
        /// underlying numeric value.
        /// </summary>
        private ProtoResult.ProtoResultCode _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
        public ProtoResult.ProtoResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }

    /// <summary>
    /// packet_index is declared as int, not as this enum, so callers compare it against these
    /// members cast to int.
    /// </summary>
    [ProtoContract(Name=@"EnumPacketIndex")]
    public enum EnumPacketIndex
    {
            
        /// <summary>
        /// Value in ProtoEnum matches the C# constant, so the number on the wire and in code is the
        /// same.
        /// </summary>
        [ProtoEnum(Name=@"eChat_List_v14", Value=514)]
        eChat_List_v14 = 514,
            
        [ProtoEnum(Name=@"eWrite_Chat", Value=1025)]
        eWrite_Chat = 1025
    }
  
}
}
