/*
 * Defines the protobuf-net wire contracts for the card book actions: paging through owned cards,
 * loading one deck's cards, saving a deck and changing one card's state. One envelope type carries
 * a required packet_index and any of eight optional request or reply sub-messages, each under its
 * own field tag. Card lists travel as repeated nested InnerCardInfo messages. Every message
 * implements IExtensible, so fields this contract does not declare are kept in an extension object
 * rather than dropped when decoding.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using ProtoBuf;


namespace ProtoBufLobby_CardBook
{
    /// <summary>
    /// Envelope for every card book packet. Each sub-message tag follows the number of its action
    /// in EnumPacketIndex: the request sits at that number plus 64 and the reply at that number
    /// plus 128. For example, eUser_Card_List is 513, which gives 577 for the request and 641 for
    /// the reply. eChange_Card_State is 2049, which gives 2113 and 2177.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"ProtoLobby_CardBook")]
    public class ProtoLobby_CardBook : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds a fresh instance through this parameterless constructor before
        /// filling fields while decoding.
        /// </summary>
        public ProtoLobby_CardBook()
        {
        }
        
        /// <summary>
        /// Declared as a plain int rather than EnumPacketIndex, so any number is accepted on
        /// decode, including ones the enum does not name.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// All sub-message fields start null. After decoding, only those present on the wire are
        /// non-null, so a reader can see which request or reply arrived by checking for null.
        /// </summary>
        private ProtoUserCardList_Req _proto_user_card_list_req = null;
        private ProtoUserCardList_Res _proto_user_card_list_res = null;
        private ProtoDeckCardList_Req _proto_deck_card_list_req = null;
        private ProtoDeckCardList_Res _proto_deck_card_list_res = null;
        private ProtoModUserDeck_Req _proto_mod_user_deck_req = null;
        private ProtoModUserDeck_Res _proto_mod_user_deck_res = null;
        private ProtoChangeCardState_Req _proto_change_card_state_req = null;
        private ProtoChangeCardState_Res _proto_change_card_state_res = null;
        /// <summary>
        /// IsRequired makes protobuf-net always write this field, even when it is 0. TwosComplement
        /// encodes it as an ordinary varint, so a negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// A null sub-message is not written at all. Setting several of these at once writes all of
        /// them, because nothing in this class keeps them apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_user_card_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserCardList_Req proto_user_card_list_req
        {
            get { return _proto_user_card_list_req; }
            set { _proto_user_card_list_req = value; }
        }
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_user_card_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserCardList_Res proto_user_card_list_res
        {
            get { return _proto_user_card_list_res; }
            set { _proto_user_card_list_res = value; }
        }
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_deck_card_list_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoDeckCardList_Req proto_deck_card_list_req
        {
            get { return _proto_deck_card_list_req; }
            set { _proto_deck_card_list_req = value; }
        }
        [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_deck_card_list_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoDeckCardList_Res proto_deck_card_list_res
        {
            get { return _proto_deck_card_list_res; }
            set { _proto_deck_card_list_res = value; }
        }
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_mod_user_deck_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoModUserDeck_Req proto_mod_user_deck_req
        {
            get { return _proto_mod_user_deck_req; }
            set { _proto_mod_user_deck_req = value; }
        }
        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_mod_user_deck_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoModUserDeck_Res proto_mod_user_deck_res
        {
            get { return _proto_mod_user_deck_res; }
            set { _proto_mod_user_deck_res = value; }
        }
        [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name=@"proto_change_card_state_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoChangeCardState_Req proto_change_card_state_req
        {
            get { return _proto_change_card_state_req; }
            set { _proto_change_card_state_req = value; }
        }
        [global::ProtoBuf.ProtoMember(2177, IsRequired = false, Name=@"proto_change_card_state_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoChangeCardState_Res proto_change_card_state_res
        {
            get { return _proto_change_card_state_res; }
            set { _proto_change_card_state_res = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they survive a
        /// decode followed by an encode. Extensible.GetExtensionObject creates it lazily only when
        /// createIfMissing is true. Otherwise it may stay null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Request for one page of the owned cards. The reply's is_last tells the caller whether
        /// further pages exist to ask for.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoUserCardList_Req")]
        public class ProtoUserCardList_Req : global::ProtoBuf.IExtensible
        {
            public ProtoUserCardList_Req() { }

            private int _page;
            /// <summary>
            /// Required, so page 0 is still written explicitly rather than being left off.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int page
            {
                get { return _page; }
                set { _page = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Reply to a page request: a result code, an optional last-page flag and the cards on this
        /// page.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoUserCardList_Res")]
        public class ProtoUserCardList_Res : global::ProtoBuf.IExtensible
        {
            public ProtoUserCardList_Res() { }

            /// <summary>
            /// ProtoResult.ProtoResultCode is encoded by protobuf-net as the varint of its
            /// underlying value.
            /// </summary>
            private ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            /// <summary>
            /// Nullable backing field, so "not sent" stays distinct from a sent value of 0.
            /// </summary>
            private int? _is_last;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_last", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int is_last
            {
                // Returns 0 when the field was not sent, so a reader must check is_lastSpecified
                // to tell a missing flag from an explicit 0.
                get { return _is_last ?? default(int); }
                set { _is_last = value; }
            }
            /// <summary>
            /// XmlIgnore and Browsable(false) keep this presence switch out of XML output and
            /// property grids. It exists only to report or force whether is_last is present.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool is_lastSpecified
            {
                get { return _is_last != null; }
                // The test passes only when the requested state differs from the current one.
                // Setting true on an unset field stores the getter's 0, so a 0 is then written.
                // Setting false on a set field clears it to null. Setting the state it already has
                // changes nothing, so a stored 1 survives is_lastSpecified = true.
                set { if (value == (_is_last == null)) _is_last = value ? this.is_last : (int?)null; }
            }
            /// <summary>
            /// Both helpers are private and not called in this file, so they are reached only by
            /// name lookup through reflection. Renaming is_last without renaming them would leave
            /// field 2 always skipped or always written, depending on the serializer's fallback.
            /// </summary>
            private bool ShouldSerializeis_last() { return is_lastSpecified; }
            private void Resetis_last() { is_lastSpecified = false; }

            /// <summary>
            /// Read-only list with no setter. Decoding appends items into this existing instance,
            /// so card_list is never null. An empty list writes nothing, and a missing field 3
            /// decodes as an empty list.
            /// </summary>
            private readonly List<ProtoUserCardList_Res.InnerCardInfo> _card_list = new List<ProtoUserCardList_Res.InnerCardInfo>();
            [global::ProtoBuf.ProtoMember(3, Name = @"card_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<ProtoUserCardList_Res.InnerCardInfo> card_list
            {
                get { return _card_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One owned card entry on a page: its key, how many are held, and a numeric state. The
            /// meaning of the state values is not defined in this contract.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerCardInfo")]
            public class InnerCardInfo : global::ProtoBuf.IExtensible
            {
                public InnerCardInfo() { }

                /// <summary>
                /// Required string key for the card. Note that the card key is a string here while
                /// deck_index elsewhere is a long.
                /// </summary>
                private string _card_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string card_index
                {
                    get { return _card_index; }
                    set { _card_index = value; }
                }

                /// <summary>
                /// Owned count of this card, written even when 0 because the field is required.
                /// </summary>
                private int _card_count;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int card_count
                {
                    get { return _card_count; }
                    set { _card_count = value; }
                }

                /// <summary>
                /// Field 3 exists only on this InnerCardInfo. The other two nested InnerCardInfo
                /// types carry just fields 1 and 2.
                /// </summary>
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

        /// <summary>
        /// Request for the cards in one deck. The deck is named three ways at once: deck_index (a
        /// 64-bit number), hero_job and deck_seq. All three are required, so zeros are still
        /// written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoDeckCardList_Req")]
        public class ProtoDeckCardList_Req : global::ProtoBuf.IExtensible
        {
            public ProtoDeckCardList_Req() {}

            /// <summary>
            /// The only long field in this contract. It uses a varint like the ints, so large
            /// values still decode, but only into a long.
            /// </summary>
            private long _deck_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"deck_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long deck_index
            {
                get { return _deck_index; }
                set { _deck_index = value; }
            }

            private int _hero_job;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_job
            {
                get { return _hero_job; }
                set { _hero_job = value; }
            }

            private int _deck_seq;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"deck_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int deck_seq
            {
                get { return _deck_seq; }
                set { _deck_seq = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Reply with a result code and the deck's cards, each with a key and a count and no state.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoDeckCardList_Res")]
        public class ProtoDeckCardList_Res : global::ProtoBuf.IExtensible
        {
            public ProtoDeckCardList_Res() { }

            private ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            /// <summary>
            /// Same read-only list rules as the page reply: it is appended into on decode, never
            /// null, and omitted when empty.
            /// </summary>
            private readonly List<ProtoDeckCardList_Res.InnerCardInfo> _card_list = new List<ProtoDeckCardList_Res.InnerCardInfo>();
            [global::ProtoBuf.ProtoMember(2, Name = @"card_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<ProtoDeckCardList_Res.InnerCardInfo> card_list
            {
                get { return _card_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Shares the contract name and field numbers 1 and 2 with the other InnerCardInfo
            /// types, but it is a separate CLR type. Bytes of a page-reply item with a state field
            /// would decode here, with field 3 kept in the extension object.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerCardInfo")]
            public class InnerCardInfo : global::ProtoBuf.IExtensible
            {
                public InnerCardInfo() {}

                private string _card_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string card_index
                {
                    get { return _card_index; }
                    set { _card_index = value; }
                }

                private int _card_count;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int card_count
                {
                    get { return _card_count; }
                    set { _card_count = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        /// <summary>
        /// Request to save a deck's card list. The deck is identified only by hero_job and
        /// deck_seq, with no deck_index. The tags also differ from ProtoDeckCardList_Req: hero_job
        /// is field 1 here but field 2 there, so the two requests cannot reuse each other's bytes.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoModUserDeck_Req")]
        public class ProtoModUserDeck_Req : global::ProtoBuf.IExtensible
        {
            public ProtoModUserDeck_Req() { }
            private int _hero_job;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"hero_job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_job
            {
                get { return _hero_job; }
                set { _hero_job = value; }
            }

            private int _deck_seq;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"deck_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int deck_seq
            {
                get { return _deck_seq; }
                set { _deck_seq = value; }
            }

            /// <summary>
            /// The cards to store for the deck, one entry per card key with its count. Because the
            /// list is read-only, callers fill it with Add rather than by assigning a new list.
            /// </summary>
            private readonly List<ProtoModUserDeck_Req.InnerCardInfo> _card_list = new List<ProtoModUserDeck_Req.InnerCardInfo>();
            [global::ProtoBuf.ProtoMember(3, Name = @"card_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<ProtoModUserDeck_Req.InnerCardInfo> card_list
            {
                get { return _card_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// Same shape as ProtoDeckCardList_Res.InnerCardInfo, but a distinct type. Moving
            /// entries between the load reply and this save request means copying each one into a
            /// new instance.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerCardInfo")]
            public class InnerCardInfo : global::ProtoBuf.IExtensible
            {
                public InnerCardInfo() { }

                private string _card_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string card_index
                {
                    get { return _card_index; }
                    set { _card_index = value; }
                }

                private int _card_count;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"card_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int card_count
                {
                    get { return _card_count; }
                    set { _card_count = value; }
                }

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            
        }
       
        /// <summary>
        /// Reply to a deck save that carries only the result code, with no card data echoed back.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoModUserDeck_Res")]
        public class ProtoModUserDeck_Res : global::ProtoBuf.IExtensible
        {
            public ProtoModUserDeck_Res() { }
            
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
        /// Request to change one card's state. Only the card key is sent and no target state value,
        /// so whatever change the receiver applies is not chosen by the sender through this
        /// message.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoChangeCardState_Req")]
        public class ProtoChangeCardState_Req : global::ProtoBuf.IExtensible
        {
            public ProtoChangeCardState_Req() { }

            /// <summary>
            /// Required string key. A null key is the caller's concern, because nothing here checks
            /// it.
            /// </summary>
            private string _card_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// Reply to a state change that carries only the result code. Any new state of the card is
        /// not returned here.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoChangeCardState_Res")]
        public class ProtoChangeCardState_Res : global::ProtoBuf.IExtensible
        {
            public ProtoChangeCardState_Res() { }

            private ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// Packet numbers for the four actions, listed in ascending order and 512 apart. The
        /// envelope's sub-message tags are derived from these values, and each ProtoEnum Value must
        /// match its C# value for the wire number and the code constant to agree.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            [global::ProtoBuf.ProtoEnum(Name = @"eUser_Card_List", Value = 513)]
            eUser_Card_List = 513,
            [global::ProtoBuf.ProtoEnum(Name = @"eDeck_Card_List", Value = 1025)]
            eDeck_Card_List = 1025,
            [global::ProtoBuf.ProtoEnum(Name = @"eMod_User_Deck", Value = 1537)]
            eMod_User_Deck = 1537,
            [global::ProtoBuf.ProtoEnum(Name = @"eChange_Card_State", Value = 2049)]
            eChange_Card_State = 2049,
        }
    }
}
