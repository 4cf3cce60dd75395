/*
 * Defines protobuf-net message contracts for clan member chat. One envelope class carries a
 * required integer packet_index plus optional slots for a write-chat request and result, a paged
 * chat-list request and result, and a replay-view request. A receiver reads packet_index and then
 * the matching slot; unset slots stay null and are left off the wire. EnumPacketIndex lists the
 * values for packet_index, but the envelope does not tie a value to a slot, so callers keep them
 * paired. The list result holds InnerChat rows whose optional fields track presence through
 * nullable backing fields, so a reader can tell an absent value from an explicit zero or empty
 * string.
 */
namespace ProtoBufLobby_ClanMemberChat
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_ClanMemberChat")]
    public class ProtoLobby_ClanMemberChat : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1, written on every serialization even when it is 0. It is typed as a
        /// plain int rather than EnumPacketIndex, so any integer round-trips unchanged.
        /// </summary>
        private int _packet_index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// Each sub-message slot starts null. Together with DefaultValue(null), protobuf-net's
        /// skipping of null references keeps unset slots out of the output. The tag numbers of
        /// these slots are separate from the EnumPacketIndex values.
        /// </summary>
        private ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Req _proto_write_chat_req = default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Req);
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_write_chat_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Req))]
        public ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Req proto_write_chat_req
        {
            get { return _proto_write_chat_req; }
            set { _proto_write_chat_req = value; }
        }
        /// <summary>
        /// Result slot at tag 641. Like the request slot, it is null until assigned, and it stays
        /// null after deserializing input that lacks this tag.
        /// </summary>
        private ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Res _proto_write_chat_res = default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Res);
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_write_chat_res", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Res))]
        public ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoWriteChat_Res proto_write_chat_res
        {
            get { return _proto_write_chat_res; }
            set { _proto_write_chat_res = value; }
        }
        /// <summary>
        /// Chat-list request slot. Nothing here makes the slots mutually exclusive: if several are
        /// set, all of them are serialized.
        /// </summary>
        private ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Req_v14 _proto_chat_list_req_v14 = default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Req_v14);
        [global::ProtoBuf.ProtoMember(1090, IsRequired = false, Name=@"proto_chat_list_req_v14", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Req_v14))]
        public ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Req_v14 proto_chat_list_req_v14
        {
            get { return _proto_chat_list_req_v14; }
            set { _proto_chat_list_req_v14 = value; }
        }
        private ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14 _proto_chat_list_res_v14 = default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14);
        [global::ProtoBuf.ProtoMember(1154, IsRequired = false, Name=@"proto_chat_list_res_v14", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14))]
        public ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14 proto_chat_list_res_v14
        {
            get { return _proto_chat_list_res_v14; }
            set { _proto_chat_list_res_v14 = value; }
        }
        /// <summary>
        /// Replay-view request slot at tag 1601. This envelope has no matching result slot for it.
        /// </summary>
        private ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoReplayView_Req _proto_replay_view_req = default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoReplayView_Req);
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_replay_view_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoReplayView_Req))]
        public ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoReplayView_Req proto_replay_view_req
        {
            get { return _proto_replay_view_req; }
            set { _proto_replay_view_req = value; }
        }
        
        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so a message
        /// carrying extra tags can be deserialized and written back without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to the library helper. The helper allocates the store on first use when
        /// createIfMissing is true, and otherwise hands back whatever exists, which may be nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Values meant for packet_index. Because that property is an int, converting to and from
        /// this enum is left to the caller.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"eWrite_Chat", Value=513)]
            eWrite_Chat = 513,
            [global::ProtoBuf.ProtoEnum(Name=@"eChat_List_v14", Value=1026)]
            eChat_List_v14 = 1026,
            [global::ProtoBuf.ProtoEnum(Name=@"eReplayView", Value=1537)]
            eReplayView = 1537
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoWriteChat_Req")]
        public class ProtoWriteChat_Req : global::ProtoBuf.IExtensible
        {
            private string _msg;
            /// <summary>
            /// Required, so it is always written. Unlike InnerChat's optional strings, the getter
            /// has no empty-string fallback and returns null until assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoWriteChat_Res")]
        public class ProtoWriteChat_Res : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Outcome code for a write-chat request, sent as required field 1.
            /// </summary>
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
        /// Paging request: page is always sent, and last_seq is sent only when marked present.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChatList_Req_v14")]
        public class ProtoChatList_Req_v14 : global::ProtoBuf.IExtensible
        {
            private int _page;
            /// <summary>
            /// TwosComplement writes a plain varint, so a negative page costs ten bytes on the wire
            /// while small positive values take one or two.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int page
            {
                get { return _page; }
                set { _page = value; }
            }
            /// <summary>
            /// Nullable backing field in which null means last_seq is absent. The public getter
            /// turns null into 0, so reading last_seq alone cannot tell absent from an explicit 0;
            /// last_seqSpecified answers that.
            /// </summary>
            private int? _last_seq;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"last_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_seq
            {
                get { return _last_seq ?? default(int); }
                set { _last_seq = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool last_seqSpecified
            {
                get { return _last_seq != null; }
                // Acts only when the requested state differs from the current one. Setting true on
                // an absent field stores the getter's 0, so the field becomes present with value
                // 0. Setting false on a present field resets it to null. Setting true on a field
                // already present keeps its value.
                set { if (value == (_last_seq == null)) _last_seq = value ? this.last_seq : (int?)null; }
            }
            /// <summary>
            /// protobuf-net recognises ShouldSerialize-prefixed methods by name, so last_seq is
            /// written only when present. Resetlast_seq marks it absent again.
            /// </summary>
            private bool ShouldSerializelast_seq() { return last_seqSpecified; }
            private void Resetlast_seq() { last_seqSpecified = false; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// List result: a required outcome code plus zero or more InnerChat rows.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoChatList_Res_v14")]
        public class ProtoChatList_Res_v14 : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Readonly and created empty, so it is never null. Deserialization appends rows to
            /// this same list, and callers fill it with Add instead of replacing it. An empty list
            /// writes nothing for tag 2.
            /// </summary>
            private readonly global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14.InnerChat> _chat_list = new global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14.InnerChat>();
            [global::ProtoBuf.ProtoMember(2, Name=@"chat_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberChat.ProtoLobby_ClanMemberChat.ProtoChatList_Res_v14.InnerChat> chat_list
            {
                get { return _chat_list; }
            }
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
            /// <summary>
            /// One chat row in which every field is optional and uses the nullable-plus-Specified
            /// pattern. A row decoded from a sparse message reports presence only for the fields
            /// actually received.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerChat")]
            public class InnerChat : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Null means seq is absent, and the getter then reads 0. Assigning seq, even the
                /// value 0, makes seqSpecified true, so the value is serialized.
                /// </summary>
                private int? _seq;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int seq
                {
                    get { return _seq ?? default(int); }
                    set { _seq = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool seqSpecified
                {
                    get { return _seq != null; }
                    // Example: on a fresh row, seqSpecified = true stores 0 and seq is written as
                    // 0. A later seqSpecified = false sets the field back to null, and seq is left
                    // out of the output.
                    set { if (value == (_seq == null)) _seq = value ? this.seq : (int?)null; }
                }
                private bool ShouldSerializeseq() { return seqSpecified; }
                private void Resetseq() { seqSpecified = false; }
                
                private string _user_name;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string user_name
                {
                    // An unset string reads as "" while user_nameSpecified still reports false.
                    // Assigning null clears presence; assigning "" sets it.
                    get { return _user_name ?? ""; }
                    set { _user_name = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool user_nameSpecified
                {
                    get { return _user_name != null; }
                    // Turning presence on stores the getter's empty string, not null, so an empty
                    // user_name is then written.
                    set { if (value == (_user_name == null)) _user_name = value ? this.user_name : null; }
                }
                private bool ShouldSerializeuser_name() { return user_nameSpecified; }
                private void Resetuser_name() { user_nameSpecified = false; }
                
                /// <summary>
                /// hero_job, hero_skin, flag, is_own, is_active, type, view_count and data_seq are
                /// all optional varint ints that follow the seq pattern; each reads 0 when absent.
                /// </summary>
                private int? _hero_job;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                
                private int? _flag;
                [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                
                private string _msg;
                [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
                
                /// <summary>
                /// write_date travels as a string, so no date parsing or formatting happens here.
                /// It shares the empty-string fallback of user_name.
                /// </summary>
                private string _write_date;
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"write_date", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
                
                /// <summary>
                /// is_own is an int rather than a bool, so any integer round-trips; nothing in this
                /// class limits it to 0 or 1.
                /// </summary>
                private int? _is_own;
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_own", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                
                private int? _is_active;
                [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_active", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int is_active
                {
                    get { return _is_active ?? default(int); }
                    set { _is_active = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool is_activeSpecified
                {
                    get { return _is_active != null; }
                    set { if (value == (_is_active == null)) _is_active = value ? this.is_active : (int?)null; }
                }
                private bool ShouldSerializeis_active() { return is_activeSpecified; }
                private void Resetis_active() { is_activeSpecified = false; }
                
                private int? _type;
                [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                    set { if (value == (_type == null)) _type = value ? this.type : (int?)null; }
                }
                private bool ShouldSerializetype() { return typeSpecified; }
                private void Resettype() { typeSpecified = false; }
                
                private int? _view_count;
                [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"view_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int view_count
                {
                    get { return _view_count ?? default(int); }
                    set { _view_count = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool view_countSpecified
                {
                    get { return _view_count != null; }
                    set { if (value == (_view_count == null)) _view_count = value ? this.view_count : (int?)null; }
                }
                private bool ShouldSerializeview_count() { return view_countSpecified; }
                private void Resetview_count() { view_countSpecified = false; }
                
                /// <summary>
                /// data_seq (tag 12) is independent of seq (tag 1). Either can be present without
                /// the other.
                /// </summary>
                private int? _data_seq;
                [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"data_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int data_seq
                {
                    get { return _data_seq ?? default(int); }
                    set { _data_seq = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool data_seqSpecified
                {
                    get { return _data_seq != null; }
                    set { if (value == (_data_seq == null)) _data_seq = value ? this.data_seq : (int?)null; }
                }
                private bool ShouldSerializedata_seq() { return data_seqSpecified; }
                private void Resetdata_seq() { data_seqSpecified = false; }

                /// <summary>
                /// Each row keeps its own unknown-field store, so undeclared fields survive
                /// reserialization row by row.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            
        }
        
        /// <summary>
        /// Replay request carrying one required seq. Unlike InnerChat.seq, it is a plain int with
        /// no presence flag, so 0 is always sent.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoReplayView_Req")]
        public class ProtoReplayView_Req : global::ProtoBuf.IExtensible
        {
            private int _seq;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int seq
            {
                get { return _seq; }
                set { _seq = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
    }
    
}
