/*
 * Defines the protobuf-net wire contracts for replay traffic between client and lobby. One
 * envelope class carries an int packet_index and a set of payload properties, each null until set,
 * and every request or response travels as a nested message inside it. Nothing in the classes ties
 * packet_index to the payload that is filled, so whoever builds a message must keep the two in
 * step. Optional scalars in the header response keep a nullable backing field, so "not sent" can
 * be told apart from zero or empty.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoBufLobby_Replay {
    /// <summary>
    /// Envelope for every replay packet: protobuf-net writes packet_index as field 1 and then each
    /// non-null payload under its own field number, so if several payloads were set, all of them
    /// would be sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoLobby_Replay")]
    public class ProtoLobby_Replay : IExtensible {
        private int _packet_index;
        private ProtoReplayData_Req _proto_replay_data_req = null;
        private ProtoReplayDataHeader_Res _proto_replay_data_header_res = null;
        private ProtoReplayData_Res _proto_replay_data_res = null;
        private ProtoReplayShare_Req _proto_replay_share_req = null;
        private ProtoReplayShare_Res _proto_replay_share_res = null;

        /// <summary>
        /// The payload field numbers below line up with these values: a request sits at the index
        /// plus 64 and a response at the index plus 128. For example, eReplay_Data 513 gives 577
        /// for the request and 641 for the response, eReplay_Share 1537 gives 1601 and 1665, and
        /// eReplay_Data_Header 1025 plus 128 gives the header response at 1153.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"EnumPacketIndex")]
        public enum EnumPacketIndex {
            [global::ProtoBuf.ProtoEnum(Name = @"eReplay_Data", Value = 513)]
            eReplay_Data = 513,

            [global::ProtoBuf.ProtoEnum(Name = @"eReplay_Data_Header", Value = 1025)]
            eReplay_Data_Header = 1025,

            [global::ProtoBuf.ProtoEnum(Name = @"eReplay_Share", Value = 1537)]
            eReplay_Share = 1537
        }

        /// <summary>
        /// Declared as int rather than EnumPacketIndex, so callers cast, e.g.
        /// (int)EnumPacketIndex.eReplay_Share. Any int is accepted on read, including values
        /// outside the enum, and IsRequired means it is written even when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int packet_index {
            get { return _packet_index; }
            set { _packet_index = value;}
        }

        /// <summary>
        /// With DefaultValue(null) and a null field, protobuf-net skips this payload entirely. A
        /// non-null instance is written as a length-delimited sub-message under field 577, and it
        /// stays null after reading a message that lacks that field.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"proto_replay_data_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoReplayData_Req proto_replay_data_req {
            get { return _proto_replay_data_req; }
            set { _proto_replay_data_req = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name = @"proto_replay_data_header_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoReplayDataHeader_Res proto_replay_data_header_res {
            get { return _proto_replay_data_header_res; }
            set { _proto_replay_data_header_res = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(641, IsRequired = false, Name = @"proto_replay_data_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoReplayData_Res proto_replay_data_res {
            get { return _proto_replay_data_res; }
            set { _proto_replay_data_res = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name = @"proto_replay_share_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoReplayShare_Req proto_replay_share_req {
            get { return _proto_replay_share_req; }
            set { _proto_replay_share_req = value; }
        }

        [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1665, IsRequired = false, Name = @"proto_replay_share_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoReplayShare_Res proto_replay_share_res {
            get { return _proto_replay_share_res; }
            set { _proto_replay_share_res = value; }
        }
        /// <summary>
        /// Holds wire fields that no property here maps, so they survive a read and are written
        /// back out. Each nested message keeps its own such field; none is shared with the
        /// envelope.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Recording description serialized with players as repeated field 1 and four required
        /// scalars at fields 2 to 5. The required ints are always written, so an unset one goes out
        /// as 0.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoRecordingHeader")]
        public class ProtoRecordingHeader : IExtensible {
            private int _total_turn_count;
            private string _write_date_time;
            private int _winner_array_index;
            private int _battle_type;
            /// <summary>
            /// Readonly with a get-only property: protobuf-net fills it by adding to this same
            /// list, so callers add players rather than replace the list. Merging a second message
            /// into the same instance appends to the earlier entries.
            /// </summary>
            private readonly List<InnerPlayerInfo> _players = new List<InnerPlayerInfo>();

            [global::ProtoBuf.ProtoMember(1, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<global::ProtoBufLobby_Replay.ProtoLobby_Replay.ProtoRecordingHeader.InnerPlayerInfo> players {
                get { return _players; }
            }
            
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"total_turn_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_turn_count {
                get { return _total_turn_count; }
                set { _total_turn_count = value; }
            }
            
            /// <summary>
            /// Carried as a plain string; nothing here parses or checks its format.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"write_date_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string write_date_time {
                get { return _write_date_time; }
                set { _write_date_time = value; }
            }
            
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"winner_array_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int winner_array_index {
                get { return _winner_array_index; }
                set { _winner_array_index = value; }
            }
            
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int battle_type {
                get { return _battle_type; }
                set { _battle_type = value; }
            }
            private IExtension extensionObject;

            /// <summary>
            /// Explicit IExtensible implementation, reachable only through an IExtensible
            /// reference. With createIfMissing false it can return null when no unknown fields were
            /// read.
            /// </summary>
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}

            /// <summary>
            /// Per-player entry in players; each instance is written as a length-delimited
            /// sub-message, and list order is kept.
            /// </summary>
            [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InnerPlayerInfo")]
            public class InnerPlayerInfo : IExtensible {
                private string _uuid;
                private string _global_uuid;
                /// <summary>
                /// Repeated string field 3, with one wire entry per string. An empty list writes
                /// nothing and reads back as empty, never null.
                /// </summary>
                private readonly List<string> _card_indices = new List<string>();

                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string uuid {
                    get { return _uuid; }
                    set { _uuid = value;}
                }
                
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"global_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string global_uuid {
                    get { return _global_uuid; }
                    set { _global_uuid = value;}
                }
                
                [global::ProtoBuf.ProtoMember(3, Name = @"card_indices", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<string> card_indices {
                    get { return _card_indices; }
                }

                private IExtension extensionObject;

                IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
            }
        }
        
        /// <summary>
        /// Holds only the required identifier. ProtoReplayShare_Req has the same shape at the same
        /// field number, so the two are told apart only by the envelope field that carries them.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoReplayData_Req")]
        public class ProtoReplayData_Req : IExtensible {
            private int _identifier;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"identifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int identifier {
                get { return _identifier; }
                set { _identifier = value;}
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Header response: result is always written, while the three optional fields use nullable
        /// backing fields, so an unset field is left off the wire and reads back as 0 or an empty
        /// string.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoReplayDataHeader_Res")]
        public class ProtoReplayDataHeader_Res : IExtensible {
            private ProtoResult.ProtoResultCode _result;
            private int? _total_size = null;
            private int? _option = null;
            private string _file_extension = null;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result {
                get { return _result; }
                set { _result = value;}
            }

            /// <summary>
            /// Getter returns 0 when unset, so total_size alone cannot tell a zero size from an
            /// absent one; total_sizeSpecified tells them apart. Any assignment, even of 0, marks
            /// the field as set, and a negative value would take ten bytes as a varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"total_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int total_size {
                get { return _total_size ?? 0; }
                set { _total_size = value;}
            }

            /// <summary>
            /// Setter acts only when the requested state differs from the current one. Setting true
            /// on an unset field stores the getter's 0, so zero is then sent, and setting false
            /// clears the field to null. Asking for the state it already has changes nothing, so
            /// setting true on a field holding 42 keeps 42.
            /// </summary>
            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool total_sizeSpecified { 
                get { return (_total_size != null);}
                set {
                    if(value == (_total_size == null)) {
                        _total_size = value ? this.total_size : (int?)null;
                    }
                }
            }

            /// <summary>
            /// protobuf-net matches ShouldSerializetotal_size to the property by name, and the
            /// Reset method follows the same naming convention, so both must be renamed along with
            /// the property.
            /// </summary>
            private bool ShouldSerializetotal_size() { return total_sizeSpecified; }
            private void Resettotal_size() { total_sizeSpecified = false; }
            
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int option {
                get { return _option ?? 0; }
                set { _option = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool optionSpecified { 
                get { return (_option != null);}
                set {
                    if(value == (_option == null)) {
                        _option = value ? this.option : (int?)null;
                    }
                }
            }

            private bool ShouldSerializeoption() { return optionSpecified; }
            private void Resetoption() { optionSpecified = false; }
            
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"file_extension", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string file_extension {
                // Unset reads as an empty string rather than null, so this getter never returns
                // null. Assigning null still clears the field, exactly as file_extensionSpecified
                // = false would.
                get { return _file_extension ?? ""; }
                set { _file_extension = value;}
            }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool file_extensionSpecified { 
                get { return (_file_extension != null);}
                set {
                    if(value == (_file_extension == null)) {
                        _file_extension = value ? this.file_extension : null;
                    }
                }
            }

            private bool ShouldSerializefile_extension() { return file_extensionSpecified; }
            private void Resetfile_extension() { file_extensionSpecified = false; }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// One chunk of recording bytes, with all three fields required and always written. Nothing
        /// in the class ties current_size to recording_data.Length or offset to the header's
        /// total_size.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoReplayData_Res")]
        public class ProtoReplayData_Res : IExtensible {
            private int _current_size;
            private int _offset;
            private byte[] _recording_data;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"current_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int current_size {
                get { return _current_size; }
                set { _current_size = value;}
            }
            
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"offset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int offset {
                get { return _offset; }
                set { _offset = value;}
            }
            
            /// <summary>
            /// Written as length-delimited bytes; the property hands back the same array reference
            /// it was given.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"recording_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public byte[] recording_data {
                get { return _recording_data; }
                set { _recording_data = value;}
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoReplayShare_Req")]
        public class ProtoReplayShare_Req : IExtensible {
            private int _identifier;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"identifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int identifier {
                get { return _identifier; }
                set { _identifier = value;}
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Carries only the result code, which is always written because it is required.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ProtoReplayShare_Res")]
        public class ProtoReplayShare_Res : IExtensible {
            private ProtoResult.ProtoResultCode _result;

            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public ProtoResult.ProtoResultCode result {
                get { return _result; }
                set { _result = value;}
            }
            private IExtension extensionObject;

            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
        }
        
        /// <summary>
        /// Envelope's own extension holder: unknown top-level fields, such as payload field numbers
        /// not declared above, are kept here and written back out.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
