/*
 * Declares the protobuf-net wire contracts for clan member state, with the warning suppressions at
 * the top lifted again after the namespace. An outer envelope carries a required packet_index and
 * four optional nested message slots: a check request, its response, a per-member state notice and
 * a chat refresh notice. The response pairs a result code with a list of InnerMemberState entries,
 * where each member's name and connection state may each be present or absent. Because every slot
 * starts as null, only the messages a sender fills in go on the wire, and a receiver reads
 * whichever slots arrived.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoBufLobby_ClanMemberState
{

    /// <summary>
    /// Envelope message whose nested-type slots use tags 577, 641, 1025 and 1537, so the tag, not
    /// the property name, must stay stable for old and new peers to agree.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_ClanMemberState")]
    public class ProtoLobby_ClanMemberState : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Required, so it is always written even when it is 0; TwosComplement means a plain varint,
      /// so a negative value costs ten bytes on the wire.
      /// </summary>
      private int _packet_index;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
      /// <summary>
      /// Null means the request slot is absent; the DefaultValue(null) on the property below keeps
      /// an unset slot out of the output.
      /// </summary>
      private ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Req _proto_check_member_state_req = null;

        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_check_member_state_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Req proto_check_member_state_req
        {
            get { return _proto_check_member_state_req; }
            set { _proto_check_member_state_req = value; }
        }
      private ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Res _proto_check_member_state_res = null;

        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_check_member_state_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Res proto_check_member_state_res
        {
            get { return _proto_check_member_state_res; }
            set { _proto_check_member_state_res = value; }
        }
      private ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoMemberState_Noti _proto_member_state_noti = null;

        [global::ProtoBuf.ProtoMember(1025, IsRequired = false, Name=@"proto_member_state_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoMemberState_Noti proto_member_state_noti
        {
            get { return _proto_member_state_noti; }
            set { _proto_member_state_noti = value; }
        }
      private ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoRefreshChat_Noti _proto_refresh_chat_noti = null;

        [global::ProtoBuf.ProtoMember(1537, IsRequired = false, Name=@"proto_refresh_chat_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoRefreshChat_Noti proto_refresh_chat_noti
        {
            get { return _proto_refresh_chat_noti; }
            set { _proto_refresh_chat_noti = value; }
        }

        /// <summary>
        /// Holds fields with tags this class does not know, so they survive a read-then-write round
        /// trip instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this and creates the store lazily only when createIfMissing is true,
        /// so a message without unknown fields never allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Request body carrying one required int, always written even when 0.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoCheckMemberState_Req")]
        public class ProtoCheckMemberState_Req : global::ProtoBuf.IExtensible
        {
          private int _req;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Response body: a required result code followed by zero or more member entries.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoCheckMemberState_Res")]
        public class ProtoCheckMemberState_Res : global::ProtoBuf.IExtensible
        {
          /// <summary>
          /// Required, so the enum value is always written, including its zero member.
          /// </summary>
          private ProtoResult.ProtoResultCode _result;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get { return _result; }
                set { _result = value; }
            }
          /// <summary>
          /// Readonly and created up front, so the list is never null; protobuf-net fills this
          /// existing instance on read rather than assigning a new one.
          /// </summary>
          private readonly global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Res.InnerMemberState> _member_state = new global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Res.InnerMemberState>();

            /// <summary>
            /// A repeated field with no setter; an empty list writes nothing for tag 2, and a
            /// received message with no entries leaves the list empty.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, Name=@"member_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<ProtoBufLobby_ClanMemberState.ProtoLobby_ClanMemberState.ProtoCheckMemberState_Res.InnerMemberState> member_state
            {
                get { return _member_state; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

            /// <summary>
            /// One member's entry; both fields are optional and track presence separately from
            /// their values.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerMemberState")]
            public class InnerMemberState : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// Null means "not received or not set", which differs from an empty name.
              /// </summary>
              private string _member_name;

                [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string member_name
                {
                    // Reads never return null: an absent name reads as "", so use
                    // member_nameSpecified to tell absent from empty.
                    get { return _member_name ?? ""; }
                    set { _member_name = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool member_nameSpecified
                {
                    get { return _member_name != null; }
                    // Only acts when the request changes presence: setting true on a null field
                    // stores the getter's "" (so the name becomes an explicit empty string),
                    // setting false on a set field clears it to null; other calls do nothing.
                    set { if (value == (_member_name== null)) _member_name = value ? this.member_name : null; }
                }
                /// <summary>
                /// protobuf-net consults ShouldSerialize and Reset by name, so an absent name is
                /// skipped when writing and Reset makes it absent again.
                /// </summary>
                private bool ShouldSerializemember_name() => member_nameSpecified;
                private void Resetmember_name() => member_nameSpecified = false;

              /// <summary>
              /// Nullable so that a missing state can be told apart from the enum's default value.
              /// </summary>
              private ProtoCommon.EnumUserConnectionState? _state;

                [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ProtoCommon.EnumUserConnectionState state
                {
                    // An absent state reads as the enum's default, so state == default is
                    // ambiguous until stateSpecified is checked.
                    get { return _state ?? default(ProtoCommon.EnumUserConnectionState); }
                    set { _state = value; }
                }
                [global::System.Xml.Serialization.XmlIgnore]
                [global::System.ComponentModel.Browsable(false)]
                public bool stateSpecified
                {
                    get { return _state != null; }
                    // Same rule as member_nameSpecified: true on an absent field stores the
                    // default value explicitly, false on a present field clears it, and a call
                    // that matches the current presence changes nothing.
                    set { if (value == (_state== null)) _state = value ? this.state : (ProtoCommon.EnumUserConnectionState?)null; }
                }
                /// <summary>
                /// Keeps an absent state off the wire; an explicitly set default value is still
                /// written because the field is non-null.
                /// </summary>
                private bool ShouldSerializestate() => stateSpecified;
                private void Resetstate() => stateSpecified = false;

                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

        }

        /// <summary>
        /// Pushed notice about one member; both fields are required and always written.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoMemberState_Noti")]
        public class ProtoMemberState_Noti : global::ProtoBuf.IExtensible
        {
          private string _name;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string name
            {
                // Unlike member_name, this getter has no fallback, so it returns null until a name
                // is assigned.
                get { return _name; }
                set { _name = value; }
            }
          private ProtoCommon.EnumUserConnectionState _state;

            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ProtoCommon.EnumUserConnectionState state
            {
                get { return _state; }
                set { _state = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Chat refresh notice carrying one required int, always written even when it is 0.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoRefreshChat_Noti")]
        public class ProtoRefreshChat_Noti : global::ProtoBuf.IExtensible
        {
          /// <summary>
          /// Encoded as a plain varint like packet_index.
          /// </summary>
          private int _state;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Named values for packet_index; eCheckMemberState is 513, while eMemberState and
        /// eRefreshChat share the numbers 1025 and 1537 used as tags for the two notice slots
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"eCheckMemberState", Value=513)]
            eCheckMemberState = 513,
            
            [global::ProtoBuf.ProtoEnum(Name=@"eMemberState", Value=1025)]
            eMemberState = 1025,
            
            [global::ProtoBuf.ProtoEnum(Name=@"eRefreshChat", Value=1537)]
            eRefreshChat = 1537
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
