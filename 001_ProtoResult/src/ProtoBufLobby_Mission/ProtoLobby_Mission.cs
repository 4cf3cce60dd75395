/*
 * Defines the protobuf-net wire contracts for mission, achievement and message-check traffic, all
 * nested inside one envelope class, ProtoLobby_Mission. A sender sets packet_index to an
 * EnumPacketIndex value and fills the matching request or response property. Every payload
 * property left null is left out of the output, so a message normally carries the index plus one
 * nested payload. Each payload's envelope tag follows from its packet index: requests use index +
 * 64 and responses use index + 128. The completion responses mark reward fields as optional using
 * a nullable backing field, a Specified flag and ShouldSerialize/Reset methods that decide whether
 * the field is written. Every class implements IExtensible, so fields this code does not know
 * survive a decode and re-encode.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace ProtoBufLobby_Mission
{
    /// <summary>
    /// The envelope's properties are independent of each other. Nothing here keeps packet_index
    /// consistent with which payload is non-null, and nothing stops two payloads being set at once,
    /// so whoever builds a message must set both the index and the matching payload.
    /// </summary>
    [Serializable(), ProtoContract(Name = @"ProtoLobby_Mission")]
    public class ProtoLobby_Mission : IExtensible
    {
        /// <summary>
        /// Packet kinds stored in packet_index. Each value is a multiple of 512 plus one (513 = 512
        /// + 1, 2561 = 5 * 512 + 1), and that kind's payload tags add 64 or 128 to it. A new kind
        /// therefore needs a value and two tags that collide with none used here.
        /// </summary>
        [ProtoContract(Name = "EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            [ProtoEnum(Name = "eUser_Achievement", Value = 513)]
            eUser_Achievement = 513,
            [ProtoEnum(Name = "eAchievement_Complete", Value = 1025)]
            eAchievement_Complete = 1025,
            [ProtoEnum(Name = "eUser_Mission", Value = 1537)]
            eUser_Mission = 1537,
            [ProtoEnum(Name = "eMission_Complete", Value = 2049)]
            eMission_Complete = 2049,
            [ProtoEnum(Name = "eMessage_Check", Value = 2561)]
            eMessage_Check = 2561,
        }

        /// <summary>
        /// Backing store for packet_index; a freshly built envelope holds 0, which matches no
        /// EnumPacketIndex value.
        /// </summary>
        private int _packet_index;

        /// <summary>
        /// Declared as int rather than EnumPacketIndex, so a value outside the enum decodes without
        /// error and callers compare by casting. IsRequired makes protobuf-net write it even when
        /// it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }

        #region Mission
        /// <summary>
        /// Request for the player's mission list. Its single required req field is written even
        /// when 0, so the nested message always holds at least that field.
        /// </summary>
        [ProtoContract(Name = @"ProtoUserMission_Req")]
        [Serializable()]
        public class ProtoUserMission_Req : IExtensible
        {
            private int _req;

            [ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            /// <summary>
            /// Starts null. Extensible.GetExtensionObject creates the store only when
            /// createIfMissing is true, and protobuf-net keeps unknown fields there so they are
            /// written back on the next serialize; every class in this file repeats this pair.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Response to the mission list request: a required result code followed by zero or more
        /// mission entries under tag 2.
        /// </summary>
        [ProtoContract(Name = @"ProtoUserMission_Res")]
        [Serializable()]
        public class ProtoUserMission_Res : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Created once at construction and exposed through a getter only, so it is never null.
            /// protobuf-net adds decoded entries to this existing list, which means decoding into
            /// an instance that already holds entries appends to them instead of replacing them. An
            /// empty list writes nothing and decodes back as empty.
            /// </summary>
            private readonly List<InnerMissionInfo> _mission = new List<InnerMissionInfo>();


            /// <summary>
            /// Written as the enum's numeric value in a varint; being required, it is present even
            /// when it holds the enum's zero value.
            /// </summary>
            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [ProtoMember(2, Name = @"mission", DataFormat = DataFormat.Default)]
            public List<InnerMissionInfo> mission
            {
                get { return _mission; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One entry of the mission list: four required ints, each written even when it is 0.
            /// </summary>
            [ProtoContract(Name = "InnerMissionInfo")]
            [Serializable()]
            public class InnerMissionInfo : IExtensible
            {
                private int _type;
                private int _value;
                private int _complete;
                private int _active_time;

                /// <summary>
                /// TwosComplement is the plain varint encoding of an int, so negative values take
                /// ten bytes on the wire while small positive ones take one or two.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                [ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
                public int value
                {
                    get { return _value; }
                    set { _value = value; }
                }
                [ProtoMember(3, IsRequired = true, Name = @"complete", DataFormat = DataFormat.TwosComplement)]
                public int complete
                {
                    get { return _complete; }
                    set { _complete = value; }
                }
                [ProtoMember(4, IsRequired = true, Name = @"active_time", DataFormat = DataFormat.TwosComplement)]
                public int active_time
                {
                    get { return _active_time; }
                    set { _active_time = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        /// <summary>
        /// Claim request for a finished mission. It names the mission by slot_index, whereas the
        /// achievement claim request names its target by type.
        /// </summary>
        [ProtoContract(Name = @"ProtoMissionComplete_Req")]
        [Serializable()]
        public class ProtoMissionComplete_Req : IExtensible
        {
            private int _slot_index;

            [ProtoMember(1, IsRequired = true, Name = @"slot_index", DataFormat = DataFormat.TwosComplement)]
            public int slot_index
            {
                get { return _slot_index; }
                set { _slot_index = value; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Claim result for a mission. Only result is required; jewel_count, powder_count and type
        /// are optional and reach the wire only when they have been set.
        /// </summary>
        [ProtoContract(Name = @"ProtoMissionComplete_Res")]
        [Serializable()]
        public class ProtoMissionComplete_Res : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Nullable backing fields: null means "not set", which lets an explicit 0 be told
            /// apart from an absent field.
            /// </summary>
            private int? _jewel_count;
            private int? _powder_count;
            private int? _type;

            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            /// <summary>
            /// The getter returns 0 when nothing is set, so reading it alone cannot show whether a
            /// reward was sent; check jewel_countSpecified. Assigning any value, 0 included, marks
            /// the field as set.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int jewel_count
            {
                get { return _jewel_count ?? default(int); }
                set { _jewel_count = value; }
            }
            /// <summary>
            /// True exactly when the backing field holds a value. XmlIgnore keeps the flag out of
            /// XML output, and Browsable(false) hides it from property designers.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool jewel_countSpecified
            {
                get { return _jewel_count != null; }
                // The setter acts only when the requested state differs from the current one.
                // Setting true on a null field stores the getter's current value, which is 0;
                // setting false on a set field clears it to null. Example: on a new object,
                // jewel_countSpecified = true gives _jewel_count = 0 and a 0 is written, while
                // jewel_count = 30 followed by the same call leaves 30.
                set { if (value == (_jewel_count == null)) _jewel_count = value ? jewel_count : (int?)null; }
            }
            /// <summary>
            /// protobuf-net finds this method by its ShouldSerialize prefix and calls it before
            /// writing tag 2; when it returns false the field is skipped. Being private does not
            /// matter, since it is found by reflection.
            /// </summary>
            private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
            /// <summary>
            /// Returns the field to "not set" through the Specified setter, which nulls the backing
            /// value.
            /// </summary>
            private void Resetjewel_count() { jewel_countSpecified = false; }

            /// <summary>
            /// powder_count uses the same optional pattern under tag 3; read it together with
            /// powder_countSpecified to tell 0 from absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"powder_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int powder_count
            {
                get { return _powder_count ?? default(int); }
                set { _powder_count = value; }
            }
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool powder_countSpecified
            {
                get { return _powder_count != null; }
                set { if (value == (_powder_count == null)) _powder_count = value ? powder_count : (int?)null; }
            }
            private bool ShouldSerializepowder_count() { return powder_countSpecified; }
            private void Resetpowder_count() { powder_countSpecified = false; }

            /// <summary>
            /// This optional type under tag 4 belongs to the response payload and is separate from
            /// the envelope's packet_index.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                set { if (value == (_type == null)) _type = value ? type : (int?)null; }
            }
            private bool ShouldSerializetype() { return typeSpecified; }
            private void Resettype() { typeSpecified = false; }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        #endregion Mission

        #region Achievement
        /// <summary>
        /// Request for the player's achievement list, shaped like the mission list request with one
        /// required req field.
        /// </summary>
        [ProtoContract(Name = @"ProtoUserAchievement_Req")]
        [Serializable()]
        public class ProtoUserAchievement_Req : IExtensible
        {
            private int _req;

            [ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = DataFormat.TwosComplement)]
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
        /// Achievement list response: a required result plus a repeated list that appends on
        /// decode, just like the mission list.
        /// </summary>
        [ProtoContract(Name = @"ProtoUserAchievement_Res")]
        [Serializable()]
        public class ProtoUserAchievement_Res : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private readonly List<InnerAchievementInfo> _achievement = new List<InnerAchievementInfo>();

            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }

            [ProtoMember(2, Name = @"achievement", DataFormat = DataFormat.Default)]
            public List<InnerAchievementInfo> achievement
            {
                get { return _achievement; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            /// <summary>
            /// One achievement entry: type and order_num sit alongside value and complete, and all
            /// four are required ints.
            /// </summary>
            [ProtoContract(Name = "InnerAchievementInfo")]
            [Serializable()]
            public class InnerAchievementInfo : IExtensible
            {
                private int _type;
                private int _order_num;
                private int _value;
                private int _complete;

                [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                [ProtoMember(2, IsRequired = true, Name = @"order_num", DataFormat = DataFormat.TwosComplement)]
                public int order_num
                {
                    get { return _order_num; }
                    set { _order_num = value; }
                }
                [ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = DataFormat.TwosComplement)]
                public int value
                {
                    get { return _value; }
                    set { _value = value; }
                }
                [ProtoMember(4, IsRequired = true, Name = @"complete", DataFormat = DataFormat.TwosComplement)]
                public int complete
                {
                    get { return _complete; }
                    set { _complete = value; }
                }

                private IExtension extensionObject;
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        /// <summary>
        /// Claim request for an achievement; it names the achievement only by its required type.
        /// </summary>
        [ProtoContract(Name = @"ProtoAchievementComplete_Req")]
        [Serializable()]
        public class ProtoAchievementComplete_Req : IExtensible
        {
            private int _type;

            [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Its optional members use tags 2, 4 and 5, and tag 3 is not assigned in this class. Tags,
        /// not property names, identify fields on the wire, so they must match the peer's schema or
        /// existing messages will decode into the wrong fields.
        /// </summary>
        [ProtoContract(Name = @"ProtoAchievementComplete_Res")]
        [Serializable()]
        public class ProtoAchievementComplete_Res : IExtensible
        {
            private ProtoResult.ProtoResultCode _result;
            private int? _jewel_count;
            private int? _type;
            private int? _order_num;

            [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"jewel_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                set { if (value == (_jewel_count == null)) _jewel_count = value ? jewel_count : (int?)null; }
            }
            private bool ShouldSerializejewel_count() { return jewel_countSpecified; }
            private void Resetjewel_count() { jewel_countSpecified = false; }

            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                set { if (value == (_type == null)) _type = value ? type : (int?)null; }
            }
            private bool ShouldSerializetype() { return typeSpecified; }
            private void Resettype() { typeSpecified = false; }

            /// <summary>
            /// order_num is optional like type; a returned 0 counts as a real value only when
            /// order_numSpecified is true.
            /// </summary>
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"order_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                set { if (value == (_order_num == null)) _order_num = value ? order_num : (int?)null; }
            }
            private bool ShouldSerializeorder_num() { return order_numSpecified; }
            private void Resetorder_num() { order_numSpecified = false; }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        #endregion Achievement

        #region Message
        /// <summary>
        /// The only payload for the message-check kind. The envelope has a request property for it
        /// but no response property.
        /// </summary>
        [ProtoContract(Name = @"ProtoMessageCheck_Req")]
        [Serializable()]
        public class ProtoMessageCheck_Req : IExtensible
        {
            private int _req;

            [ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        #endregion

        /// <summary>
        /// Each payload property defaults to null, and DefaultValue(null) causes a null one to be
        /// skipped when writing. On decode, only tags that are present get assigned, so the rest
        /// stay null. Tag 577 = 513 (eUser_Achievement) + 64.
        /// </summary>
        private ProtoUserAchievement_Req _proto_user_achievement_req = null;
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_user_achievement_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserAchievement_Req proto_user_achievement_req
        {
            get { return _proto_user_achievement_req; }
            set { _proto_user_achievement_req = value; }
        }

        /// <summary>
        /// Tag 641 = 513 + 128, the response slot for eUser_Achievement.
        /// </summary>
        private ProtoUserAchievement_Res _proto_user_achievement_res = null;
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_user_achievement_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserAchievement_Res proto_user_achievement_res
        {
            get { return _proto_user_achievement_res; }
            set { _proto_user_achievement_res = value; }
        }

        /// <summary>
        /// Tag 1089 = 1025 (eAchievement_Complete) + 64; its response below uses 1025 + 128 = 1153.
        /// </summary>
        private ProtoAchievementComplete_Req _proto_achievement_complete_req = null;
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name = @"proto_achievement_complete_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoAchievementComplete_Req proto_achievement_complete_req
        {
            get { return _proto_achievement_complete_req; }
            set { _proto_achievement_complete_req = value; }
        }

        private ProtoAchievementComplete_Res _proto_achievement_complete_res = null;
        [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name = @"proto_achievement_complete_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoAchievementComplete_Res proto_achievement_complete_res
        {
            get { return _proto_achievement_complete_res; }
            set { _proto_achievement_complete_res = value; }
        }

        /// <summary>
        /// Tag 1601 = 1537 (eUser_Mission) + 64; the matching response uses 1665 = 1537 + 128.
        /// </summary>
        private ProtoUserMission_Req _proto_user_mission_req = null;
        [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name = @"proto_user_mission_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserMission_Req proto_user_mission_req
        {
            get { return _proto_user_mission_req; }
            set { _proto_user_mission_req = value; }
        }

        private ProtoUserMission_Res _proto_user_mission_res = null;
        [global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name = @"proto_user_mission_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoUserMission_Res proto_user_mission_res
        {
            get { return _proto_user_mission_res; }
            set { _proto_user_mission_res = value; }
        }

        /// <summary>
        /// Tag 2113 = 2049 (eMission_Complete) + 64; the matching response uses 2177 = 2049 + 128.
        /// </summary>
        private ProtoMissionComplete_Req _proto_mission_complete_req = null;
        [global::ProtoBuf.ProtoMember(2113, IsRequired = false, Name = @"proto_mission_complete_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoMissionComplete_Req proto_mission_complete_req
        {
            get { return _proto_mission_complete_req; }
            set { _proto_mission_complete_req = value; }
        }

        private ProtoMissionComplete_Res _proto_mission_complete_res = null;
        [global::ProtoBuf.ProtoMember(2177, IsRequired = false, Name = @"proto_mission_complete_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoMissionComplete_Res proto_mission_complete_res
        {
            get { return _proto_mission_complete_res; }
            set { _proto_mission_complete_res = value; }
        }

        /// <summary>
        /// Tag 2625 = 2561 (eMessage_Check) + 64.
        /// </summary>
        private ProtoMessageCheck_Req _proto_message_check_req = null;
        [global::ProtoBuf.ProtoMember(2625, IsRequired = false, Name = @"proto_message_check_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoMessageCheck_Req proto_message_check_req
        {
            get { return _proto_message_check_req; }
            set { _proto_message_check_req = value; }
        }

        /// <summary>
        /// The envelope's own extension store keeps any tag not declared in this class, such as a
        /// payload for a packet kind defined elsewhere, so it is written back out when the envelope
        /// is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
