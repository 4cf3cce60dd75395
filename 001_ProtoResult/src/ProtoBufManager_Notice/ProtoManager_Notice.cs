/*
 * Defines the wire contract for connection-management traffic: keep-alive pings, connection-state
 * changes, key and IV exchange, achievement notices and forced logout. A ProtoManager_Notice
 * envelope always carries packet_index and any mix of optional sub-message references. Only
 * non-null references are written, and absent ones read back as null. Each sub-message follows one
 * pattern: required scalars are always sent, while optional scalars and strings use a nullable
 * backing field with Specified, ShouldSerialize and Reset members, so an unset value is not
 * written. Repeated achievement entries go into a readonly list, and EnumPacketIndex lists the
 * index values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoBufManager_Notice
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoManager_Notice")]
    public class ProtoManager_Notice : global::ProtoBuf.IExtensible
    {
        private int _packet_index;
        /// <summary>
        /// Required with TwosComplement encoding, so it is always written. The largest enum value,
        /// 90001, encodes as a three-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// A null reference is left off the wire. Readers see null when field 577 is absent and
        /// must check for it before use.
        /// </summary>
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Req _proto_keep_alive_req = null;
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_keep_alive_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Req proto_keep_alive_req
        {
            get { return _proto_keep_alive_req; }
            set { _proto_keep_alive_req = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Res _proto_keep_alive_res = null;
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_keep_alive_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoKeepAlive_Res proto_keep_alive_res
        {
            get { return _proto_keep_alive_res; }
            set { _proto_keep_alive_res = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeConnectionState_Req _proto_change_connection_state_req = null;
        /// <summary>
        /// Like the other sub-message slots, this one is independent, so an envelope can carry
        /// several of them at once or none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name = @"proto_change_connection_state_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeConnectionState_Req proto_change_connection_state_req
        {
            get { return _proto_change_connection_state_req; }
            set { _proto_change_connection_state_req = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeKey_Req _proto_change_key_req = null;
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name = @"proto_change_key_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeKey_Req proto_change_key_req
        {
            get { return _proto_change_key_req; }
            set { _proto_change_key_req = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeKey_Res _proto_change_key_res = null;
        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name = @"proto_change_key_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoChangeKey_Res proto_change_key_res
        {
            get { return _proto_change_key_res; }
            set { _proto_change_key_res = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoAchievement_Noti _proto_achievement_info_noti = null;
        /// <summary>
        /// The key for tag 10001 is (10001 &lt;&lt; 3) | 2 = 80010, which is above 16383 and so
        /// takes three varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10001, IsRequired = false, Name = @"proto_achievement_info_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoAchievement_Noti proto_achievement_info_noti
        {
            get { return _proto_achievement_info_noti; }
            set { _proto_achievement_info_noti = value; }
        }
        private global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoOut_Noti _proto_out_noti = null;
        /// <summary>
        /// The key for tag 90001 is (90001 &lt;&lt; 3) | 2 = 720010, three varint bytes. This is
        /// still far below the protobuf field-number limit of 2^29 − 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90001, IsRequired = false, Name = @"proto_out_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoOut_Noti proto_out_noti
        {
            get { return _proto_out_noti; }
            set { _proto_out_noti = value; }
        }


        /// <summary>
        /// Holds fields read from the wire that match no member here, so they are written back when
        /// the envelope is re-serialized. Extensible.GetExtensionObject creates it only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoKeepAlive_Req")]
        public class ProtoKeepAlive_Req : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so the value is written even when it is 0.
            /// </summary>
            private int _req;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }
            private string _param;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string param
            {
                // Returns an empty string when unset, so a check for an empty string cannot tell
                // "not sent" from "sent empty"; use paramSpecified for that.
                get { return _param ?? ""; }
                set { _param = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool paramSpecified
            {
                get { return _param != null; }
                // Acts only on a state change. Setting true while unset stores an empty string,
                // which is then written as key byte 18 plus a zero length, two bytes in all.
                // Setting false clears to null, and assigning null to param does the same.
                set { if (value == (_param == null)) _param = value ? this.param : null; }
            }
            /// <summary>
            /// protobuf-net consults these to skip field 2 when param was never set.
            /// </summary>
            private bool ShouldSerializeparam() => paramSpecified;
            private void Resetparam() => paramSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoKeepAlive_Res")]
        public class ProtoKeepAlive_Res : global::ProtoBuf.IExtensible
        {
            private global::ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Unlike param, res is required and a plain int, so it is always written and has no
            /// unset state.
            /// </summary>
            private int _res;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"res", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int res
            {
                get { return _res; }
                set { _res = value; }
            }
            /// <summary>
            /// In the response this optional string uses field 3, not field 2 as in the request,
            /// because fields 1 and 2 are taken by result and res.
            /// </summary>
            private string _param;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string param
            {
                get { return _param ?? ""; }
                set { _param = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool paramSpecified
            {
                get { return _param != null; }
                set { if (value == (_param == null)) _param = value ? this.param : null; }
            }
            private bool ShouldSerializeparam() => paramSpecified;
            private void Resetparam() => paramSpecified = false;

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoChangeConnectionState_Req")]
        public class ProtoChangeConnectionState_Req : global::ProtoBuf.IExtensible
        {
            private global::ProtoCommon.EnumUserConnectionState _connect_state;
            /// <summary>
            /// The enum is marked TwosComplement, so its numeric value goes out as a varint. Being
            /// required, it is sent even at the enum's zero value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"connect_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::ProtoCommon.EnumUserConnectionState connect_state
            {
                get { return _connect_state; }
                set { _connect_state = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoAchievement_Noti")]
        public class ProtoAchievement_Noti : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Readonly and without a setter, so deserialization adds to this same instance. An
            /// empty list writes no bytes, and callers append with achievement_info.Add.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoAchievement_Noti.ProtoAchievementInfo> _achievement_info = new global::System.Collections.Generic.List<global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoAchievement_Noti.ProtoAchievementInfo>();
            [global::ProtoBuf.ProtoMember(1, Name = @"achievement_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::ProtoBufManager_Notice.ProtoManager_Notice.ProtoAchievement_Noti.ProtoAchievementInfo> achievement_info
            {
                get { return _achievement_info; }
            }


            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoAchievementInfo")]
            public class ProtoAchievementInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// A nullable backing field, so an entry can leave kind off the wire. Reading kind
                /// while unset gives 0, so check kindSpecified to tell it apart from an explicit 0.
                /// </summary>
                private int? _kind;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int kind
                {
                    get { return _kind ?? default(int); }
                    set { _kind = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool kindSpecified
                {
                    get { return _kind != null; }
                    // Setting true while unset stores 0 and marks it for writing. Setting false
                    // while set clears it to null. A request matching the current state changes
                    // nothing.
                    set { if (value == (_kind == null)) _kind = value ? this.kind : (int?)null; }
                }
                private bool ShouldSerializekind() => kindSpecified;
                private void Resetkind() => kindSpecified = false;

                /// <summary>
                /// type follows the same optional pattern as kind, on field 2.
                /// </summary>
                private int? _type;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                private bool ShouldSerializetype() => typeSpecified;
                private void Resettype() => typeSpecified = false;

                /// <summary>
                /// order_num follows the same optional pattern, on field 3. An entry that sets none
                /// of the three fields serializes as an empty sub-message but is still counted in
                /// the list.
                /// </summary>
                private int? _order_num;
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"order_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int order_num
                {
                    get { return _order_num ?? default(int); }
                    set { _order_num = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool order_numSpecified
                {
                    get { return _order_num != null; }
                    set { if (value == (_order_num == null)) _order_num = value ? this.order_num : (int?)null; }
                }
                private bool ShouldSerializeorder_num() => order_numSpecified;
                private void Resetorder_num() => order_numSpecified = false;


                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoChangeKey_Req")]
        public class ProtoChangeKey_Req : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so the request always carries this value, including 0.
            /// </summary>
            private int _req;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoChangeKey_Res")]
        public class ProtoChangeKey_Res : global::ProtoBuf.IExtensible
        {
            private global::ProtoResult.ProtoResultCode _result;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Optional, unlike result. An unset type reads as 0 and is omitted on write, so
            /// receivers need typeSpecified to tell "not sent" from 0.
            /// </summary>
            private int? _type;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            private bool ShouldSerializetype() => typeSpecified;
            private void Resettype() => typeSpecified = false;

            private string _key;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string key
            {
                // An unset key reads as an empty string, so use keySpecified to tell whether the
                // field was present.
                get { return _key ?? ""; }
                set { _key = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool keySpecified
            {
                get { return _key != null; }
                // Setting true while unset stores an empty string, which is then sent as field 3
                // with zero length. Setting false, or assigning null to key, removes the field
                // from the wire.
                set { if (value == (_key == null)) _key = value ? this.key : null; }
            }
            private bool ShouldSerializekey() => keySpecified;
            private void Resetkey() => keySpecified = false;

            /// <summary>
            /// iv follows the same optional-string pattern as key, on field 4. The two are
            /// independent, so either one can be present without the other.
            /// </summary>
            private string _iv;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iv", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string iv
            {
                get { return _iv ?? ""; }
                set { _iv = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool ivSpecified
            {
                get { return _iv != null; }
                set { if (value == (_iv == null)) _iv = value ? this.iv : null; }
            }
            private bool ShouldSerializeiv() => ivSpecified;
            private void Resetiv() => ivSpecified = false;


            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoOut_Noti")]
        public class ProtoOut_Noti : global::ProtoBuf.IExtensible
        {
            private global::ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// The only member of this notice. Because it is required, the result value is always
            /// written, even when it is the enum's zero value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }


        [global::ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            /// <summary>
            /// Each ProtoEnum pairs a name with a fixed value. Changing a value changes what both
            /// sides exchange for that packet.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"eKeepAlive", Value = 513)]
            eKeepAlive = 513,
            [global::ProtoBuf.ProtoEnum(Name = @"eChangeConnectionState", Value = 1025)]
            eChangeConnectionState = 1025,
            [global::ProtoBuf.ProtoEnum(Name = @"eChangeKey", Value = 1537)]
            eChangeKey = 1537,

            /// <summary>
            /// The name is used exactly as written in both the attribute and the member, so code
            /// that refers to this member must use the same spelling.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"eAvhievement", Value = 10001)]
            eAvhievement = 10001,

            /// <summary>
            /// At 90001 this is the largest value, and like every other entry it fits in an int.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"eOut", Value = 90001)]
            eOut = 90001,

        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
