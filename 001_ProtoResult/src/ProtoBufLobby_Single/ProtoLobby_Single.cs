/*
 * Defines the wire contract for the lobby's single-player stage exchange. A ProtoLobby_Single
 * envelope carries a required packet_index, an optional ProtoStageInfo_Req and an optional
 * ProtoStageInfo_Res. On write, a serializer emits packet_index and whichever sub-message
 * references are non-null; on read, absent sub-messages stay null. The response pairs a result
 * code with a repeated list of InnerStageInfo entries, whose optional fields keep an unset value
 * distinct from zero. EnumPacketIndex holds the index value for this exchange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoBufLobby_Single
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoLobby_Single")]
    public class ProtoLobby_Single : global::ProtoBuf.IExtensible
    {
        private int _packet_index;
        /// <summary>
        /// Marked required, so it is written even when it is 0. TwosComplement is a plain varint,
        /// so a negative index takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// A null reference is skipped on write, and it stays null when an incoming message has no
        /// field 577, so readers must null-check it.
        /// </summary>
        private global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Req _proto_stage_info_req = null;
        /// <summary>
        /// The key for tag 577 is (577 &lt;&lt; 3) | 2 = 4618, which needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_stage_info_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Req proto_stage_info_req
        {
            get { return _proto_stage_info_req; }
            set { _proto_stage_info_req = value; }
        }
        private global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Res _proto_stage_info_res = null;
        /// <summary>
        /// Set independently of proto_stage_info_req; nothing here prevents both or neither from
        /// being present in one envelope.
        /// </summary>
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_stage_info_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Res proto_stage_info_res
        {
            get { return _proto_stage_info_res; }
            set { _proto_stage_info_res = value; }
        }


        /// <summary>
        /// Keeps fields read from the wire that match no member here, so they are written back on
        /// re-serialization; it is created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoStageInfo_Req")]
        public class ProtoStageInfo_Req : global::ProtoBuf.IExtensible
        {
            private int _req;
            /// <summary>
            /// Required, so it is always written, including 0, which takes two bytes (key plus
            /// value).
            /// </summary>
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

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoStageInfo_Res")]
        public class ProtoStageInfo_Res : global::ProtoBuf.IExtensible
        {
            private global::ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// An enum with Default format is written as the varint of its numeric value; being
            /// required, it is sent even when it holds the zero value.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// Readonly with no setter, so deserialization appends into this same instance instead
            /// of replacing it. An empty list writes nothing, and a message without entries leaves
            /// it empty, never null. Callers fill it with stage_info.Add.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Res.InnerStageInfo> _stage_info = new global::System.Collections.Generic.List<global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Res.InnerStageInfo>();
            [global::ProtoBuf.ProtoMember(2, Name = @"stage_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::ProtoBufLobby_Single.ProtoLobby_Single.ProtoStageInfo_Res.InnerStageInfo> stage_info
            {
                get { return _stage_info; }
            }


            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerStageInfo")]
            public class InnerStageInfo : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The nullable backing field separates "never set" (null) from an explicit 0, and
                /// both read back as 0 through the property.
                /// </summary>
                private int? _stage_difficulty;
                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stage_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int stage_difficulty
                {
                    get { return _stage_difficulty ?? default(int); }
                    set { _stage_difficulty = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool stage_difficultySpecified
                {
                    get { return _stage_difficulty != null; }
                    // Acts only when the requested state differs from the current one. Setting
                    // true while unset stores the getter's 0, so 0 is then written. Setting false
                    // while set clears the field to null. Any other call does nothing.
                    set { if (value == (_stage_difficulty == null)) _stage_difficulty = value ? this.stage_difficulty : (int?)null; }
                }
                /// <summary>
                /// protobuf-net calls ShouldSerialize to decide whether to write field 1 and Reset
                /// to clear it, so an unset difficulty is omitted from the wire instead of being
                /// sent as 0.
                /// </summary>
                private bool ShouldSerializestage_difficulty() => stage_difficultySpecified;
                private void Resetstage_difficulty() => stage_difficultySpecified = false;

                /// <summary>
                /// Follows the same nullable, Specified, ShouldSerialize and Reset pattern as
                /// stage_difficulty, for field 2.
                /// </summary>
                private int? _stage_value;
                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stage_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int stage_value
                {
                    get { return _stage_value ?? default(int); }
                    set { _stage_value = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool stage_valueSpecified
                {
                    get { return _stage_value != null; }
                    set { if (value == (_stage_value == null)) _stage_value = value ? this.stage_value : (int?)null; }
                }
                private bool ShouldSerializestage_value() => stage_valueSpecified;
                private void Resetstage_value() => stage_valueSpecified = false;


                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            /// <summary>
            /// The ProtoEnum Name and Value fix how this member is mapped when the enum itself is
            /// serialized; 513 is also the plain integer a caller can place in packet_index.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"eStage_Info", Value = 513)]
            eStage_Info = 513,
        }

    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
