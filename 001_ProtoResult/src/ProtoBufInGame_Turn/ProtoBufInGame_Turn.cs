#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::ProtoBuf;

namespace ProtoBufInGame_Turn {

        /// <summary>
        /// Null sub-message slots are skipped when writing, so an envelope on the wire carries only
        /// the slots that were set; a reader finds the payload by checking which property is
        /// non-null.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Turn")]
        public class ProtoInGame_Turn : pb::IExtensible {
            /// <summary>
            /// Required, so it is written even when it holds 0; TwosComplement encodes it as a
            /// plain varint, where a negative value costs ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int packet_index { get; set; }
          
            /// <summary>
            /// A field number this large needs a wider tag: (577 &lt;&lt; 3) | 2 = 4618, which fits
            /// a two-byte varint.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(577, IsRequired = false, Name=@"proto_turn_end_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoTurnEnd_Req proto_turn_end_req { get; set; }
    
            /// <summary>
            /// This number, 513, is the same value as EnumPacketIndex.eTurn_End, as 1025, 1537 and
            /// 2049 below match the other enum entries.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(513, IsRequired = false, Name=@"proto_turn_end_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoTurnEnd_Noti proto_turn_end_noti { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(1025, IsRequired = false, Name=@"proto_turn_start_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoTurnStart_Noti proto_turn_start_noti { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(1537, IsRequired = false, Name=@"proto_limit_over_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoLimitOver_Noti proto_limit_over_noti { get; set; }
    
            /// <summary>
            /// Here the tag is (2049 &lt;&lt; 3) | 2 = 16394, above the two-byte varint limit of
            /// 16383, so this slot's tag takes three bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2049, IsRequired = false, Name=@"proto_turn_change_limit_time_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public ProtoTurnChangeLimitTime_Noti proto_turn_change_limit_time_noti { get; set; }
    
          /// <summary>
          /// Created lazily by Extensible.GetExtensionObject only when createIfMissing is true; it
          /// holds unrecognised fields so they can be written back out.
          /// </summary>
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
        #region Nested types
        /// <summary>
        /// Fields 1 and 2 are both required, so both are written even when they are 0.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoTurnEnd_Req")]
        public class ProtoTurnEnd_Req : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"trun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int trun { get; set; }
    
            /// <summary>
            /// Carried as an int rather than a bool, so any integer round-trips; no value range is
            /// checked here.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"is_turn_expired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int is_turn_expired { get; set; }
    
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoTurnEnd_Noti")]
        public class ProtoTurnEnd_Noti : pb::IExtensible {
          /// <summary>
          /// Owned by the instance and exposed without a setter, so the deserializer and callers
          /// fill it by adding items rather than assigning a new list.
          /// </summary>
          private readonly global::System.Collections.Generic.List<InnerUnitDamage> _unit_damages = new global::System.Collections.Generic.List<InnerUnitDamage>();
          /// <summary>
          /// Each entry is one element of the repeated field 4; all three members are required and
          /// are written even when 0 or empty.
          /// </summary>
          [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUnitDamage")]
          public class InnerUnitDamage : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string uuid { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int damage { get; set; }
    
            /// <summary>
            /// Kept as a separate number, so the order of entries in the list and this value are
            /// independent of each other.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int order { get; set; }
    
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
    
          /// <summary>
          /// Repeated field: each item is written as its own field-4 entry, and an empty list
          /// writes nothing at all.
          /// </summary>
          [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"unit_damages", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public global::System.Collections.Generic.List<InnerUnitDamage> unit_damages {
            get { return _unit_damages; }
          }
    
          private readonly global::System.Collections.Generic.List<InnerUnitRemoveStatus> _unit_remove_status = new global::System.Collections.Generic.List<InnerUnitRemoveStatus>();
          /// <summary>
          /// Element of the repeated field 5; command is a plain integer with no enum or range tied
          /// to it here.
          /// </summary>
          [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerUnitRemoveStatus")]
          public class InnerUnitRemoveStatus : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string uuid { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int command { get; set; }
    
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
          }
    
          [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"unit_remove_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public global::System.Collections.Generic.List<InnerUnitRemoveStatus> unit_remove_status {
            get { return _unit_remove_status; }
          }
    
            /// <summary>
            /// Declared after the lists, but the field numbers 1 to 3, not declaration order,
            /// identify these members on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"current_turn", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string current_turn { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int turn { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int seq { get; set; }
    
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// Uses field numbers 1, 3, 4, 5 and 6; a field 2 arriving from a sender is not bound to
        /// any property and goes into extensionObject.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoTurnStart_Noti")]
        public class ProtoTurnStart_Noti : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"current_turn", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string current_turn { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int turn { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int seq { get; set; }
    
            /// <summary>
            /// The expiry is sent twice, as this string and as turn_expire_time_sec; both are
            /// required, and nothing in this class keeps them consistent.
            /// </summary>
            [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"turn_expire_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string turn_expire_time { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"turn_expire_time_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int turn_expire_time_sec { get; set; }
    
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// All three fields are required, so a zero damage or over_turn is still written
        /// explicitly.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLimitOver_Noti")]
        public class ProtoLimitOver_Noti : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string user_game_uuid { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int damage { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"over_turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int over_turn { get; set; }
    
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    
        /// <summary>
        /// Numbered from 2, like the start notice's expiry pair, and both are required.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoTurnChangeLimitTime_Noti")]
        public class ProtoTurnChangeLimitTime_Noti : pb::IExtensible {
            [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string expire_time { get; set; }
    
            [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"expire_time_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int expire_time_sec { get; set; }
    
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Each value also appears in hex in the member initialiser, and the ProtoEnum Value
        /// attribute must stay equal to it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex {
      
            /// <summary>
            /// 0x0201 is 513: the hex form splits into a high byte of 2 and a low byte of 1, and
            /// 0x0401, 0x0601 and 0x0801 give 1025, 1537 and 2049 the same way.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"eTurn_End", Value=513)] eTurn_End = 0x0201,
            [global::ProtoBuf.ProtoEnum(Name=@"eTurn_Start", Value=1025)] eTurn_Start = 0x0401,
            [global::ProtoBuf.ProtoEnum(Name=@"eTurn_Limit_Over", Value=1537)] eTurn_Limit_Over = 0x0601,
            [global::ProtoBuf.ProtoEnum(Name=@"eTurn_Change_Limit_TIme", Value=2049)] eTurn_Change_Limit_TIme = 0x0801,
          }
        #endregion
    }
}

#endregion Designer generated code
