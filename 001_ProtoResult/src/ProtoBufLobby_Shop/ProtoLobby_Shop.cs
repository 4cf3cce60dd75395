/*
 * Defines the protobuf-net messages for the lobby shop exchanges, all nested inside one envelope
 * type, ProtoLobby_Shop. The envelope always carries an int packet_index and can also carry any of
 * eight request or response payloads, each stored under its own field number. Each payload class
 * pairs required fields with optional int fields. An optional field tracks whether it is present
 * through a nullable backing field and a matching ...Specified property, which protobuf-net checks
 * through ShouldSerialize... before writing it. EnumPacketIndex lists one int value per exchange.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;


namespace ProtoBufLobby_Shop
{
    /// <summary>
    /// Envelope message. packet_index is its only required field. The eight payload members start
    /// as null and are only written when a caller assigns them, so a single instance can carry
    /// none, one or several payloads. Nothing in this class keeps packet_index consistent with the
    /// payloads that are set.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoLobby_Shop")]
    [global::System.Serializable]
    public class ProtoLobby_Shop : global::ProtoBuf.IExtensible
    {
        private int _packet_index;
        /// <summary>
        /// A null payload is skipped when the envelope is written, and it stays null after reading
        /// when its field number is absent from the input.
        /// </summary>
        private ProtoCheckInventory_Req _proto_check_inventory_req = null;
        private ProtoCheckInventory_Res _proto_check_inventory_res = null;
        private ProtoBuySpecialPack_Req _proto_buy_special_pack_req = null;
        private ProtoBuySpecialPack_Res _proto_buy_special_pack_res = null;
        private ProtoBuyCardPack_Req _proto_buy_card_pack_req = null;
        private ProtoBuyCardPack_Res _proto_buy_card_pack_res = null;
        private ProtoBuyJewel_Req _proto_buy_jewel_req = null;
        private ProtoBuyJewel_Res _proto_buy_jewel_res = null;
        /// <summary>
        /// Storage for fields read from the wire that match no member here. It is created lazily
        /// through GetExtensionObject, so it stays null for messages that had no unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public ProtoLobby_Shop() {}

        /// <summary>
        /// Because IsRequired is true, the field is written on every serialization, even when it is
        /// 0. TwosComplement writes a plain varint, so a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }

        /// <summary>
        /// Field numbers must stay unique within the envelope and must never be renumbered, because
        /// peers match fields by number, not by name. The inventory pair uses 577 and 641, which
        /// are 513 + 64 and 513 + 128 measured from eCheck_Inventory.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(577, IsRequired = false, Name=@"proto_check_inventory_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCheckInventory_Req proto_check_inventory_req
        {
            get { return _proto_check_inventory_req; }
            set { _proto_check_inventory_req = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(641, IsRequired = false, Name=@"proto_check_inventory_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoCheckInventory_Res proto_check_inventory_res
        {
            get { return _proto_check_inventory_res; }
            set { _proto_check_inventory_res = value; }
        }

        /// <summary>
        /// The purchase pairs sit at fixed offsets from their EnumPacketIndex value. For example,
        /// eBuy_Special_Pack 10001 gives 10101 for the request and 10201 for the response, and card
        /// packs (11001) and jewels (12001) follow the same pattern. A new pair needs field numbers
        /// that clash with none of these.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(10101, IsRequired = false, Name=@"proto_buy_special_pack_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuySpecialPack_Req proto_buy_special_pack_req
        {
            get { return _proto_buy_special_pack_req; }
            set { _proto_buy_special_pack_req = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(10201, IsRequired = false, Name=@"proto_buy_special_pack_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuySpecialPack_Res proto_buy_special_pack_res
        {
            get { return _proto_buy_special_pack_res; }
            set { _proto_buy_special_pack_res = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11101, IsRequired = false, Name=@"proto_buy_card_pack_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuyCardPack_Req proto_buy_card_pack_req
        {
            get { return _proto_buy_card_pack_req; }
            set { _proto_buy_card_pack_req = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11201, IsRequired = false, Name=@"proto_buy_card_pack_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuyCardPack_Res proto_buy_card_pack_res
        {
            get { return _proto_buy_card_pack_res; }
            set { _proto_buy_card_pack_res = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(12101, IsRequired = false, Name=@"proto_buy_jewel_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuyJewel_Req proto_buy_jewel_req
        {
            get { return _proto_buy_jewel_req; }
            set { _proto_buy_jewel_req = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(12201, IsRequired = false, Name=@"proto_buy_jewel_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoBuyJewel_Res proto_buy_jewel_res
        {
            get { return _proto_buy_jewel_res; }
            set { _proto_buy_jewel_res = value; }
        }

        /// <summary>
        /// Explicit IExtensible implementation. It hands the extensionObject field by ref to
        /// protobuf-net, which creates the field only when createIfMissing is true and otherwise
        /// may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Inventory request with a single required int, req. It is written even when it is 0, so
        /// the receiver always sees the field.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoCheckInventory_Req")]
        [global::System.Serializable]
        public class ProtoCheckInventory_Req : global::ProtoBuf.IExtensible
        {
            private int _req;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoCheckInventory_Req() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    

        /// <summary>
        /// Inventory response. It holds a required result code and any number of InnerInventoryInfo
        /// entries.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoCheckInventory_Res")]
        [global::System.Serializable]
        public class ProtoCheckInventory_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// The list is created with each instance and has no setter. Callers add entries to it,
            /// and protobuf-net fills it in place when reading, so it is empty rather than null
            /// when no entries arrive.
            /// </summary>
            private readonly global::System.Collections.Generic.List<InnerInventoryInfo> _inventory = new global::System.Collections.Generic.List<InnerInventoryInfo>();
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoCheckInventory_Res() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            /// <summary>
            /// Repeated field. One field-2 record is written per list entry, in list order, and an
            /// empty list writes nothing.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<InnerInventoryInfo> inventory
            {
                get { return _inventory; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One inventory entry with four optional int fields. Each field can be absent on its
            /// own, so a reader must check the matching ...Specified property to tell an absent
            /// field from a real 0.
            /// </summary>
            [global::ProtoBuf.ProtoContractAttribute(Name=@"InnerInventoryInfo")]
            [global::System.Serializable]
            public class InnerInventoryInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// A null backing value means the field was never set or was read as absent. Only
                /// non-null fields are written.
                /// </summary>
                private int? _kind;
                private int? _index;
                private int? _sub_index;
                private int? _expire_time;
                private global::ProtoBuf.IExtension extensionObject;

                public InnerInventoryInfo() {}

                [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int kind
                {
                    // When the field is absent the getter returns 0, so kind alone cannot show
                    // whether the sender supplied it.
                    get { return _kind ?? default(int); }
                    set { _kind = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool kindSpecified
                {
                    get { return _kind != null; }
                    // Changes state only when the requested presence differs from the current one.
                    // If _kind is null, setting true stores the current value of kind, which is 0,
                    // so the field is then written as 0. If _kind holds 5, setting false clears it
                    // to null. Setting true while 5 is already stored leaves 5 in place.
                    set { if (value == (_kind == null)) _kind = value ? kind : (int?)null; }
                }
                /// <summary>
                /// protobuf-net finds ShouldSerialize{member} and Reset{member} by name. Renaming
                /// either method, or the property it refers to, changes whether the field is
                /// written.
                /// </summary>
                private bool ShouldSerializekind() { return kindSpecified; }
                private void Resetkind() { kindSpecified = false; }

                [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int index
                {
                    // Same presence pattern as kind: 0 is returned when absent, and indexSpecified
                    // tells the two cases apart.
                    get { return _index ?? default(int); }
                    set { _index = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool indexSpecified
                {
                    get { return _index != null; }
                    set { if (value == (_index == null)) _index = value ? index : (int?)null; }
                }
                private bool ShouldSerializeindex() { return indexSpecified; }
                private void Resetindex() { indexSpecified = false; }

                [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sub_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int sub_index
                {
                    get { return _sub_index ?? default(int); }
                    set { _sub_index = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool sub_indexSpecified
                {
                    get { return _sub_index != null; }
                    // Same rule as the other setters: true on an absent field stores 0, and false
                    // clears any stored value.
                    set { if (value == (_sub_index == null)) _sub_index = value ? sub_index : (int?)null; }
                }
                private bool ShouldSerializesub_index() { return sub_indexSpecified; }
                private void Resetsub_index() { sub_indexSpecified = false; }

                [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                    // Same rule as the other setters: true on an absent field stores 0, and false
                    // clears any stored value.
                    set { if (value == (_expire_time == null)) _expire_time = value ? expire_time : (int?)null; }
                }
                private bool ShouldSerializeexpire_time() { return expire_timeSpecified; }
                private void Resetexpire_time() { expire_timeSpecified = false; }

                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
    

        /// <summary>
        /// Special pack purchase request. Its only field is a required product_index, written even
        /// when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuySpecialPack_Req")]
        [global::System.Serializable]
        public class ProtoBuySpecialPack_Req : global::ProtoBuf.IExtensible
        {
            private int _product_index;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuySpecialPack_Req() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index; }
                set { _product_index = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Special pack purchase response. The result code is always present. product_index is
        /// optional, so its getter returns 0 when the sender left it out.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuySpecialPack_Res")]
        [global::System.Serializable]
        public class ProtoBuySpecialPack_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private int? _product_index;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuySpecialPack_Res() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index ?? default(int); }
                set { _product_index = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_indexSpecified
            {
                get { return _product_index != null; }
                // If product_index is absent, setting this true makes the field present with value
                // 0. Setting it false drops the field from the next write.
                set { if (value == (_product_index == null)) _product_index = value ? product_index : (int?)null; }
            }
            private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
            private void Resetproduct_index() { product_indexSpecified = false; }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    

        /// <summary>
        /// Card pack purchase request. It has the same shape as the special pack request: one
        /// required product_index.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuyCardPack_Req")]
        [global::System.Serializable]
        public class ProtoBuyCardPack_Req : global::ProtoBuf.IExtensible
        {
            private int _product_index;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuyCardPack_Req() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index; }
                set { _product_index = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        
    
        /// <summary>
        /// Card pack purchase response. It combines a required result code, optional product_index
        /// and jewel_count, and a list of card_indices strings.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuyCardPack_Res")]
        [global::System.Serializable]
        public class ProtoBuyCardPack_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private int? _product_index;
            private int? _jewel_count;
            /// <summary>
            /// Like the inventory list, this list is created per instance and has no setter. It
            /// stays empty, never null, when the response holds no card entries.
            /// </summary>
            private readonly global::System.Collections.Generic.List<string> _card_indices = new global::System.Collections.Generic.List<string>();
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuyCardPack_Res() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index ?? default(int); }
                set { _product_index = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_indexSpecified
            {
                get { return _product_index != null; }
                set { if (value == (_product_index == null)) _product_index = value ? product_index : (int?)null; }
            }
            private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
            private void Resetproduct_index() { product_indexSpecified = false; }

            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int jewel_count
            {
                // When jewel_count is absent this returns 0, so a reader should check
                // jewel_countSpecified before treating 0 as a real count.
                get { return _jewel_count ?? default(int); }
                set { _jewel_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool jewel_countSpecified
            {
                get { return _jewel_count != null; }
                set { if (value == (_jewel_count == null)) _jewel_count = value ? jewel_count : (int?)null; }
            }
            private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
            private void Resetjewel_count() { jewel_countSpecified = false; }

            /// <summary>
            /// Repeated string field. Each entry is written as its own field-4 record, and the
            /// entries keep their list order when read back.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"card_indices", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<string> card_indices
            {
                get { return _card_indices; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    

        /// <summary>
        /// Jewel purchase request with one required product_index, built the same way as the other
        /// purchase requests.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuyJewel_Req")]
        [global::System.Serializable]
        public class ProtoBuyJewel_Req : global::ProtoBuf.IExtensible
        {
            private int _product_index;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuyJewel_Req() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index; }
                set { _product_index = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Jewel purchase response. It matches the card pack response except that it has no card
        /// list: a required result code plus optional product_index and jewel_count.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"ProtoBuyJewel_Res")]
        [global::System.Serializable]
        public class ProtoBuyJewel_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private int? _product_index;
            private int? _jewel_count;
            private global::ProtoBuf.IExtension extensionObject;

            public ProtoBuyJewel_Res() {}

            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index
            {
                get { return _product_index ?? default(int); }
                set { _product_index = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_indexSpecified
            {
                get { return _product_index != null; }
                // If product_index is absent, setting this true makes the field present with value
                // 0. Setting it false clears it, and a matching value changes nothing.
                set { if (value == (_product_index == null)) _product_index = value ? product_index : (int?)null; }
            }
            private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
            private void Resetproduct_index() { product_indexSpecified = false; }

            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                // Same rule as the other setters: true on an absent jewel_count stores 0, and
                // false clears any stored value.
                set { if (value == (_jewel_count == null)) _jewel_count = value ? jewel_count : (int?)null; }
            }
            private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
            private void Resetjewel_count() { jewel_countSpecified = false; }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Exchange identifiers. protobuf-net writes the numeric Value, not the name, so renaming a
        /// member keeps the wire format, but changing a number breaks peers that still use the old
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoContractAttribute(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            
          /// <summary>
          /// eCheck_Inventory is 513. The check inventory request and response fields in the
          /// envelope are numbered 577 and 641.
          /// </summary>
          [global::ProtoBuf.ProtoEnumAttribute(Name=@"eCheck_Inventory", Value=513)]
          eCheck_Inventory = 513,
            
          /// <summary>
          /// Each purchase value is followed in the envelope by request and response fields at +100
          /// and +200. For example, 10001 pairs with 10101 and 10201.
          /// </summary>
          [global::ProtoBuf.ProtoEnumAttribute(Name=@"eBuy_Special_Pack", Value=10001)]
          eBuy_Special_Pack = 10001,
            
          [global::ProtoBuf.ProtoEnumAttribute(Name=@"eBuy_Card_Pack", Value=11001)]
          eBuy_Card_Pack = 11001,
            
          [global::ProtoBuf.ProtoEnumAttribute(Name=@"eBuy_Jewel", Value=12001)]
          eBuy_Jewel = 12001
        }
   
    }
}
