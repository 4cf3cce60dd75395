/*
 * Defines protobuf-net contracts for clan member management. An envelope holds a required
 * packet_index and optional slots for an info-modification request and result and a kick-out
 * request and result. Both requests carry only required fields, and both results carry a single
 * required result code. EnumPacketIndex lists the values for packet_index, but the envelope does
 * not enforce which slot goes with which value.
 */
namespace ProtoBufLobby_ClanMemberManager
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_ClanMemberManager")]
    public class ProtoLobby_ClanMemberManager : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required field 1, always written even when it is 0. As a plain int, any value
        /// round-trips unchanged.
        /// </summary>
        private int _packet_index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        /// <summary>
        /// Each slot defaults to null and is omitted while null. More than one slot can be set, and
        /// all that are set are serialized.
        /// </summary>
        private ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req _proto_modify_info_req = default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req);
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_modify_info_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req))]
        public ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Req proto_modify_info_req
        {
            get { return _proto_modify_info_req; }
            set { _proto_modify_info_req = value; }
        }
        private ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Res _proto_modify_info_res = default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Res);
        [global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"proto_modify_info_res", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Res))]
        public ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoModifyInfo_Res proto_modify_info_res
        {
            get { return _proto_modify_info_res; }
            set { _proto_modify_info_res = value; }
        }
        /// <summary>
        /// Kick-out request slot at tag 1089. Slot tags are separate from the EnumPacketIndex
        /// values.
        /// </summary>
        private ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Req _proto_kick_out_req = default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Req);
        [global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_kick_out_req", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Req))]
        public ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Req proto_kick_out_req
        {
            get { return _proto_kick_out_req; }
            set { _proto_kick_out_req = value; }
        }
        private ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Res _proto_kick_out_res = default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Res);
        [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_kick_out_res", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Res))]
        public ProtoBufLobby_ClanMemberManager.ProtoLobby_ClanMemberManager.ProtoKickOut_Res proto_kick_out_res
        {
            get { return _proto_kick_out_res; }
            set { _proto_kick_out_res = value; }
        }
        
        /// <summary>
        /// Keeps fields this contract does not declare so they survive a read-then-write cycle.
        /// GetExtensionObject creates the store only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Values for packet_index. Because the property is an int, callers cast to and from this
        /// enum.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"eModify_Info", Value=513)]
            eModify_Info = 513,
            [global::ProtoBuf.ProtoEnum(Name=@"eKick_Out", Value=1025)]
            eKick_Out = 1025
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoModifyInfo_Req")]
        public class ProtoModifyInfo_Req : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required string that is always written. With no fallback in the getter, it returns
            /// null until assigned.
            /// </summary>
            private string _introduce;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"introduce", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string introduce
            {
                get { return _introduce; }
                set { _introduce = value; }
            }
            /// <summary>
            /// Required varint int. Under TwosComplement a negative value takes ten bytes on the
            /// wire.
            /// </summary>
            private int _terms;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"terms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int terms
            {
                get { return _terms; }
                set { _terms = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoModifyInfo_Res")]
        public class ProtoModifyInfo_Res : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required outcome code for the modify request.
            /// </summary>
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
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoKickOut_Req")]
        public class ProtoKickOut_Req : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The member to remove is identified only by name, sent as a required string.
            /// </summary>
            private string _user_name;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string user_name
            {
                get { return _user_name; }
                set { _user_name = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoKickOut_Res")]
        public class ProtoKickOut_Res : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required outcome code for the kick-out request.
            /// </summary>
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
        
    }
    
}
