/*
 * Defines the protobuf-net contracts for the lobby's clan messages, wrapped in one envelope class
 * whose packet_index is always written and whose other members are optional sub-messages. A sender
 * sets packet_index, fills the request or reply slot for that operation and leaves the others
 * null, so only that slot reaches the wire. Each nested request carries required inputs. Each
 * reply carries a required result plus optional fields backed by nullable storage, where a paired
 * Specified flag and the ShouldSerialize and Reset methods decide whether the value is written.
 * The member-check pair is defined here, but no envelope member has those types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
     
namespace ProtoBufLobby_Clan
{
    /// <summary>
    /// Envelope for every clan exchange; a reader should branch on packet_index and then read the
    /// matching non-null slot, because every unused slot stays null and is skipped on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoLobby_Clan")]
    public class ProtoLobby_Clan : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing value for tag 1; kept as a plain int rather than EnumPacketIndex, so any number
        /// decodes without an enum conversion and callers compare it against the casted enum
        /// values.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// Every slot starts null, which matches the DefaultValue(null) on its property, so a slot
        /// nobody assigned is left out of the message.
        /// </summary>
        private ProtoLobby_Clan.ProtoMakeClan_Req _proto_make_clan_req = null;
        private ProtoLobby_Clan.ProtoMakeClan_Res _proto_make_clan_res = null;
        private ProtoLobby_Clan.ProtoClanList_Req _proto_clan_list_req = null;
        private ProtoLobby_Clan.ProtoClanList_Res _proto_clan_list_res = null;
        private ProtoLobby_Clan.ProtoEnroll_Req _proto_enroll_req = null;
        private ProtoLobby_Clan.ProtoEnroll_Res _proto_enroll_res = null;
        private ProtoLobby_Clan.ProtoClanInfo_Req _proto_clan_info_req = null;
        private ProtoLobby_Clan.ProtoClanInfo_Res _proto_clan_info_res = null;

        /// <summary>
        /// Required with TwosComplement, so the value is always written as a plain varint, even
        /// when it is zero; a negative index would cost ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// Request slot for eMake_Clan; the tag 1089 is the packet index 1025 plus 64, and the
        /// paired reply tag 1153 is 1025 plus 128, a spacing repeated for every operation below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name = @"proto_make_clan_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoMakeClan_Req proto_make_clan_req
        {
            get { return _proto_make_clan_req; }
            set { _proto_make_clan_req = value; }
        }
        /// <summary>
        /// Reply slot for eMake_Clan, written only when a reply object has been assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name = @"proto_make_clan_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoMakeClan_Res proto_make_clan_res
        {
            get { return _proto_make_clan_res; }
            set { _proto_make_clan_res = value; }
        }

        /// <summary>
        /// Request slot for eClan_List: tag 1601 equals 1537 plus 64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name = @"proto_clan_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoClanList_Req proto_clan_list_req
        {
            get { return _proto_clan_list_req; }
            set { _proto_clan_list_req = value; }
        }
        /// <summary>
        /// Reply slot for eClan_List: tag 1665 equals 1537 plus 128; holding a request and a reply
        /// in one envelope is allowed by the contract, since nothing here clears the other slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name = @"proto_clan_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoClanList_Res proto_clan_list_res
        {
            get { return _proto_clan_list_res; }
            set { _proto_clan_list_res = value; }
        }

        /// <summary>
        /// Request slot for eEnroll: tag 2113 equals 2049 plus 64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name = @"proto_enroll_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoEnroll_Req proto_enroll_req
        {
            get { return _proto_enroll_req; }
            set { _proto_enroll_req = value; }
        }
        /// <summary>
        /// Reply slot for eEnroll: tag 2177 equals 2049 plus 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2177, IsRequired = false, Name = @"proto_enroll_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoEnroll_Res proto_enroll_res
        {
            get { return _proto_enroll_res; }
            set { _proto_enroll_res = value; }
        }

        /// <summary>
        /// Request slot for eClan_Info: tag 2625 equals 2561 plus 64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2625, IsRequired = false, Name = @"proto_clan_info_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoClanInfo_Req proto_clan_info_req
        {
            get { return _proto_clan_info_req; }
            set { _proto_clan_info_req = value; }
        }
        /// <summary>
        /// Reply slot for eClan_Info: tag 2689 equals 2561 plus 128; a new operation that keeps
        /// this spacing needs a fresh block of tags that overlaps none of these.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2689, IsRequired = false, Name = @"proto_clan_info_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_Clan.ProtoClanInfo_Res proto_clan_info_res
        {
            get { return _proto_clan_info_res; }
            set { _proto_clan_info_res = value; }
        }

        /// <summary>
        /// protobuf-net calls this to store fields it does not recognise; with createIfMissing
        /// false it can return null, and with true it creates the store lazily in extensionObject,
        /// so unknown tags from a newer peer survive a read and write round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Stays null until protobuf-net first needs to keep an unknown field; every contract class
        /// below repeats this same pair.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Selects which list a ProtoClanList_Req asks for; the reply echoes it in its optional
        /// type field.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumListType")]
        public enum EnumListType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"eRecommend", Value = 1)]
            eRecommend = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"eSearch", Value = 2)]
            eSearch = 2
        }

        /// <summary>
        /// Values a sender puts into packet_index; they are cast to int on both sides, because the
        /// envelope field is an int, not this enum.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            
            /// <summary>
            /// Each value here is the base for its two envelope tags, so changing one value without
            /// moving the matching tags breaks that pairing.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"eMake_Clan", Value=1025)]
            eMake_Clan = 1025,
            [global::ProtoBuf.ProtoEnum(Name=@"eClan_List", Value=1537)]
            eClan_List = 1537,
            [global::ProtoBuf.ProtoEnum(Name=@"eEnroll", Value=2049)]
            eEnroll = 2049,
            [global::ProtoBuf.ProtoEnum(Name=@"eClan_Info", Value=2561)]
            eClan_Info = 2561
        }
      

        /// <summary>
        /// Request for a membership check; no envelope member has this type, so it is serialized on
        /// its own wherever it is used.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMemberCheck_Req")]
        public class ProtoMemberCheck_Req : global::ProtoBuf.IExtensible
        {
            private int _req;

            /// <summary>
            /// Required, so the integer is always written, zero included.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Reply to a membership check: a required result code plus an optional membership state.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMemberCheck_Res")]
        public class ProtoMemberCheck_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Nullable, so that "not sent" can be told apart from an explicit Nonmember.
            /// </summary>
            private ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoMemberCheck_Res.EnumMemberState? _member;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            /// <summary>
            /// Starts at 1, so no member of this enum has the value 0.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"EnumMemberState")]
            public enum EnumMemberState
            {
                
                [global::ProtoBuf.ProtoEnum(Name=@"Nonmember", Value=1)]
                Nonmember = 1,
                [global::ProtoBuf.ProtoEnum(Name=@"Member", Value=2)]
                Member = 2
            }
            /// <summary>
            /// Optional enum written as a varint; it is written only while _member holds a value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoMemberCheck_Res.EnumMemberState member
            {
                // An absent value reads as Nonmember, so a reader that needs to know whether the
                // server actually sent a state must check memberSpecified first.
                get { return _member ?? EnumMemberState.Nonmember; }
                set { _member = value; }
            }
            /// <summary>
            /// Hidden from XML serialization and from property grids; protobuf-net uses it together
            /// with ShouldSerializemember to decide presence.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool memberSpecified
            {
                get { return _member != null; }
                set
                {
                    // Acts only when the requested state differs from the current one. Setting
                    // true on an empty field stores the getter's default, so a fresh object set to
                    // true writes Nonmember (1); setting false drops the value back to null; a
                    // repeated call with the same value changes nothing.
                    if (value == (_member == null))
                        _member = value ? this.member : (ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoMemberCheck_Res.EnumMemberState?)null;
                }
            }
            /// <summary>
            /// protobuf-net's ShouldSerialize convention: the member tag is written only when this
            /// returns true.
            /// </summary>
            private bool ShouldSerializemember() { return memberSpecified; }
            /// <summary>
            /// Called through protobuf-net's Reset convention to clear the field back to "not
            /// sent".
            /// </summary>
            private void Resetmember() { memberSpecified = false; }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Clan-creation input; all three fields are required, so each is always written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMakeClan_Req")]
        public class ProtoMakeClan_Req : global::ProtoBuf.IExtensible
        {
            private string _name;
            private string _introduce;
            private int _terms;
            

            /// <summary>
            /// Required string; the contract itself sets no length or content limit.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                get { return _name; }
                set { _name = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"introduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string introduce
            {
                get { return _introduce; }
                set { _introduce = value; }
            }
            /// <summary>
            /// Required int written as a plain varint, zero included; the contract gives no meaning
            /// or range for it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"terms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int terms
            {
                get { return _terms; }
                set { _terms = value; }
            }
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Reply to clan creation; it holds only the result code.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMakeClan_Res")]
        public class ProtoMakeClan_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;

            /// <summary>
            /// Required, so the result is always written, even when it holds the type's default
            /// value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// List query; type picks the recommended or searched list.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoClanList_Req")]
        public class ProtoClanList_Req : global::ProtoBuf.IExtensible
        {
            private ProtoBufLobby_Clan.ProtoLobby_Clan.EnumListType _type;
            private string _search_string;

            /// <summary>
            /// Required, so a list type is always written; if it is left at its default it holds 0,
            /// which matches neither eRecommend nor eSearch.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoBufLobby_Clan.ProtoLobby_Clan.EnumListType type
            {
                get { return _type; }
                set { _type = value; }
            }
            /// <summary>
            /// Marked required for both list types, so senders fill it in even for eRecommend.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"search_string", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string search_string
            {
                get { return _search_string; }
                set { _search_string = value; }
            }
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// List reply: a result code, an optional echo of the list type and zero or more clan
        /// summaries.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoClanList_Res")]
        public class ProtoClanList_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Nullable, so a reply that leaves out the list type can be told apart from one that
            /// sends eRecommend.
            /// </summary>
            private ProtoBufLobby_Clan.ProtoLobby_Clan.EnumListType? _type;
            /// <summary>
            /// Readonly and created on construction, so clan_list is never null; an empty list
            /// writes no entries at all.
            /// </summary>
            private readonly global::System.Collections.Generic.List<ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoClanList_Res.InnerClanInfo> _clan_list = new global::System.Collections.Generic.List<ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoClanList_Res.InnerClanInfo>();

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Optional varint; written only while typeSpecified is true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoBufLobby_Clan.ProtoLobby_Clan.EnumListType type
            {
                // An absent type reads as eRecommend, so a reply to an eSearch query that leaves
                // out this field would look like a recommended list unless typeSpecified is
                // checked.
                get { return _type ?? EnumListType.eRecommend; }
                set { _type = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool typeSpecified
            {
                get { return _type != null; }
                set
                {
                    // Same toggle rule as every Specified flag here: true on an empty field pins
                    // eRecommend (1) as an explicit value, and false clears it.
                    if (value == (_type == null))
                        _type = value ? this.type : (ProtoBufLobby_Clan.ProtoLobby_Clan.EnumListType?)null;
                }
            }
            private bool ShouldSerializetype() { return typeSpecified; }
            private void Resettype() { typeSpecified = false; }

            /// <summary>
            /// Repeated field of length-prefixed InnerClanInfo messages, one tag per element; the
            /// DataFormat here applies to each element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"clan_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<ProtoBufLobby_Clan.ProtoLobby_Clan.ProtoClanList_Res.InnerClanInfo> clan_list
            {
                // Getter only, so protobuf-net adds decoded entries into the existing list;
                // callers add or clear items rather than assigning a new list.
                get { return _clan_list; }
            }

            /// <summary>
            /// One clan summary in a list reply; every field is optional, so an entry can carry as
            /// little as nothing.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerClanInfo")]
            public class InnerClanInfo : global::ProtoBuf.IExtensible
            {
                private string _name;
                /// <summary>
                /// Nullable counts, so a clan with zero members and a count that was never sent
                /// stay distinct.
                /// </summary>
                private int? _member_count;
                private int? _limit_member_count;
                private int? _clan_trophy;

                /// <summary>
                /// Optional string; written only while _name is non-null.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string name
                {
                    // Reading an unsent name yields an empty string instead of null, so callers
                    // never see null here but cannot tell an empty name from a missing one without
                    // nameSpecified.
                    get { return _name ?? ""; }
                    set { _name = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool nameSpecified
                {
                    get { return _name != null; }
                    set
                    {
                        // Setting nameSpecified true on an empty field stores the empty string
                        // from the getter, so an empty name is then written explicitly; false
                        // clears the name to null.
                        if (value == (_name == null))
                            _name = value ? this.name : (string)null;
                    }
                }
                private bool ShouldSerializename() { return nameSpecified; }
                private void Resetname() { nameSpecified = false; }

                /// <summary>
                /// Optional count; an unsent value reads as 0 through the getter.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int member_count
                {
                    get { return _member_count ?? default(int); }
                    set { _member_count = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool member_countSpecified
                {
                    get { return _member_count != null; }
                    set
                    {
                        // Turning the flag on with no value stores 0, so a count of 0 is then sent
                        // explicitly; turning it off removes the field from the message.
                        if (value == (_member_count == null))
                            _member_count = value ? this.member_count : (int?)null;
                    }
                }
                private bool ShouldSerializemember_count() { return member_countSpecified; }
                private void Resetmember_count() { member_countSpecified = false; }

                /// <summary>
                /// Optional capacity. When unsent it reads as 0, so a reader that compares
                /// member_count with this value must check limit_member_countSpecified to avoid
                /// treating every clan as full.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"limit_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int limit_member_count
                {
                    get { return _limit_member_count ?? default(int); }
                    set { _limit_member_count = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool limit_member_countSpecified
                {
                    get { return _limit_member_count != null; }
                    set
                    {
                        if (value == (_limit_member_count == null))
                            _limit_member_count = value ? this.limit_member_count : (int?)null;
                    }
                }
                private bool ShouldSerializelimit_member_count() { return limit_member_countSpecified; }
                private void Resetlimit_member_count() { limit_member_countSpecified = false; }

                /// <summary>
                /// Optional trophy total as a plain varint; an unsent value reads as 0.
                /// </summary>
                [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"clan_trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int clan_trophy
                {
                    get { return _clan_trophy ?? default(int); }
                    set { _clan_trophy = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool clan_trophySpecified
                {
                    get { return _clan_trophy != null; }
                    set
                    {
                        if (value == (_clan_trophy == null))
                            _clan_trophy = value ? this.clan_trophy : (int?)null;
                    }
                }
                private bool ShouldSerializeclan_trophy() { return clan_trophySpecified; }
                private void Resetclan_trophy() { clan_trophySpecified = false; }

                /// <summary>
                /// Keeps unknown fields of each summary entry, so extra tags inside list entries
                /// are not lost either.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                private global::ProtoBuf.IExtension extensionObject;
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Join request naming the target clan by its name; the contract carries no clan id, so the
        /// name alone picks the clan.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoEnroll_Req")]
        public class ProtoEnroll_Req : global::ProtoBuf.IExtensible
        {
            private string _clan_name;

            /// <summary>
            /// Required, so the name is always written.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string clan_name
            {
                get { return _clan_name; }
                set { _clan_name = value; }
            }
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Join reply; like the creation reply it carries only the result code.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoEnroll_Res")]
        public class ProtoEnroll_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Detail query; the clan is again picked by name.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoClanInfo_Req")]
        public class ProtoClanInfo_Req : global::ProtoBuf.IExtensible
        {
            private string _clan_name;

            /// <summary>
            /// Required string that names the clan whose details the reply describes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"clan_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string clan_name
            {
                get { return _clan_name; }
                set { _clan_name = value; }
            }
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

        /// <summary>
        /// Detail reply: a required result code followed by eight optional fields, each with its
        /// own presence flag, so a failed lookup can send just the result.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoClanInfo_Res")]
        public class ProtoClanInfo_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private string _name;
            private string _introduce;
            private string _leader_name;
            /// <summary>
            /// Nullable backing values let a reply tell "zero" from "not sent" for each of these
            /// numbers.
            /// </summary>
            private int? _terms;
            private int? _member_count;
            private int? _limit_member_count;
            private int? _lv;
            private int? _clan_trophy;

            /// <summary>
            /// Always written, even when no other field is sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Optional string at tag 2; the tag numbers run on from 1 in this reply, unlike the
            /// request, where the name is tag 1.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                // An unsent name reads as an empty string; nameSpecified is the only way to tell
                // the two apart.
                get { return _name ?? ""; }
                set { _name = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool nameSpecified
            {
                get { return _name != null; }
                set
                {
                    // True on an empty field stores an empty name, false clears it; setting the
                    // same state again does nothing.
                    if (value == (_name == null))
                        _name = value ? this.name : (string)null;
                }
            }
            private bool ShouldSerializename() { return nameSpecified; }
            private void Resetname() { nameSpecified = false; }

            /// <summary>
            /// Optional text that reads as an empty string when unsent; introduceSpecified tells
            /// whether it was actually sent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"introduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string introduce
            {
                get { return _introduce ?? ""; }
                set { _introduce = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool introduceSpecified
            {
                get { return _introduce != null; }
                set
                {
                    if (value == (_introduce == null))
                        _introduce = value ? this.introduce : (string)null;
                }
            }
            private bool ShouldSerializeintroduce() { return introduceSpecified; }
            private void Resetintroduce() { introduceSpecified = false; }

            /// <summary>
            /// Optional string; it reads as an empty string when the reply left it out.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string leader_name
            {
                get { return _leader_name ?? ""; }
                set { _leader_name = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool leader_nameSpecified
            {
                get { return _leader_name != null; }
                set
                {
                    if (value == (_leader_name == null))
                        _leader_name = value ? this.leader_name : (string)null;
                }
            }
            private bool ShouldSerializeleader_name() { return leader_nameSpecified; }
            private void Resetleader_name() { leader_nameSpecified = false; }

            /// <summary>
            /// Optional int that mirrors the required terms field of the creation request and reads
            /// as 0 when unsent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"terms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int terms
            {
                // Returns 0 for a value that was never sent, so a real terms value of 0 and a
                // missing one differ only in termsSpecified.
                get { return _terms ?? default(int); }
                set { _terms = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool termsSpecified
            {
                get { return _terms != null; }
                set
                {
                    if (value == (_terms == null))
                        _terms = value ? this.terms : (int?)null;
                }
            }
            private bool ShouldSerializeterms() { return termsSpecified; }
            private void Resetterms() { termsSpecified = false; }

            /// <summary>
            /// Optional count at tag 6; in the list summary the same field is tag 2, so the two
            /// classes cannot share decoding by tag.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_count
            {
                get { return _member_count ?? default(int); }
                set { _member_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool member_countSpecified
            {
                get { return _member_count != null; }
                set
                {
                    if (value == (_member_count == null))
                        _member_count = value ? this.member_count : (int?)null;
                }
            }
            private bool ShouldSerializemember_count() { return member_countSpecified; }
            private void Resetmember_count() { member_countSpecified = false; }

            /// <summary>
            /// Optional capacity; it reads as 0 when unsent, just as in the list summary.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"limit_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int limit_member_count
            {
                get { return _limit_member_count ?? default(int); }
                set { _limit_member_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool limit_member_countSpecified
            {
                get { return _limit_member_count != null; }
                set
                {
                    if (value == (_limit_member_count == null))
                        _limit_member_count = value ? this.limit_member_count : (int?)null;
                }
            }
            private bool ShouldSerializelimit_member_count() { return limit_member_countSpecified; }
            private void Resetlimit_member_count() { limit_member_countSpecified = false; }

            /// <summary>
            /// Optional level as a plain varint; like the other numbers it reads as 0 when absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lv
            {
                get { return _lv ?? default(int); }
                set { _lv = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool lvSpecified
            {
                get { return _lv != null; }
                set
                {
                    // Turning lvSpecified on without a value fixes 0 as an explicit level; turning
                    // it off drops the field.
                    if (value == (_lv == null))
                        _lv = value ? this.lv : (int?)null;
                }
            }
            private bool ShouldSerializelv() { return lvSpecified; }
            private void Resetlv() { lvSpecified = false; }

            /// <summary>
            /// Optional trophy total, the last field of the reply; it reads as 0 when unsent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"clan_trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int clan_trophy
            {
                get { return _clan_trophy ?? default(int); }
                set { _clan_trophy = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool clan_trophySpecified
            {
                get { return _clan_trophy != null; }
                set
                {
                    if (value == (_clan_trophy == null))
                        _clan_trophy = value ? this.clan_trophy : (int?)null;
                }
            }
            /// <summary>
            /// protobuf-net calls this before writing tag 9 and skips the field when it returns
            /// false.
            /// </summary>
            private bool ShouldSerializeclan_trophy() { return clan_trophySpecified; }
            private void Resetclan_trophy() { clan_trophySpecified = false; }

            
            /// <summary>
            /// Keeps unknown tags from a detail reply, so fields added by a newer peer pass through
            /// unchanged.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            private global::ProtoBuf.IExtension extensionObject;
        }

    }
    
}
