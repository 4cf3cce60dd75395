/*
 * Declares the protobuf-net wire contracts for card crafting: one ProtoLobby_CardMaking envelope
 * carries a required packet_index plus optional slots for each request and reply type, and those
 * types are nested inside it. Each EnumPacketIndex value is paired by tag number with one _Req
 * slot and one _Res slot. Replies carry a required result plus optional fields. Optional scalars
 * keep a nullable backing field and a Specified flag, so an absent field can be told apart from a
 * sent zero. Each instance keeps its own store of unrecognized fields, and no state is shared
 * between instances.
 */
using System;
using System.Collections.Generic;
	using ProtoBuf;
using System.ComponentModel;
namespace ProtoBufLobby_CardMaking
{
    [global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_CardMaking")]
    [global::System.Serializable]
    public partial class ProtoLobby_CardMaking : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates envelopes through this parameterless constructor when reading, so
        /// every slot starts null and packet_index starts at 0.
        /// </summary>
        public ProtoLobby_CardMaking() {}
        
        private int _packet_index;
        /// <summary>
        /// Required, so it is written on every serialization even when 0. TwosComplement writes a
        /// plain varint, so a negative value costs ten bytes. It is typed as int rather than
        /// EnumPacketIndex, so nothing here limits it to 513, 1025 or 1537.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        private ProtoLobby_CardMaking.ProtoUserCardList_Req _proto_user_card_list_req = null;
        /// <summary>
        /// A null slot is skipped when writing, so only the slots a sender fills reach the wire.
        /// Nothing ties the slots together, so an envelope may carry a request, a reply, both or
        /// none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired=false, Name=@"proto_user_card_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoUserCardList_Req proto_user_card_list_req
        {
            get { return _proto_user_card_list_req; }
            set { _proto_user_card_list_req = value; }
        }
        private ProtoLobby_CardMaking.ProtoUserCardList_Res _proto_user_card_list_res = null;
        [global::ProtoBuf.ProtoMember(641, IsRequired=false, Name=@"proto_user_card_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoUserCardList_Res proto_user_card_list_res
        {
            get { return _proto_user_card_list_res; }
            set { _proto_user_card_list_res = value; }
        }
        private ProtoLobby_CardMaking.ProtoCardProduction_Req _proto_card_production_req = null;
        /// <summary>
        /// Making and breaking down a single card share this one slot, and the request's type field
        /// chooses between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1089, IsRequired=false, Name=@"proto_card_production_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoCardProduction_Req proto_card_production_req
        {
            get { return _proto_card_production_req; }
            set { _proto_card_production_req = value; }
        }
        private ProtoLobby_CardMaking.ProtoCardProduction_Res _proto_card_production_res = null;
        [global::ProtoBuf.ProtoMember(1153, IsRequired=false, Name=@"proto_card_production_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoCardProduction_Res proto_card_production_res
        {
            get { return _proto_card_production_res; }
            set { _proto_card_production_res = value; }
        }
        private ProtoLobby_CardMaking.ProtoCardDecomposeAll_Req _proto_card_decompose_all_req = null;
        /// <summary>
        /// Breaking down every card has its own packet index, 1537, and its own slot pair rather
        /// than reusing the production slots.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1601, IsRequired=false, Name=@"proto_card_decompose_all_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoCardDecomposeAll_Req proto_card_decompose_all_req
        {
            get { return _proto_card_decompose_all_req; }
            set { _proto_card_decompose_all_req = value; }
        }
        private ProtoLobby_CardMaking.ProtoCardDecomposeAll_Res _proto_card_decompose_all_res = null;
        [global::ProtoBuf.ProtoMember(1665, IsRequired=false, Name=@"proto_card_decompose_all_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardMaking.ProtoCardDecomposeAll_Res proto_card_decompose_all_res
        {
            get { return _proto_card_decompose_all_res; }
            set { _proto_card_decompose_all_res = value; }
        }
        /// <summary>
        /// Created lazily through GetExtensionObject. It holds wire fields that no member here
        /// maps, so they survive a read, change and write of the same instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. With createIfMissing false it returns whatever is stored, which stays null
        /// until an unknown field has been read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each value plus 64 gives the tag of its request slot, and plus 128 gives its reply slot.
        /// For example, eUser_Card_List 513 gives 577 and 641, eCard_Production 1025 gives 1089 and
        /// 1153, and eCard_Decompose_All 1537 gives 1601 and 1665.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            [global::ProtoBuf.ProtoEnum(Name=@"eUser_Card_List", Value=513)]
            eUser_Card_List = 513,
            [global::ProtoBuf.ProtoEnum(Name=@"eCard_Production", Value=1025)]
            eCard_Production = 1025,
            [global::ProtoBuf.ProtoEnum(Name=@"eCard_Decompose_All", Value=1537)]
            eCard_Decompose_All = 1537
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoUserCardList_Req")]
        [global::System.Serializable]
        public partial class ProtoUserCardList_Req : global::ProtoBuf.IExtensible
        {
            public ProtoUserCardList_Req() {}
            
            private int _refresh;
            /// <summary>
            /// Required, so refresh is written even when it is 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"refresh", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int refresh
            {
                get { return _refresh; }
                set { _refresh = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoUserCardList_Res")]
        [global::System.Serializable]
        public partial class ProtoUserCardList_Res : global::ProtoBuf.IExtensible
        {
            public ProtoUserCardList_Res() {}
            
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Required, so the result code is written in every reply, including one that was never
            /// assigned.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Null means the field is absent from the message. The getter turns absent into 0, so
            /// check is_lastSpecified to tell an absent field from a sent 0.
            /// </summary>
            private int? _is_last;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int is_last
            {
                get { return _is_last ?? default(int); }
                set { _is_last = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool is_lastSpecified
            {
                get { return _is_last != null; }
                // The assignment runs only when the flag would change. Setting true on an absent
                // field stores the getter's 0, and setting false resets it to null. For example,
                // on a fresh reply is_lastSpecified = true stores 0, while is_last = 5 marks it
                // present with 5.
                set { if (value == (_is_last == null)) _is_last = value ? this.is_last : (int?)null; }
            }
            /// <summary>
            /// protobuf-net checks this method before writing, so an absent is_last is left off the
            /// wire rather than written as 0.
            /// </summary>
            private bool ShouldSerializeis_last() { return is_lastSpecified; }
            /// <summary>
            /// Clears the field back to absent by going through the flag setter.
            /// </summary>
            private void Resetis_last() { is_lastSpecified = false; }

            private int? _powder;
            /// <summary>
            /// Same presence rule as is_last: assigning powder, even 0, marks it present, and
            /// reading it while absent gives 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"powder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int powder
            {
                get { return _powder ?? default(int); }
                set { _powder = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool powderSpecified
            {
                get { return _powder != null; }
                set { if (value == (_powder == null)) _powder = value ? this.powder : (int?)null; }
            }
            private bool ShouldSerializepowder() { return powderSpecified; }
            private void Resetpowder() { powderSpecified = false; }

            /// <summary>
            /// Readonly with no setter: the list is created with the message and protobuf-net
            /// appends decoded entries to it. Callers therefore fill it with Add instead of
            /// replacing it, and reading into a reply that already has entries adds to them. An
            /// empty list writes nothing for tag 4, so empty and absent read back the same way.
            /// </summary>
            private readonly global::System.Collections.Generic.List<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoUserCardList_Res.InnerCardInfo> _card_list = new global::System.Collections.Generic.List<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoUserCardList_Res.InnerCardInfo>();
            [global::ProtoBuf.ProtoMember(4, Name=@"card_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoUserCardList_Res.InnerCardInfo> card_list
            {
                get { return _card_list; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [global::System.Serializable]
            [global::ProtoBuf.ProtoContract(Name=@"InnerCardInfo")]
            public partial class InnerCardInfo : global::ProtoBuf.IExtensible
            {
                public InnerCardInfo() {}
                
                private string _card_index;
                /// <summary>
                /// All three members of an entry are required, so every entry carries card_index,
                /// card_count and state, and the two counts are written even when 0.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string card_index
                {
                    get { return _card_index; }
                    set { _card_index = value; }
                }
                private int _card_count;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int card_count
                {
                    get { return _card_count; }
                    set { _card_count = value; }
                }
                private int _state;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int state
                {
                    get { return _state; }
                    set { _state = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoCardProduction_Req")]
        [global::System.Serializable]
        public partial class ProtoCardProduction_Req : global::ProtoBuf.IExtensible
        {
            public ProtoCardProduction_Req() {}
            
            private string _card_index;
            /// <summary>
            /// Required: the one card the request acts on, identified by its index string.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string card_index
            {
                get { return _card_index; }
                set { _card_index = value; }
            }
            /// <summary>
            /// A new request holds 0 here, which matches neither eCard_Make (1) nor eCard_Decompose
            /// (2). Set it before sending so the field holds a named value.
            /// </summary>
            private ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType _type;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoBufLobby_CardMaking.ProtoLobby_CardMaking.ProtoCardProduction_Req.EnumProductionType type
            {
                get { return _type; }
                set { _type = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Chooses whether the card named by card_index is made or broken down, and both
            /// actions share the same request and reply types.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"EnumProductionType")]
            public enum EnumProductionType
            {
                [global::ProtoBuf.ProtoEnum(Name=@"eCard_Make", Value=1)]
                eCard_Make = 1,
                [global::ProtoBuf.ProtoEnum(Name=@"eCard_Decompose", Value=2)]
                eCard_Decompose = 2
            }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoCardProduction_Res")]
        [global::System.Serializable]
        public partial class ProtoCardProduction_Res : global::ProtoBuf.IExtensible
        {
            public ProtoCardProduction_Res() {}
            
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Required, so the result code is always written even when no optional field is
            /// present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            private int? _powder;
            /// <summary>
            /// Optional, with the same presence rule as the card list reply: assigning any value, 0
            /// included, makes it present.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"powder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int powder
            {
                get { return _powder ?? default(int); }
                set { _powder = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool powderSpecified
            {
                get { return _powder != null; }
                set { if (value == (_powder == null)) _powder = value ? this.powder : (int?)null; }
            }
            private bool ShouldSerializepowder() { return powderSpecified; }
            private void Resetpowder() { powderSpecified = false; }

            private string _card_index;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string card_index
            {
                // Reading an absent card_index gives an empty string rather than null, so
                // card_indexSpecified is the only way to tell absent from a sent empty string.
                get { return _card_index ?? (""); }
                set { _card_index = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool card_indexSpecified
            {
                get { return _card_index != null; }
                // Setting the flag true on an absent value stores the getter's empty string, which
                // is then written. Setting it false returns the field to null.
                set { if (value == (_card_index == null)) _card_index = value ? this.card_index : (string)null; }
            }
            private bool ShouldSerializecard_index() { return card_indexSpecified; }
            private void Resetcard_index() { card_indexSpecified = false; }

            private int? _card_count;
            /// <summary>
            /// Optional count that follows the same nullable pattern. Reading it while absent gives
            /// 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int card_count
            {
                get { return _card_count ?? default(int); }
                set { _card_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool card_countSpecified
            {
                get { return _card_count != null; }
                set { if (value == (_card_count == null)) _card_count = value ? this.card_count : (int?)null; }
            }
            private bool ShouldSerializecard_count() { return card_countSpecified; }
            private void Resetcard_count() { card_countSpecified = false; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoCardDecomposeAll_Req")]
        [global::System.Serializable]
        public partial class ProtoCardDecomposeAll_Req : global::ProtoBuf.IExtensible
        {
            public ProtoCardDecomposeAll_Req() {}
            
            private int _powder;
            /// <summary>
            /// Required, so the decompose-all request always carries powder, even when it is 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"powder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int powder
            {
                get { return _powder; }
                set { _powder = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoCardDecomposeAll_Res")]
        [global::System.Serializable]
        public partial class ProtoCardDecomposeAll_Res : global::ProtoBuf.IExtensible
        {
            public ProtoCardDecomposeAll_Res() {}
            
            private ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            private int? _powder;
            /// <summary>
            /// Optional in the reply. Check powderSpecified before trusting a 0 read from it.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"powder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int powder
            {
                get { return _powder ?? default(int); }
                set { _powder = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool powderSpecified
            {
                get { return _powder != null; }
                set { if (value == (_powder == null)) _powder = value ? this.powder : (int?)null; }
            }
            private bool ShouldSerializepowder() { return powderSpecified; }
            private void Resetpowder() { powderSpecified = false; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

    }
}
