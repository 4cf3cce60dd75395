/*
 * Defines the protobuf-net wire contracts for an envelope message and six nested request and
 * response bodies used in the purchase exchange. The envelope always carries an int packet_index
 * and holds each body in its own optional member with a distinct field number, so a null body is
 * left out of the stream. Optional scalar fields in the responses are kept in nullable backing
 * fields: a public getter that falls back to a default, an XxxSpecified flag, and
 * ShouldSerializeXxx/ResetXxx methods that the serializer and component model check. Every message
 * keeps an IExtension store so fields this contract does not know survive a read followed by a
 * write. The receipt_seq that ProtoReceiptInfo_Res may return has the same name and type as the
 * one ProtoReceiptCheck_Req requires.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ProtoBufLobby_InAppPurchase {
    /// <summary>
    /// Envelope message whose members are all reached through properties, and nested types are
    /// qualified through the outer class name. The code in this class does not tie packet_index to
    /// which body is set, so the sender must keep them consistent, and the receiver must null-check
    /// each body.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="ProtoLobby_InAppPurchase")]
    public class ProtoLobby_InAppPurchase : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Backing field for packet_index; it defaults to 0 until assigned.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// Each body reference starts null, and DefaultValue(null) on its property tells the
        /// serializer that null is the default, so only assigned bodies are written.
        /// </summary>
        private ProtoLobby_InAppPurchase.ProtoReceiptInfo_Req _proto_receipt_info_req = null;
        private ProtoLobby_InAppPurchase.ProtoReceiptInfo_Res _proto_receipt_info_res = null;
        private ProtoLobby_InAppPurchase.ProtoReceiptCheck_Req _proto_receipt_check_req = null;
        private ProtoLobby_InAppPurchase.ProtoReceiptCheck_Res _proto_receipt_check_res = null;
        private ProtoLobby_InAppPurchase.ProtoGeneratePayload_Req _proto_generate_payload_req = null;
        private ProtoLobby_InAppPurchase.ProtoGeneratePayload_Res _proto_generate_payload_res = null;
        /// <summary>
        /// Field 1 is marked required, so it is written on every serialize even when it is 0.
        /// TwosComplement is a plain varint, so a negative index costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }

        /// <summary>
        /// Field numbers such as 577 and 641 are the wire tags. Changing one breaks compatibility
        /// with any peer that was built against the current numbers, and no two members may share a
        /// tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_receipt_info_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoReceiptInfo_Req proto_receipt_info_req
        {
            get { return _proto_receipt_info_req; }
            set { _proto_receipt_info_req = value; }
        }

        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_receipt_info_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoReceiptInfo_Res proto_receipt_info_res
        {
            get { return _proto_receipt_info_res; }
            set { _proto_receipt_info_res = value; }
        }

        /// <summary>
        /// Same pattern as the members above: an optional embedded message that is written only
        /// when non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_receipt_check_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoReceiptCheck_Req proto_receipt_check_req
        {
            get { return _proto_receipt_check_req; }
            set { _proto_receipt_check_req = value; }
        }

        [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_receipt_check_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoReceiptCheck_Res proto_receipt_check_res
        {
            get { return _proto_receipt_check_res; }
            set { _proto_receipt_check_res = value; }
        }

        /// <summary>
        /// The last request/response pair in the envelope, also optional and written only when
        /// assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"proto_generate_payload_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoGeneratePayload_Req proto_generate_payload_req
        {
            get { return _proto_generate_payload_req; }
            set { _proto_generate_payload_req = value; }
        }

        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name=@"proto_generate_payload_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoLobby_InAppPurchase.ProtoGeneratePayload_Res proto_generate_payload_res
        {
            get { return _proto_generate_payload_res; }
            set { _proto_generate_payload_res = value; }
        }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject and holds any wire fields that do not
        /// match a declared member, so they can be written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation. With createIfMissing false it may return null when no
        /// unknown fields were read, and with true it allocates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Named packet index values. packet_index is typed as int, so these must be cast when they
        /// are assigned or compared. The enum values are separate from the member field numbers
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name="EnumPacketIndex")]
        public enum EnumPacketIndex
        {
                        
            [global::ProtoBuf.ProtoEnum(Name=@"eReceipt_Info", Value=513)]
            eReceipt_Info = 513,
                        
            [global::ProtoBuf.ProtoEnum(Name=@"eReceipt_Check", Value=1025)]
            eReceipt_Check = 1025,
                        
            [global::ProtoBuf.ProtoEnum(Name=@"eGenerate_Payload", Value=1537)]
            eGenerate_Payload = 1537
        }
  
        /// <summary>
        /// Request body describing one store purchase. All seven fields are marked required, so
        /// each one is written on every serialize whatever its value, and the sender should assign
        /// every string.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoReceiptInfo_Req")]
        public class ProtoReceiptInfo_Req : global::ProtoBuf.IExtensible {
            private int _ver;
            private int _store;
            private string _product_id;
            private string _receipt;
            private string _transaction_id;
            private string _currency_code;
            /// <summary>
            /// Single-precision price, so only about seven significant digits survive. For example,
            /// 12345.678 is stored as roughly 12345.68.
            /// </summary>
            private float _localized_price;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ver", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ver {
                get { return _ver; }
                set { _ver = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int store {
                get { return _store; }
                set { _store = value; }
            }
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"product_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string product_id {
                get { return _product_id; }
                set { _product_id = value; }
            }
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string receipt {
                get { return _receipt; }
                set { _receipt = value; }
            }
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string transaction_id {
                get { return _transaction_id; }
                set { _transaction_id = value; }
            }
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"currency_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string currency_code {
                get { return _currency_code; }
                set { _currency_code = value; }
            }
            /// <summary>
            /// FixedSize writes the float as four raw bytes rather than a varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"localized_price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float localized_price {
                get { return _localized_price; }
                set { _localized_price = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Response body: a required result code and an optional receipt_seq whose absence is
        /// tracked separately from a value of 0.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoReceiptInfo_Res")]
        public class ProtoReceiptInfo_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Stays null until a value is set or read from the wire, and receipt_seqSpecified
            /// reports exactly that null state.
            /// </summary>
            private int? _receipt_seq;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receipt_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int receipt_seq
            {
                // Returns 0 both when the field is absent and when it was sent as 0, so callers
                // must check receipt_seqSpecified to tell those cases apart.
                get { return _receipt_seq ?? default(int); }
                set { _receipt_seq = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool receipt_seqSpecified
            {
                get { return _receipt_seq != null; }
                // Changes state only when the requested flag differs from the current one. For
                // example, with the field null, setting true stores this.receipt_seq, which is 0,
                // so a 0 is then serialized. With the field holding 7, setting true changes
                // nothing, and setting false clears it back to null.
                set { if (value == (_receipt_seq == null)) _receipt_seq = value ? this.receipt_seq : (int?)null; }
            }
      
            /// <summary>
            /// Serializer hook found by name: when it returns false, field 2 is omitted from the
            /// output.
            /// </summary>
            private bool ShouldSerializereceipt_seq() => receipt_seqSpecified;
            /// <summary>
            /// Component-model reset hook by naming convention; it returns the field to the unset
            /// state.
            /// </summary>
            private void Resetreceipt_seq() => receipt_seqSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Request body carrying a single required receipt_seq. Unlike in the response, the field
        /// is a plain int, so 0 is written when nothing is assigned.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoReceiptCheck_Req")]
        public class ProtoReceiptCheck_Req : global::ProtoBuf.IExtensible
        {
            private int _receipt_seq;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"receipt_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int receipt_seq {
                get { return _receipt_seq; }
                set { _receipt_seq = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Response body with a required result and four optional ints. Each optional int follows
        /// the same nullable-plus-Specified pattern, so any subset of them can be present.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoReceiptCheck_Res")]
        public class ProtoReceiptCheck_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Kept separate from the enum result above, and it may be absent even when result is
            /// present.
            /// </summary>
            private int? _result_code;
            private int? _product_type;
            private int? _product_count;
            private int? _user_jewel_count;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int result_code
            {
                // Reads as 0 when absent; use result_codeSpecified to tell absent from a real 0.
                get { return _result_code ?? default(int); }
                set { _result_code = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool result_codeSpecified
            {
                get { return _result_code != null; }
                // Setting true on an absent field stores 0, setting false clears it, and any other
                // call leaves the value alone.
                set { if (value == (_result_code == null)) _result_code = value ? this.result_code : (int?)null; }
            }
      
            private bool ShouldSerializeresult_code() => result_codeSpecified;
            private void Resetresult_code() => result_codeSpecified = false;

            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"product_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_type
            {
                // An unset product_type reads as 0, so 0 cannot be told apart from absent without
                // product_typeSpecified.
                get { return _product_type ?? default(int); }
                set { _product_type = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_typeSpecified
            {
                get { return _product_type != null; }
                set { if (value == (_product_type == null)) _product_type = value ? this.product_type : (int?)null; }
            }
      
            private bool ShouldSerializeproduct_type() => product_typeSpecified;
            private void Resetproduct_type() => product_typeSpecified = false;

            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"product_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_count
            {
                // Reads as 0 when unset, in the same way as product_type.
                get { return _product_count ?? default(int); }
                set { _product_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_countSpecified
            {
                get { return _product_count != null; }
                set { if (value == (_product_count == null)) _product_count = value ? this.product_count : (int?)null; }
            }
      
            private bool ShouldSerializeproduct_count() => product_countSpecified;
            private void Resetproduct_count() => product_countSpecified = false;

            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"user_jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_jewel_count
            {
                // Reads as 0 when unset. Only product_countSpecified and user_jewel_countSpecified
                // show whether the server actually sent a count.
                get { return _user_jewel_count ?? default(int); }
                set { _user_jewel_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool user_jewel_countSpecified
            {
                get { return _user_jewel_count != null; }
                set { if (value == (_user_jewel_count == null)) _user_jewel_count = value ? this.user_jewel_count : (int?)null; }
            }
      
            private bool ShouldSerializeuser_jewel_count() => user_jewel_countSpecified;
            private void Resetuser_jewel_count() => user_jewel_countSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Request body with one required int that is always written, including 0.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoGeneratePayload_Req")]
        public class ProtoGeneratePayload_Req : global::ProtoBuf.IExtensible {
            private int _req;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req {
                get { return _req; }
                set { _req = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Response body with a required result and an optional payload string.
        /// </summary>
        [global::System.Serializable()]
        [global::ProtoBuf.ProtoContract(Name="ProtoGeneratePayload_Res")]
        public class ProtoGeneratePayload_Res : global::ProtoBuf.IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Null means absent. An empty string is a present value and is serialized as a
            /// zero-length field.
            /// </summary>
            private string _payload;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payload", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string payload
            {
                // Returns an empty string instead of null, so callers never see null here, but ""
                // alone does not show whether a payload was sent.
                get { return _payload ?? ""; }
                set { _payload = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool payloadSpecified
            {
                get { return _payload != null; }
                // Setting true on a null payload stores this.payload, which is "", so an empty
                // payload is then written. Setting false clears a present payload back to null.
                set { if (value == (_payload == null)) _payload = value ? this.payload : (string)null; }
            }
      
            /// <summary>
            /// Field 2 is written only while the backing string is non-null, so assigning "" still
            /// sends the field.
            /// </summary>
            private bool ShouldSerializepayload() => payloadSpecified;
            private void Resetpayload() => payloadSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Same lazy unknown-field store as in the other messages, kept per instance.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
