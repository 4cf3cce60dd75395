/*
 * Defines the protobuf-net contracts for the quest exchange: an outer ProtoLobby_Quest envelope
 * carries a required packet_index and four optional nested payloads, one for each request or
 * response. A sender sets packet_index and fills the payload it needs, leaving the others null so
 * they are not written. Every class implements IExtensible, so fields the receiver does not
 * recognise are kept in its extension object and written back out if the message is serialized
 * again. Result codes use ProtoResult.ProtoResultCode, and the confirm response keeps its optional
 * count in a nullable backing field.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ProtoBufLobby_Quest
{
    [Serializable, ProtoContract(Name="ProtoLobby_Quest")]
    public class ProtoLobby_Quest : IExtensible
    {
 		
        /// <summary>
        /// Stays 0 if never assigned, and because the member is required that 0 is still written.
        /// </summary>
        private int _packet_index;
        /// <summary>
        /// Payload fields start null, and a null member marked DefaultValue(null) is not
        /// serialized, so only the payloads that were assigned reach the wire.
        /// </summary>
        private ProtoLobby_Quest.ProtoQuestList_Req _proto_quest_list_req = null;
        private ProtoLobby_Quest.ProtoQuestList_Res _proto_quest_list_res = null;
        private ProtoLobby_Quest.ProtoQuestConfirm_Req _proto_quest_confirm_req = null;
        private ProtoLobby_Quest.ProtoQuestConfirm_Res _proto_quest_confirm_res = null;
        /// <summary>
        /// Holds unrecognised fields read during deserialization; Extensible.GetExtensionObject
        /// creates it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;

        public ProtoLobby_Quest()
        {
        }
		
        /// <summary>
        /// Each ProtoEnum Value equals its C# value, so names and wire numbers agree; packet_index
        /// is a plain int, so nothing in this class ties it to these values.
        /// </summary>
        [ProtoContract(Name="EnumPacketIndex")]
        public enum EnumPacketIndex
        {			
			
            [ProtoEnum(Name="eQuest_List", Value=513)]
            eQuest_List = 513,			
			
            [ProtoEnum(Name="eQuest_Confirm", Value=1025)]
            eQuest_Confirm = 1025,
        }

  
		
        [Serializable, ProtoContract(Name="ProtoQuestList_Req")]
        public class ProtoQuestList_Req : IExtensible
        {
 		
            private int _req;
            private IExtension extensionObject;
			
            public ProtoQuestList_Req()
            {
            }
            
            /// <summary>
            /// IsRequired makes protobuf-net write req even when it is 0, and TwosComplement
            /// encodes it as a varint, so a negative value takes ten bytes.
            /// </summary>
            [ProtoMember(1, IsRequired=true, Name="req", DataFormat = DataFormat.TwosComplement)]
            public int req
            {
                get {  return this._req; }
                set {  this._req = value; }
            }

						
            /// <summary>
            /// Implemented explicitly, so the extension store can only be reached through an
            /// IExtensible reference.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

  
		
        [Serializable, ProtoContract(Name="ProtoQuestList_Res")]
        public class ProtoQuestList_Res : IExtensible
        {
 		

            
            /// <summary>
            /// Created once, readonly and without a setter, so protobuf-net adds decoded entries to
            /// this instance; if no entries arrive it is empty, not null.
            /// </summary>
            private readonly List<ProtoLobby_Quest.ProtoQuestList_Res.InnerQuestInfo> _quest_list = new List<ProtoLobby_Quest.ProtoQuestList_Res.InnerQuestInfo>();
            private ProtoResult.ProtoResultCode _result;
            private IExtension extensionObject;
			
            public ProtoQuestList_Res()
            {
            }
            

            /// <summary>
            /// The default format writes the enum's numeric value as a varint.
            /// </summary>
            [ProtoMember(1, IsRequired=true, Name="result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get {  return this._result; }
                set {  this._result = value; }
            }

            
            /// <summary>
            /// Repeated field: each InnerQuestInfo is written as a separate length-prefixed field-2
            /// entry, in list order.
            /// </summary>
            [ProtoMember(2, Name="quest_list", DataFormat = DataFormat.Default)]
            public List<ProtoLobby_Quest.ProtoQuestList_Res.InnerQuestInfo> quest_list
            {
                get { return this._quest_list; }
            }

						
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }


			

            [Serializable, ProtoContract(Name="InnerQuestInfo")]
            public class InnerQuestInfo : IExtensible
            {
 		
                private int _quest_index;
                private int _confirm;
                private IExtension extensionObject;
				
                public InnerQuestInfo()
                {
                }
                
                [ProtoMember(1, IsRequired=true, Name="quest_index", DataFormat = DataFormat.TwosComplement)]
                public int quest_index
                {
                    get {  return this._quest_index; }
                    set {  this._quest_index = value; }
                }
                
                /// <summary>
                /// Stored as an int rather than a bool, so any integer value round-trips unchanged.
                /// </summary>
                [ProtoMember(2, IsRequired=true, Name="confirm", DataFormat = DataFormat.TwosComplement)]
                public int confirm
                {
                    get {  return this._confirm; }
                    set {  this._confirm = value; }
                }

						
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                {
                    return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
                }
            }
        }
  
		
        [Serializable, ProtoContract(Name="ProtoQuestConfirm_Req")]
        public class ProtoQuestConfirm_Req : IExtensible
        {
 		
            private int _quest_index;
            private IExtension extensionObject;
			
            public ProtoQuestConfirm_Req()
            {
            }
            
            [ProtoMember(1, IsRequired=true, Name="quest_index", DataFormat = DataFormat.TwosComplement)]
            public int quest_index
            {
                get {  return this._quest_index; }
                set {  this._quest_index = value; }
            }

						
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }
  
		
        [Serializable, ProtoContract(Name="ProtoQuestConfirm_Res")]
        public class ProtoQuestConfirm_Res : IExtensible
        {
 		

            private ProtoResult.ProtoResultCode _result;
            /// <summary>
            /// Nullable, so that "not sent" can be told apart from 0; null means field 2 is absent.
            /// </summary>
            private int? _user_jewel_count;
            private IExtension extensionObject;
			
            public ProtoQuestConfirm_Res()
            {
            }
            

            [ProtoMember(1, IsRequired=true, Name="result", DataFormat = DataFormat.Default)]
            public ProtoResult.ProtoResultCode result
            {
                get {  return this._result; }
                set {  this._result = value; }
            }
            
            [ProtoMember(2, IsRequired=false, Name="user_jewel_count", DataFormat = DataFormat.TwosComplement)]
            public int user_jewel_count
            {
                // Returns 0 when nothing was received, so a caller must check
                // user_jewel_countSpecified to tell a missing count from a real 0.
                get { return this._user_jewel_count ?? default(int);}
                set { this._user_jewel_count = value; }
            }
            /// <summary>
            /// Hidden from designers and XmlSerializer; protobuf-net recognises the name pattern of
            /// this property.
            /// </summary>
            [Browsable(false), XmlIgnore]
            public bool user_jewel_countSpecified
            {
                get { return this._user_jewel_count != null; }
                set
                {
                    // Acts only when the requested state differs from the current one. For
                    // example, when the count is null and the property is set to true, the
                    // getter's 0 is stored. When the count is 7 and it is set to false, it becomes
                    // null. When the count is 7 and it is set to true, nothing changes.
                    if (value == (this._user_jewel_count == null))
                    {
                        this._user_jewel_count = value ? this.user_jewel_count : (int?)null;
                    }
                }
            }

						
            /// <summary>
            /// protobuf-net calls this method by name and skips field 2 when it returns false.
            /// </summary>
            private bool ShouldSerializeuser_jewel_count()
            {
                return this.user_jewel_countSpecified;
            }
            
            /// <summary>
            /// Called by name to put the count back into its not-specified state.
            /// </summary>
            private void Resetuser_jewel_count()
            {
                this.user_jewel_countSpecified = false;
            }

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
            }
        }

                
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

		
        /// <summary>
        /// Field 1 of the envelope; it is required, so it is written even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="packet_index", DataFormat = DataFormat.TwosComplement)]
        public int packet_index
        {
            get {  return this._packet_index; }
            set {  this._packet_index = value; }
        }
        
        /// <summary>
        /// Nothing here checks that the non-null payloads match packet_index; if several are set,
        /// all of them are written.
        /// </summary>
        [DefaultValue(null), ProtoMember(577, IsRequired=false, Name="proto_quest_list_req", DataFormat = DataFormat.Default)]
        public ProtoLobby_Quest.ProtoQuestList_Req proto_quest_list_req
        {
            get { return this._proto_quest_list_req; }
            set { this._proto_quest_list_req = value; }
        }
        
        [DefaultValue(null), ProtoMember(641, IsRequired=false, Name="proto_quest_list_res", DataFormat = DataFormat.Default)]
        public ProtoLobby_Quest.ProtoQuestList_Res proto_quest_list_res
        {
            get { return this._proto_quest_list_res; }
            set { this._proto_quest_list_res = value; }
        }
        
        [DefaultValue(null), ProtoMember(1089, IsRequired=false, Name="proto_quest_confirm_req", DataFormat = DataFormat.Default)]
        public ProtoLobby_Quest.ProtoQuestConfirm_Req proto_quest_confirm_req
        {
            get { return this._proto_quest_confirm_req; }
            set { this._proto_quest_confirm_req = value; }
        }
        
        [DefaultValue(null), ProtoMember(1153, IsRequired=false, Name="proto_quest_confirm_res", DataFormat = DataFormat.Default)]
        public ProtoLobby_Quest.ProtoQuestConfirm_Res proto_quest_confirm_res
        {
            get { return this._proto_quest_confirm_res; }
            set { this._proto_quest_confirm_res = value; }
        }
    }
}
