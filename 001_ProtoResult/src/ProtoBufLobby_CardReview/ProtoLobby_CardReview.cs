/*
 * Declares the protobuf-net envelope for stage information: ProtoLobby_CardReview carries a
 * required packet_index and two optional slots, one for ProtoStageInfo_Req and one for
 * ProtoStageInfo_Res. The only EnumPacketIndex value, eStage_Info at 513, lines up with slot tags
 * 577 (513 plus 64) and 641 (513 plus 128). Each instance keeps its own store of unrecognized wire
 * fields.
 */
using System;
	using ProtoBuf;
using System.ComponentModel;
namespace ProtoBufLobby_CardReview
{
    [global::ProtoBuf.ProtoContract(Name=@"ProtoLobby_CardReview")]
    [global::System.Serializable]
    public partial class ProtoLobby_CardReview : global::ProtoBuf.IExtensible
    {
        public ProtoLobby_CardReview() {}
        
        private int _packet_index;
        /// <summary>
        /// Required, so it is written even when 0. It is a plain int, so nothing restricts it to
        /// eStage_Info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index
        {
            get { return _packet_index; }
            set { _packet_index = value; }
        }
        private ProtoLobby_CardReview.ProtoStageInfo_Req _proto_stage_info_req = null;
        /// <summary>
        /// A null slot is not written, and nothing stops both the request and the reply slot from
        /// being set on one envelope.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired=false, Name=@"proto_stage_info_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardReview.ProtoStageInfo_Req proto_stage_info_req
        {
            get { return _proto_stage_info_req; }
            set { _proto_stage_info_req = value; }
        }
        private ProtoLobby_CardReview.ProtoStageInfo_Res _proto_stage_info_res = null;
        [global::ProtoBuf.ProtoMember(641, IsRequired=false, Name=@"proto_stage_info_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ProtoLobby_CardReview.ProtoStageInfo_Res proto_stage_info_res
        {
            get { return _proto_stage_info_res; }
            set { _proto_stage_info_res = value; }
        }
        /// <summary>
        /// Created on demand by GetExtensionObject to keep fields this contract does not map, so
        /// they are carried through when the envelope is written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
        public enum EnumPacketIndex
        {
            [global::ProtoBuf.ProtoEnum(Name=@"eStage_Info", Value=513)]
            eStage_Info = 513
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoStageInfo_Req")]
        [global::System.Serializable]
        public partial class ProtoStageInfo_Req : global::ProtoBuf.IExtensible
        {
            public ProtoStageInfo_Req() {}
            
            private int _req;
            /// <summary>
            /// Required, so req is written even when it is 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int req
            {
                get { return _req; }
                set { _req = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [global::ProtoBuf.ProtoContract(Name=@"ProtoStageInfo_Res")]
        [global::System.Serializable]
        public partial class ProtoStageInfo_Res : global::ProtoBuf.IExtensible
        {
            public ProtoStageInfo_Res() {}
            
            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// The reply holds only the required result, so no stage data travels in this message
            /// itself.
            /// </summary>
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
