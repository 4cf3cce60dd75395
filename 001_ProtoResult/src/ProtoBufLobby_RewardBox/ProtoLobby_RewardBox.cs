/*
 * Defines the protobuf-net wire contracts for reward-box traffic. An envelope carries an int
 * packet_index and request and response payloads for starting an unlock and for opening a box,
 * each null until set. Requests hold required fields that are always written. Responses pair a
 * required result with optional fields backed by nullables, so the sender may leave them off and
 * the reader can test the matching ...Specified flags. ProtoOpenBox_Req adds an optional open type
 * whose getter falls back to eExpired_Time when it was never set.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoBufLobby_RewardBox {
    /// <summary>
    /// Envelope for reward-box packets: packet_index is field 1, and each non-null payload is
    /// written under its own field number. Nothing checks that the payload that is set matches the
    /// index.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoLobby_RewardBox")]
    public class ProtoLobby_RewardBox : IExtensible {
        private int _packet_index;
        private ProtoUnlockStart_Req _proto_unlock_start_req = null;
        private ProtoUnlockStart_Res _proto_unlock_start_res = null;
        private ProtoOpenBox_Req _proto_open_box_req = null;
        private ProtoOpenBox_Res _proto_open_box_res = null;

        /// <summary>
        /// Payload field numbers line up with these values as in the replay envelope, with a
        /// request at the index plus 64 and a response at the index plus 128. So eUnlock_Start 513
        /// gives 577 and 641, and eOpen_Box 1025 gives 1089 and 1153.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex {
            [global::ProtoBuf.ProtoEnum(Name = @"eUnlock_Start", Value = 513)]
            eUnlock_Start = 513,

            [global::ProtoBuf.ProtoEnum(Name = @"eOpen_Box", Value = 1025)]
            eOpen_Box = 1025
        }

        /// <summary>
        /// Stored as int, so callers cast the enum value in, and an int outside the enum still
        /// reads back unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index {
            get { return _packet_index; }
            set { _packet_index = value;}
        }

        /// <summary>
        /// Left null unless set: a null payload is skipped on write and stays null after reading a
        /// message without field 577.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_unlock_start_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoUnlockStart_Req proto_unlock_start_req {
            get { return _proto_unlock_start_req; }
            set { _proto_unlock_start_req = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_unlock_start_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoUnlockStart_Res proto_unlock_start_res {
            get { return _proto_unlock_start_res; }
            set { _proto_unlock_start_res = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name = @"proto_open_box_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req proto_open_box_req {
            get { return _proto_open_box_req; }
            set { _proto_open_box_req = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name = @"proto_open_box_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Res proto_open_box_res {
            get { return _proto_open_box_res; }
            set { _proto_open_box_res = value; }
        }
        /// <summary>
        /// Per-instance holder for unknown wire fields, created lazily by the GetExtensionObject
        /// implementation at the end of the class.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Names the box by product_seq, which is required, so 0 is still written when the caller
        /// never sets it.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoUnlockStart_Req")]
        public class ProtoUnlockStart_Req : IExtensible {
            private int _product_seq;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"product_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_seq {
                get { return _product_seq; }
                set { _product_seq = value;}
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Only result is required. product_seq, product_index and expire_time are optional and
        /// read as 0 when absent, so a zero from any of them may mean "not sent", and the
        /// ...Specified property tells which.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoUnlockStart_Res")]
        public class ProtoUnlockStart_Res : IExtensible {
            private ProtoResult.ProtoResultCode _result;
            private int? _product_seq = null;
            private int? _product_index = null;
            /// <summary>
            /// Plain int with no unit or epoch given in this class; as a TwosComplement varint, a
            /// negative value costs ten bytes on the wire.
            /// </summary>
            private int? _expire_time = null;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result {
                get { return _result; }
                set { _result = value;}
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"product_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_seq {
                get { return _product_seq ?? 0; }
                set { _product_seq = value;}
            }

            /// <summary>
            /// Acts only on a change of state. With _product_seq null, setting true stores 0 from
            /// the getter. With _product_seq 7, setting false makes it null, while setting true
            /// keeps 7.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_seqSpecified { 
                get { return (_product_seq != null);}
                set {
                    if(value == (_product_seq == null)) {
                        _product_seq = value ? this.product_seq : (int?)null;
                    }
                }
            }

            /// <summary>
            /// protobuf-net matches ShouldSerializeproduct_seq to the property by name, and Reset
            /// follows the same convention, so both must be renamed with the property.
            /// </summary>
            private bool ShouldSerializeproduct_seq() { return product_seqSpecified; }
            private void Resetproduct_seq() { product_seqSpecified = false; }
            
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"product_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_index {
                get { return _product_index ?? 0; }
                set { _product_index = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_indexSpecified { 
                get { return (_product_index != null);}
                set {
                    if(value == (_product_index == null)) {
                        _product_index = value ? this.product_index : (int?)null;
                    }
                }
            }

            private bool ShouldSerializeproduct_index() { return product_indexSpecified; }
            private void Resetproduct_index() { product_indexSpecified = false; }
            
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int expire_time {
                get { return _expire_time ?? 0; }
                set { _expire_time = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool expire_timeSpecified { 
                get { return (_expire_time != null);}
                set {
                    if(value == (_expire_time == null)) {
                        _expire_time = value ? this.expire_time : (int?)null;
                    }
                }
            }

            private bool ShouldSerializeexpire_time() { return expire_timeSpecified; }
            private void Resetexpire_time() { expire_timeSpecified = false; }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// product_seq and client_jewel_count are required and always written, while open_type is
        /// optional and is written only once it has been set.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoOpenBox_Req")]
        public class ProtoOpenBox_Req : IExtensible {
            private int _product_seq;
            private int _client_jewel_count;
            private OpenType? _open_type;

            /// <summary>
            /// Values start at 1, so 0 is not a named member. An unset field never yields 0,
            /// because the getter falls back to eExpired_Time.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name = @"OpenType")]
            public enum OpenType {
                [global::ProtoBuf.ProtoEnum(Name = @"eExpired_Time", Value = 1)]
                eExpired_Time = 1,

                [global::ProtoBuf.ProtoEnum(Name = @"eImmediately", Value = 2)]
                eImmediately = 2
            }

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"product_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_seq {
                get { return _product_seq; }
                set { _product_seq = value;}
            }
            
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"client_jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int client_jewel_count {
                get { return _client_jewel_count; }
                set { _client_jewel_count = value;}
            }
            
            /// <summary>
            /// Through this getter, an unset field and an explicit eExpired_Time look the same;
            /// only open_typeSpecified differs, and only a set value goes on the wire, as its
            /// number 1 or 2.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"open_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoBufLobby_RewardBox.ProtoLobby_RewardBox.ProtoOpenBox_Req.OpenType open_type {
                get { return _open_type ?? OpenType.eExpired_Time; }
                set { _open_type = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool open_typeSpecified { 
                get { return (_open_type != null);}
                // Setting true on an unset field stores eExpired_Time from the getter, so the
                // value 1 is then written.
                set {
                    if(value == (_open_type == null)) {
                        _open_type = value ? this.open_type : (OpenType?)null;
                    }
                }
            }

            private bool ShouldSerializeopen_type() { return open_typeSpecified; }
            private void Resetopen_type() { open_typeSpecified = false; }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Required result, then optional product_seq and jewel_count that read as 0 when absent,
        /// and a repeated list of card strings.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoOpenBox_Res")]
        public class ProtoOpenBox_Res : IExtensible {
            private ProtoResult.ProtoResultCode _result;
            private int? _product_seq = null;
            private int? _jewel_count = null;
            private readonly List<string> _card_indices = new List<string>();

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result {
                get { return _result; }
                set { _result = value;}
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"product_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int product_seq {
                get { return _product_seq ?? 0; }
                set { _product_seq = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool product_seqSpecified { 
                get { return (_product_seq != null);}
                set {
                    if(value == (_product_seq == null)) {
                        _product_seq = value ? this.product_seq : (int?)null;
                    }
                }
            }

            private bool ShouldSerializeproduct_seq() { return product_seqSpecified; }
            private void Resetproduct_seq() { product_seqSpecified = false; }
            
            /// <summary>
            /// Same nullable pattern as product_seq: a sent 0 and an absent count both read as 0
            /// here, and only jewel_countSpecified separates them.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int jewel_count {
                get { return _jewel_count ?? 0; }
                set { _jewel_count = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool jewel_countSpecified { 
                get { return (_jewel_count != null);}
                set {
                    if(value == (_jewel_count == null)) {
                        _jewel_count = value ? this.jewel_count : (int?)null;
                    }
                }
            }

            private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
            private void Resetjewel_count() { jewel_countSpecified = false; }
            
            /// <summary>
            /// Get-only list filled in place on read. Each card is its own field-4 string, kept in
            /// order, and duplicates stay as separate entries. An empty list writes nothing and
            /// reads back as empty, not null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, Name = @"card_indices", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<string> card_indices {
                get { return _card_indices; }
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Envelope's own extension holder: unknown top-level fields, including payload numbers not
        /// declared above, are kept and written back out.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
