/*
 * Defines the protobuf-net wire contracts for game-room lobby traffic. ProtoLobby_GameRoom is one
 * envelope: it holds a packet_index and up to seven payload fields, which cover the member list,
 * room exit, game start and game continue. Callers are expected to fill exactly one payload, but
 * nothing here ties packet_index to the populated field, so the sender must keep the two in step.
 * The nested classes only store data. Optional scalars and strings use nullable backing fields, so
 * "absent" differs from zero or empty. Repeated members are read-only lists filled in place. Every
 * class keeps an IExtensible extension object, so fields unknown to this contract are kept through
 * a read and re-write.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoGameRoom
{
	/// <summary>
	/// Envelope for every room message. packet_index is always serialized. Each payload field is a
	/// sub-message that is written only when non-null, so an envelope with all payloads null
	/// carries just the index. ProtoContinueGame_Res embeds a whole ProtoStartGame_Res, so a
	/// continue reply nests two levels deep inside this envelope.
	/// </summary>
	[System.Serializable, ProtoContract(Name=@"ProtoLobby_GameRoom")]
	public class ProtoLobby_GameRoom : IExtensible
	{
		
		/// <summary>
		/// Plain int, not nullable. An envelope built without setting it still sends 0, because the
		/// member is required.
		/// </summary>
		private int _packet_index;
		/// <summary>
		/// Every payload field starts null. Null is how the serializer knows to skip the field, so
		/// assigning an empty instance instead still writes a zero-length sub-message.
		/// </summary>
		private ProtoLobby_GameRoom.ProtoMemberList_Req_v14 _proto_member_list_req_v14 = null;
		private ProtoLobby_GameRoom.ProtoMemberList_Res_v14 _proto_member_list_res_v14 = null;
		private ProtoLobby_GameRoom.ProtoExitRoom_Req _proto_exit_room_req = null;
		private ProtoLobby_GameRoom.ProtoExitRoom_Noti _proto_exit_room_res = null;
		private ProtoLobby_GameRoom.ProtoStartGame_Req _proto_start_game_req = null;
		private ProtoLobby_GameRoom.ProtoStartGame_Res _proto_start_game_res = null;
		private ProtoLobby_GameRoom.ProtoContinueGame_Res _proto_continue_game_res = null;
		
		/// <summary>
		/// IsRequired forces this field onto the wire even when it is 0. TwosComplement encodes it
		/// as a plain varint, so a negative index would cost ten bytes. The property is typed int,
		/// not EnumPacketIndex, so enum members must be cast when assigned or compared.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}
		
		/// <summary>
		/// Tag 1090 is 64 above eMember_List_v14 (1026). The same offset of 64 links eExit_Room
		/// (1537) to 1601 and eStart_Game (2049) to 2113. Keeping this spacing for new fields is a
		/// choice only, since the serializer does not check it.
		/// </summary>
		[ProtoMember(1090, IsRequired = false, Name=@"proto_member_list_req_v14", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoLobby_GameRoom.ProtoMemberList_Req_v14 proto_member_list_req_v14
		{
			get { return _proto_member_list_req_v14; }
			set { _proto_member_list_req_v14 = value; }
		}
		
		/// <summary>
		/// Tag 1154 is 128 above eMember_List_v14 (1026). The response-side tags 1665, 2177 and
		/// 2689 follow the same +128 offset from their enum values.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1154, IsRequired = false, Name=@"proto_member_list_res_v14", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoMemberList_Res_v14 proto_member_list_res_v14
		{
			get { return _proto_member_list_res_v14; }
			set { _proto_member_list_res_v14 = value; }
		}
		
		[DefaultValue(null)]
		[ProtoMember(1601, IsRequired = false, Name=@"proto_exit_room_req", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoExitRoom_Req proto_exit_room_req
		{
			get { return _proto_exit_room_req; }
			set { _proto_exit_room_req = value; }
		}
		
		/// <summary>
		/// This property holds a ProtoExitRoom_Noti, not a response class, even though its name
		/// ends in _res. Code that reads it must use the Noti type's members, which are result and
		/// user_game_uuid.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1665, IsRequired = false, Name=@"proto_exit_room_res", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoExitRoom_Noti proto_exit_room_res
		{
			get { return _proto_exit_room_res; }
			set { _proto_exit_room_res = value; }
		}
		
		/// <summary>
		/// Only the start-game pair has both a request and a response field here.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(2113, IsRequired = false, Name=@"proto_start_game_req", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoStartGame_Req proto_start_game_req
		{
			get { return _proto_start_game_req; }
			set { _proto_start_game_req = value; }
		}
		
		[DefaultValue(null)]
		[ProtoMember(2177, IsRequired = false, Name=@"proto_start_game_res", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoStartGame_Res proto_start_game_res
		{
			get { return _proto_start_game_res; }
			set { _proto_start_game_res = value; }
		}
		
		/// <summary>
		/// The continue path has only a response field (2689 = 2561 + 128); the envelope defines no
		/// continue request payload.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(2689, IsRequired = false, Name=@"proto_continue_game_res", DataFormat = DataFormat.Default)]
		public ProtoLobby_GameRoom.ProtoContinueGame_Res proto_continue_game_res
		{
			get { return _proto_continue_game_res; }
			set { _proto_continue_game_res = value; }
		}
		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing true. That happens when a
		/// read meets a field number not declared on this class, and the unknown bytes are parked
		/// here.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// The explicit interface implementation keeps GetExtensionObject off the public surface.
		/// Extensible.GetExtensionObject allocates into the ref field only when createIfMissing is
		/// true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		/// <summary>
		/// Values that may be stored in packet_index, one per message family. Because the property
		/// is an int, a value that is not listed here still deserializes without error.
		/// </summary>
		[ProtoContract(Name=@"EnumPacketIndex")]
		public enum EnumPacketIndex
			
		{
			
			[ProtoEnum(Name=@"eMember_List_v14", Value=1026)]
			eMember_List_v14 = 1026,
			
			[ProtoEnum(Name=@"eExit_Room", Value=1537)]
			eExit_Room = 1537,
			
			[ProtoEnum(Name=@"eStart_Game", Value=2049)]
			eStart_Game = 2049,
			
			[ProtoEnum(Name=@"eContinue_Game", Value=2561)]
			eContinue_Game = 2561
		}
		
	
		/// <summary>
		/// Member-list request. It carries a single required int and nothing else.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoMemberList_Req_v14")]
		public class ProtoMemberList_Req_v14 : IExtensible
		{
			
			private int _req;
			
			/// <summary>
			/// Required, so even req = 0 is written. An encoded request is therefore never zero
			/// bytes: tag 1 plus a varint 0 makes two bytes.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = DataFormat.TwosComplement)]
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
		/// Member-list response: a required result code followed by zero or more member entries.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoMemberList_Res_v14")]
		public class ProtoMemberList_Res_v14 : IExtensible
		{
			
			private ProtoResult.ProtoResultCode _result;
			/// <summary>
			/// Created once per instance and never replaced; there is no setter. Deserialization
			/// appends to this list, so callers fill it with Add and must Clear it before reusing
			/// an instance.
			/// </summary>
			private readonly List<ProtoLobby_GameRoom.ProtoMemberList_Res_v14.InnerMemberInfo> _member_list = new List<ProtoLobby_GameRoom.ProtoMemberList_Res_v14.InnerMemberInfo>();
			
			[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			/// <summary>
			/// Repeated field with one length-delimited InnerMemberInfo per element. An empty list
			/// writes nothing, and a reader then sees an empty list, never null.
			/// </summary>
			[ProtoMember(2, Name=@"member_list", DataFormat = DataFormat.Default)]
			public List<ProtoLobby_GameRoom.ProtoMemberList_Res_v14.InnerMemberInfo> member_list
			{
				get { return _member_list; }
			}
				/// <summary>
				/// Holds unknown fields for this class only; nested InnerMemberInfo entries keep
				/// their own.
				/// </summary>
				private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
				/// <summary>
				/// One room member. All seven fields are optional and tracked for presence, so a
				/// partial entry (for example, name only) round-trips without inventing zeros for
				/// the rest.
				/// </summary>
				[System.Serializable, ProtoContract(Name=@"InnerMemberInfo")]
				public class InnerMemberInfo : IExtensible
				{
					
					/// <summary>
					/// A null backing value means "not sent". The strings and the nullable ints
					/// below follow the same rule.
					/// </summary>
					private string _member_name;
					private string _clan_name;
					private int? _hero_job;
					private int? _hero_skin;
					private int? _trophy;
					private int? _flag;
					private string _game_uuid;
					
					[ProtoMember(1, IsRequired = false, Name=@"member_name", DataFormat = DataFormat.Default)]
					public string member_name
					{
						// Returns "" when unset, so this getter cannot tell an absent name from an
						// empty one. Check member_nameSpecified when the difference matters.
						get { return _member_name ?? ""; }
						set { _member_name = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool member_nameSpecified { get { return _member_name != null; } set { if (value == (_member_name==null)) _member_name = value ? this.member_name : (string)null; } }
					/// <summary>
					/// protobuf-net calls ShouldSerializeX and skips field X when it returns false.
					/// ResetX clears presence through the Specified setter, so both share one rule.
					/// </summary>
					private bool ShouldSerializemember_name() { return member_nameSpecified; }
					private void Resetmember_name() { member_nameSpecified = false; }
					
					[ProtoMember(2, IsRequired = false, Name=@"clan_name", DataFormat = DataFormat.Default)]
					public string clan_name
					{
						get { return _clan_name ?? ""; }
						set { _clan_name = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool clan_nameSpecified { get { return _clan_name != null; } set { if (value == (_clan_name==null)) _clan_name = value ? this.clan_name : (string)null; } }
					private bool ShouldSerializeclan_name() { return clan_nameSpecified; }
					private void Resetclan_name() { clan_nameSpecified = false; }
					
					[ProtoMember(3, IsRequired = false, Name=@"hero_job", DataFormat = DataFormat.TwosComplement)]
					public int hero_job
					{
						// Reads 0 whether the field was sent as 0 or never sent. Writing hero_job
						// = 0 marks it present, and 0 then goes on the wire.
						get { return _hero_job ?? default(int); }
						set { _hero_job = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_jobSpecified
					{
						get { return _hero_job != null; }
						// Trace: on a fresh instance, hero_jobSpecified = true stores
						// this.hero_job, which is default(int) = 0. The field is now serialized as
						// 0. Setting false afterwards returns it to null and drops it from output.
						set { if (value == (_hero_job== null)) _hero_job = value ? this.hero_job : (int?)null; }
					}
					private bool ShouldSerializehero_job() { return hero_jobSpecified; }
					private void Resethero_job() { hero_jobSpecified = false; }
					
					[ProtoMember(4, IsRequired = false, Name=@"hero_skin", DataFormat = DataFormat.TwosComplement)]
					public int hero_skin
					{
						get { return _hero_skin ?? default(int); }
						set { _hero_skin = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool hero_skinSpecified
					{
						get { return _hero_skin != null; }
						set { if (value == (_hero_skin== null)) _hero_skin = value ? this.hero_skin : (int?)null; }
					}
					private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
					private void Resethero_skin() { hero_skinSpecified = false; }
					
					[ProtoMember(5, IsRequired = false, Name=@"trophy", DataFormat = DataFormat.TwosComplement)]
					public int trophy
					{
						get { return _trophy ?? default(int); }
						set { _trophy = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool trophySpecified
					{
						get { return _trophy != null; }
						set { if (value == (_trophy== null)) _trophy = value ? this.trophy : (int?)null; }
					}
					private bool ShouldSerializetrophy() { return trophySpecified; }
					private void Resettrophy() { trophySpecified = false; }
					
					[ProtoMember(6, IsRequired = false, Name=@"flag", DataFormat = DataFormat.TwosComplement)]
					public int flag
					{
						get { return _flag ?? default(int); }
						set { _flag = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool flagSpecified
					{
						get { return _flag != null; }
						set { if (value == (_flag== null)) _flag = value ? this.flag : (int?)null; }
					}
					private bool ShouldSerializeflag() { return flagSpecified; }
					private void Resetflag() { flagSpecified = false; }
					
					/// <summary>
					/// Optional string identifier for the member. It is treated like every other
					/// optional string: "" when unset, presence in game_uuidSpecified.
					/// </summary>
					[ProtoMember(7, IsRequired = false, Name=@"game_uuid", DataFormat = DataFormat.Default)]
					public string game_uuid
					{
						get { return _game_uuid ?? ""; }
						set { _game_uuid = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool game_uuidSpecified { get { return _game_uuid != null; } set { if (value == (_game_uuid==null)) _game_uuid = value ? this.game_uuid : (string)null; } }
					private bool ShouldSerializegame_uuid() { return game_uuidSpecified; }
					private void Resetgame_uuid() { game_uuidSpecified = false; }
					private IExtension extensionObject;

					IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}
				
		}
		
	
		/// <summary>
		/// Exit-room request. Its only content is a required int, mirroring the member-list
		/// request.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoExitRoom_Req")]
		public class ProtoExitRoom_Req : IExtensible
		{
			
			private int _req;
			
			/// <summary>
			/// Required, so it is always emitted, even at 0.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"req", DataFormat = DataFormat.TwosComplement)]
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
		/// Exit-room message carried in the envelope's proto_exit_room_res field. It has a required
		/// result plus an optional user identifier.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoExitRoom_Noti")]
		public class ProtoExitRoom_Noti : IExtensible
		{
			
			private ProtoResult.ProtoResultCode _result;
			private string _user_game_uuid;
			
			[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			/// <summary>
			/// Optional. An absent value reads as "", so a receiver needs user_game_uuidSpecified
			/// to tell "no user given" from an empty id.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name=@"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid ?? ""; }
				set { _user_game_uuid = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool user_game_uuidSpecified { get { return _user_game_uuid != null; } set { if (value == (_user_game_uuid==null)) _user_game_uuid = value ? this.user_game_uuid : (string)null; } }
			private bool ShouldSerializeuser_game_uuid() { return user_game_uuidSpecified; }
			private void Resetuser_game_uuid() { user_game_uuidSpecified = false; }
			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	
		/// <summary>
		/// Start-game request: a required battle type and an optional stage number.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoStartGame_Req")]
		public class ProtoStartGame_Req : IExtensible
		{
			
			private ProtoCommon.EnumBattleType _play_type;
			private int? _stage;
			
			/// <summary>
			/// The enum is written as a varint, and being required, it is sent even when it holds
			/// the enum's zero value.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name=@"play_type", DataFormat = DataFormat.TwosComplement)]
			public ProtoCommon.EnumBattleType play_type
			{
				get { return _play_type; }
				set { _play_type = value; }
			}
			
			/// <summary>
			/// Optional. Reading it on a request that never set it returns 0, the same as an
			/// explicit stage 0; only stageSpecified separates the two.
			/// </summary>
			[ProtoMember(2, IsRequired = false, Name=@"stage", DataFormat = DataFormat.TwosComplement)]
			public int stage
			{
				get { return _stage ?? default(int); }
				set { _stage = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool stageSpecified
			{
				get { return _stage != null; }
				set { if (value == (_stage== null)) _stage = value ? this.stage : (int?)null; }
			}
			private bool ShouldSerializestage() { return stageSpecified; }
			private void Resetstage() { stageSpecified = false; }
			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	
		/// <summary>
		/// Start-game response. Beyond the required result, every field is optional or repeated. A
		/// failure reply can therefore hold only result, and every other getter then returns "", 0,
		/// the zero enum member or an empty list.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoStartGame_Res")]
		public class ProtoStartGame_Res : IExtensible
		{
			
			private ProtoResult.ProtoResultCode _result;
			/// <summary>
			/// Kept as a string. This class does no parsing or format check on it.
			/// </summary>
			private string _server_time;
			private string _first_turn_game_uuid;
			/// <summary>
			/// Per-player setup list, filled in place like the other read-only lists.
			/// Deserialization appends, so a reused instance must be cleared first.
			/// </summary>
			private readonly List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo> _user_info = new List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo>();
			private string _map_index;
			/// <summary>
			/// Nullable, so an absent mode is told apart from the enum's zero member, which is what
			/// play_mode returns when unset.
			/// </summary>
			private ProtoCommon.EnumBattleType? _play_mode;
			private int? _limit_turn;
			/// <summary>
			/// Plain ints with no meaning assigned in this class; order is kept as received.
			/// </summary>
			private readonly List<int> _stage_param = new List<int>();
			
			[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			[ProtoMember(2, IsRequired = false, Name=@"server_time", DataFormat = DataFormat.Default)]
			public string server_time
			{
				get { return _server_time ?? ""; }
				set { _server_time = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool server_timeSpecified { get { return _server_time != null; } set { if (value == (_server_time==null)) _server_time = value ? this.server_time : (string)null; } }
			private bool ShouldSerializeserver_time() { return server_timeSpecified; }
			private void Resetserver_time() { server_timeSpecified = false; }
			
			/// <summary>
			/// Optional string naming the first-turn player. This class does not check that it
			/// matches any game_uuid in user_info.
			/// </summary>
			[ProtoMember(3, IsRequired = false, Name=@"first_turn_game_uuid", DataFormat = DataFormat.Default)]
			public string first_turn_game_uuid
			{
				get { return _first_turn_game_uuid ?? ""; }
				set { _first_turn_game_uuid = value; }
			}
			[global::System.Xml.Serialization.XmlIgnore]
			[global::System.ComponentModel.Browsable(false)]
			public bool first_turn_game_uuidSpecified { get { return _first_turn_game_uuid != null; } set { if (value == (_first_turn_game_uuid==null)) _first_turn_game_uuid = value ? this.first_turn_game_uuid : (string)null; } }
			private bool ShouldSerializefirst_turn_game_uuid() { return first_turn_game_uuidSpecified; }
			private void Resetfirst_turn_game_uuid() { first_turn_game_uuidSpecified = false; }
			
			/// <summary>
			/// Repeated InnerArenaUserInfo entries. Each one carries its own units and cards lists,
			/// so one response nests three levels of messages.
			/// </summary>
			[ProtoMember(4, Name=@"user_info", DataFormat = DataFormat.Default)]
			public List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo> user_info
			{
				get { return _user_info; }
			}
			
			[ProtoMember(5, IsRequired = false, Name=@"map_index", DataFormat = DataFormat.Default)]
			public string map_index
			{
				get { return _map_index ?? ""; }
				set { _map_index = value; }
			}
			[global::System.ComponentModel.Browsable(false)]
			[global::System.Xml.Serialization.XmlIgnore]
			public bool map_indexSpecified { get { return _map_index != null; } set { if (value == (_map_index==null)) _map_index = value ? this.map_index : (string)null; } }
			private bool ShouldSerializemap_index() { return map_indexSpecified; }
			private void Resetmap_index() { map_indexSpecified = false; }
			
			[ProtoMember(6, IsRequired = false, Name=@"play_mode", DataFormat = DataFormat.TwosComplement)]
			public ProtoCommon.EnumBattleType play_mode
			{
				// Falls back to default(ProtoCommon.EnumBattleType), the member with value 0, when
				// the server omitted the field.
				get { return _play_mode ?? default(ProtoCommon.EnumBattleType); }
				set { _play_mode = value; }
			}
			[global::System.ComponentModel.Browsable(false)]
			[global::System.Xml.Serialization.XmlIgnore]
			public bool play_modeSpecified
			{
				get { return _play_mode != null; }
				// Same presence rule as the int fields, with the nullable enum as backing store.
				// Setting true on an unset field fixes it at the zero member.
				set { if (value == (_play_mode== null)) _play_mode = value ? this.play_mode : (ProtoCommon.EnumBattleType?)null; }
			}
			private bool ShouldSerializeplay_mode() { return play_modeSpecified; }
			private void Resetplay_mode() { play_modeSpecified = false; }
			
			[ProtoMember(7, IsRequired = false, Name=@"limit_turn", DataFormat = DataFormat.TwosComplement)]
			public int limit_turn
			{
				// Returns 0 when absent. A caller that treats 0 as "no limit" cannot tell it from
				// an explicit 0 without limit_turnSpecified.
				get { return _limit_turn ?? default(int); }
				set { _limit_turn = value; }
			}
			[global::System.ComponentModel.Browsable(false)]
			[global::System.Xml.Serialization.XmlIgnore]
			public bool limit_turnSpecified
			{
				get { return _limit_turn != null; }
				set { if (value == (_limit_turn== null)) _limit_turn = value ? this.limit_turn : (int?)null; }
			}
			private bool ShouldSerializelimit_turn() { return limit_turnSpecified; }
			private void Resetlimit_turn() { limit_turnSpecified = false; }
			
			/// <summary>
			/// Repeated int with TwosComplement. Since IsPacked is not set, each entry is written
			/// as its own tagged varint, so three values cost three tags.
			/// </summary>
			[ProtoMember(8, Name=@"stage_param", DataFormat = DataFormat.TwosComplement)]
			public List<int> stage_param
			{
				get { return _stage_param; }
			}
				/// <summary>
				/// Per-instance storage for unknown fields; the nested user entries keep their own.
				/// </summary>
				private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
				/// <summary>
				/// One player's starting state: identity strings, resource caps and starting
				/// amounts, hero stats, and the units and cards lists. Every scalar is optional
				/// with the same nullable-backed presence tracking.
				/// </summary>
				[System.Serializable, ProtoContract(Name=@"InnerArenaUserInfo")]
				public class InnerArenaUserInfo : IExtensible
				{
					
					private string _game_uuid;
					/// <summary>
					/// Stored and sent separately from _game_uuid. The class does not derive one
					/// from the other.
					/// </summary>
					private string _shorter_uuid;
					private int? _array_index;
					private int? _max_elixir;
					private int? _first_elixir;
					private int? _max_spell_point;
					private int? _first_spell_point;
					private int? _hero_cur_hp;
					private int? _hero_max_hp;
					private int? _hero_job;
					private int? _hero_skin;
					private string _hero_uuid;
					private string _user_id;
					/// <summary>
					/// Both lists start empty and are never reassigned; deserialization appends
					/// entries in wire order.
					/// </summary>
					private readonly List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerUnitInfo> _units = new List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerUnitInfo>();
					private readonly List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerCardInfo> _cards = new List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerCardInfo>();
					
					[ProtoMember(1, IsRequired = false, Name=@"game_uuid", DataFormat = DataFormat.Default)]
					public string game_uuid
					{
						get { return _game_uuid ?? ""; }
						set { _game_uuid = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool game_uuidSpecified { get { return _game_uuid != null; } set { if (value == (_game_uuid==null)) _game_uuid = value ? this.game_uuid : (string)null; } }
					private bool ShouldSerializegame_uuid() { return game_uuidSpecified; }
					private void Resetgame_uuid() { game_uuidSpecified = false; }
					
					[ProtoMember(2, IsRequired = false, Name=@"shorter_uuid", DataFormat = DataFormat.Default)]
					public string shorter_uuid
					{
						get { return _shorter_uuid ?? ""; }
						set { _shorter_uuid = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool shorter_uuidSpecified { get { return _shorter_uuid != null; } set { if (value == (_shorter_uuid==null)) _shorter_uuid = value ? this.shorter_uuid : (string)null; } }
					private bool ShouldSerializeshorter_uuid() { return shorter_uuidSpecified; }
					private void Resetshorter_uuid() { shorter_uuidSpecified = false; }
					
					/// <summary>
					/// Optional int. It reads 0 when absent, which is also a valid-looking index,
					/// so check array_indexSpecified before relying on it.
					/// </summary>
					[ProtoMember(3, IsRequired = false, Name=@"array_index", DataFormat = DataFormat.TwosComplement)]
					public int array_index
					{
						get { return _array_index ?? default(int); }
						set { _array_index = value; }
					}
					[global::System.Xml.Serialization.XmlIgnore]
					[global::System.ComponentModel.Browsable(false)]
					public bool array_indexSpecified
					{
						get { return _array_index != null; }
						set { if (value == (_array_index== null)) _array_index = value ? this.array_index : (int?)null; }
					}
					private bool ShouldSerializearray_index() { return array_indexSpecified; }
					private void Resetarray_index() { array_indexSpecified = false; }
					
					/// <summary>
					/// The max and first values for elixir and spell points are independent fields.
					/// Nothing here checks that first_elixir is at most max_elixir, or the same for
					/// spell points.
					/// </summary>
					[ProtoMember(4, IsRequired = false, Name=@"max_elixir", DataFormat = DataFormat.TwosComplement)]
					public int max_elixir
					{
						get { return _max_elixir ?? default(int); }
						set { _max_elixir = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool max_elixirSpecified
					{
						get { return _max_elixir != null; }
						set { if (value == (_max_elixir== null)) _max_elixir = value ? this.max_elixir : (int?)null; }
					}
					private bool ShouldSerializemax_elixir() { return max_elixirSpecified; }
					private void Resetmax_elixir() { max_elixirSpecified = false; }
					
					[ProtoMember(5, IsRequired = false, Name=@"first_elixir", DataFormat = DataFormat.TwosComplement)]
					public int first_elixir
					{
						get { return _first_elixir ?? default(int); }
						set { _first_elixir = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool first_elixirSpecified
					{
						get { return _first_elixir != null; }
						set { if (value == (_first_elixir== null)) _first_elixir = value ? this.first_elixir : (int?)null; }
					}
					private bool ShouldSerializefirst_elixir() { return first_elixirSpecified; }
					private void Resetfirst_elixir() { first_elixirSpecified = false; }
					
					[ProtoMember(6, IsRequired = false, Name=@"max_spell_point", DataFormat = DataFormat.TwosComplement)]
					public int max_spell_point
					{
						get { return _max_spell_point ?? default(int); }
						set { _max_spell_point = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool max_spell_pointSpecified
					{
						get { return _max_spell_point != null; }
						set { if (value == (_max_spell_point== null)) _max_spell_point = value ? this.max_spell_point : (int?)null; }
					}
					private bool ShouldSerializemax_spell_point() { return max_spell_pointSpecified; }
					private void Resetmax_spell_point() { max_spell_pointSpecified = false; }
					
					[ProtoMember(7, IsRequired = false, Name=@"first_spell_point", DataFormat = DataFormat.TwosComplement)]
					public int first_spell_point
					{
						get { return _first_spell_point ?? default(int); }
						set { _first_spell_point = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool first_spell_pointSpecified
					{
						get { return _first_spell_point != null; }
						set { if (value == (_first_spell_point== null)) _first_spell_point = value ? this.first_spell_point : (int?)null; }
					}
					private bool ShouldSerializefirst_spell_point() { return first_spell_pointSpecified; }
					private void Resetfirst_spell_point() { first_spell_pointSpecified = false; }
					
					/// <summary>
					/// hero_cur_hp and hero_max_hp are separate optional ints with no cross-check.
					/// A sender may set one without the other, and the missing one then reads 0.
					/// </summary>
					[ProtoMember(8, IsRequired = false, Name=@"hero_cur_hp", DataFormat = DataFormat.TwosComplement)]
					public int hero_cur_hp
					{
						get { return _hero_cur_hp ?? default(int); }
						set { _hero_cur_hp = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_cur_hpSpecified
					{
						get { return _hero_cur_hp != null; }
						set { if (value == (_hero_cur_hp== null)) _hero_cur_hp = value ? this.hero_cur_hp : (int?)null; }
					}
					private bool ShouldSerializehero_cur_hp() { return hero_cur_hpSpecified; }
					private void Resethero_cur_hp() { hero_cur_hpSpecified = false; }
					
					[ProtoMember(9, IsRequired = false, Name=@"hero_max_hp", DataFormat = DataFormat.TwosComplement)]
					public int hero_max_hp
					{
						get { return _hero_max_hp ?? default(int); }
						set { _hero_max_hp = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_max_hpSpecified
					{
						get { return _hero_max_hp != null; }
						set { if (value == (_hero_max_hp== null)) _hero_max_hp = value ? this.hero_max_hp : (int?)null; }
					}
					private bool ShouldSerializehero_max_hp() { return hero_max_hpSpecified; }
					private void Resethero_max_hp() { hero_max_hpSpecified = false; }
					
					/// <summary>
					/// Same tag name as InnerMemberInfo.hero_job, but a different field number (10
					/// here, 3 there). The two classes are separate contracts, and their numbers
					/// need not match.
					/// </summary>
					[ProtoMember(10, IsRequired = false, Name=@"hero_job", DataFormat = DataFormat.TwosComplement)]
					public int hero_job
					{
						get { return _hero_job ?? default(int); }
						set { _hero_job = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_jobSpecified
					{
						get { return _hero_job != null; }
						set { if (value == (_hero_job== null)) _hero_job = value ? this.hero_job : (int?)null; }
					}
					private bool ShouldSerializehero_job() { return hero_jobSpecified; }
					private void Resethero_job() { hero_jobSpecified = false; }
					
					[ProtoMember(11, IsRequired = false, Name=@"hero_skin", DataFormat = DataFormat.TwosComplement)]
					public int hero_skin
					{
						get { return _hero_skin ?? default(int); }
						set { _hero_skin = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_skinSpecified
					{
						get { return _hero_skin != null; }
						set { if (value == (_hero_skin== null)) _hero_skin = value ? this.hero_skin : (int?)null; }
					}
					private bool ShouldSerializehero_skin() { return hero_skinSpecified; }
					private void Resethero_skin() { hero_skinSpecified = false; }
					
					/// <summary>
					/// Optional string kept apart from hero_job and hero_skin. All three may be
					/// present or absent on their own.
					/// </summary>
					[ProtoMember(12, IsRequired = false, Name=@"hero_uuid", DataFormat = DataFormat.Default)]
					public string hero_uuid
					{
						get { return _hero_uuid ?? ""; }
						set { _hero_uuid = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool hero_uuidSpecified { get { return _hero_uuid != null; } set { if (value == (_hero_uuid==null)) _hero_uuid = value ? this.hero_uuid : (string)null; } }
					private bool ShouldSerializehero_uuid() { return hero_uuidSpecified; }
					private void Resethero_uuid() { hero_uuidSpecified = false; }
					
					[ProtoMember(13, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.Default)]
					public string user_id
					{
						get { return _user_id ?? ""; }
						set { _user_id = value; }
					}
					[global::System.ComponentModel.Browsable(false)]
					[global::System.Xml.Serialization.XmlIgnore]
					public bool user_idSpecified { get { return _user_id != null; } set { if (value == (_user_id==null)) _user_id = value ? this.user_id : (string)null; } }
					private bool ShouldSerializeuser_id() { return user_idSpecified; }
					private void Resetuser_id() { user_idSpecified = false; }
					
					/// <summary>
					/// Repeated InnerUnitInfo, one length-delimited entry per unit. An empty list
					/// writes nothing.
					/// </summary>
					[ProtoMember(14, Name=@"units", DataFormat = DataFormat.Default)]
					public List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerUnitInfo> units
					{
						get { return _units; }
					}
					
					/// <summary>
					/// Repeated InnerCardInfo with the same append-on-read behaviour as units.
					/// </summary>
					[ProtoMember(15, Name=@"cards", DataFormat = DataFormat.Default)]
					public List<ProtoLobby_GameRoom.ProtoStartGame_Res.InnerArenaUserInfo.InnerCardInfo> cards
					{
						get { return _cards; }
					}
						private IExtension extensionObject;

					IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					
						/// <summary>
						/// One unit as sent at game start: board slot (line, position), two string
						/// identifiers, and attack and health values, all optional.
						/// </summary>
						[System.Serializable, ProtoContract(Name=@"InnerUnitInfo")]
						public class InnerUnitInfo : IExtensible
						{
							
							/// <summary>
							/// Both coordinates are nullable. A unit sent with only line reads
							/// position 0, the same as an explicit 0.
							/// </summary>
							private int? _line;
							private int? _position;
							private string _unit_index;
							private string _unit_uuid;
							private int? _at;
							private int? _hp;
							
							[ProtoMember(1, IsRequired = false, Name=@"line", DataFormat = DataFormat.TwosComplement)]
							public int line
							{
								get { return _line ?? default(int); }
								set { _line = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool lineSpecified
							{
								get { return _line != null; }
								set { if (value == (_line== null)) _line = value ? this.line : (int?)null; }
							}
							private bool ShouldSerializeline() { return lineSpecified; }
							private void Resetline() { lineSpecified = false; }
							
							[ProtoMember(2, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement)]
							public int position
							{
								get { return _position ?? default(int); }
								set { _position = value; }
							}
							[global::System.ComponentModel.Browsable(false)]
							[global::System.Xml.Serialization.XmlIgnore]
							public bool positionSpecified
							{
								get { return _position != null; }
								set { if (value == (_position== null)) _position = value ? this.position : (int?)null; }
							}
							private bool ShouldSerializeposition() { return positionSpecified; }
							private void Resetposition() { positionSpecified = false; }
							
							/// <summary>
							/// String identifier stored as text. Unset reads as "", with presence
							/// in unit_indexSpecified.
							/// </summary>
							[ProtoMember(3, IsRequired = false, Name=@"unit_index", DataFormat = DataFormat.Default)]
							public string unit_index
							{
								get { return _unit_index ?? ""; }
								set { _unit_index = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool unit_indexSpecified { get { return _unit_index != null; } set { if (value == (_unit_index==null)) _unit_index = value ? this.unit_index : (string)null; } }
							private bool ShouldSerializeunit_index() { return unit_indexSpecified; }
							private void Resetunit_index() { unit_indexSpecified = false; }
							
							[ProtoMember(4, IsRequired = false, Name=@"unit_uuid", DataFormat = DataFormat.Default)]
							public string unit_uuid
							{
								get { return _unit_uuid ?? ""; }
								set { _unit_uuid = value; }
							}
							[global::System.ComponentModel.Browsable(false)]
							[global::System.Xml.Serialization.XmlIgnore]
							public bool unit_uuidSpecified { get { return _unit_uuid != null; } set { if (value == (_unit_uuid==null)) _unit_uuid = value ? this.unit_uuid : (string)null; } }
							private bool ShouldSerializeunit_uuid() { return unit_uuidSpecified; }
							private void Resetunit_uuid() { unit_uuidSpecified = false; }
							
							/// <summary>
							/// Optional int. Negative values are allowed by the type and cost ten
							/// bytes as a varint.
							/// </summary>
							[ProtoMember(5, IsRequired = false, Name=@"at", DataFormat = DataFormat.TwosComplement)]
							public int at
							{
								get { return _at ?? default(int); }
								set { _at = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool atSpecified
							{
								get { return _at != null; }
								set { if (value == (_at== null)) _at = value ? this.at : (int?)null; }
							}
							private bool ShouldSerializeat() { return atSpecified; }
							private void Resetat() { atSpecified = false; }
							
							/// <summary>
							/// Optional int, read as 0 when absent. Callers that treat 0 hp
							/// specially must check hpSpecified first.
							/// </summary>
							[ProtoMember(6, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
							public int hp
							{
								get { return _hp ?? default(int); }
								set { _hp = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool hpSpecified
							{
								get { return _hp != null; }
								set { if (value == (_hp== null)) _hp = value ? this.hp : (int?)null; }
							}
							private bool ShouldSerializehp() { return hpSpecified; }
							private void Resethp() { hpSpecified = false; }
							private IExtension extensionObject;

							IExtension IExtensible.GetExtensionObject(bool createIfMissing)
							{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
						}
						
					
						/// <summary>
						/// One card as sent at game start: two string identifiers plus optional
						/// cost, attack and health.
						/// </summary>
						[System.Serializable, ProtoContract(Name=@"InnerCardInfo")]
						public class InnerCardInfo : IExtensible
						{
							
							private string _card_index;
							private string _card_uuid;
							private int? _cost;
							private int? _at;
							private int? _hp;
							
							[ProtoMember(1, IsRequired = false, Name=@"card_index", DataFormat = DataFormat.Default)]
							public string card_index
							{
								get { return _card_index ?? ""; }
								set { _card_index = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool card_indexSpecified { get { return _card_index != null; } set { if (value == (_card_index==null)) _card_index = value ? this.card_index : (string)null; } }
							private bool ShouldSerializecard_index() { return card_indexSpecified; }
							private void Resetcard_index() { card_indexSpecified = false; }
							
							[ProtoMember(2, IsRequired = false, Name=@"card_uuid", DataFormat = DataFormat.Default)]
							public string card_uuid
							{
								get { return _card_uuid ?? ""; }
								set { _card_uuid = value; }
							}
							[global::System.Xml.Serialization.XmlIgnore]
							[global::System.ComponentModel.Browsable(false)]
							public bool card_uuidSpecified { get { return _card_uuid != null; } set { if (value == (_card_uuid==null)) _card_uuid = value ? this.card_uuid : (string)null; } }
							private bool ShouldSerializecard_uuid() { return card_uuidSpecified; }
							private void Resetcard_uuid() { card_uuidSpecified = false; }
							
							/// <summary>
							/// Reads 0 when absent. A free card and a card with no cost sent look
							/// the same unless costSpecified is checked.
							/// </summary>
							[ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
							public int cost
							{
								get { return _cost ?? default(int); }
								set { _cost = value; }
							}
							[global::System.ComponentModel.Browsable(false)]
							[global::System.Xml.Serialization.XmlIgnore]
							public bool costSpecified
							{
								get { return _cost != null; }
								set { if (value == (_cost== null)) _cost = value ? this.cost : (int?)null; }
							}
							private bool ShouldSerializecost() { return costSpecified; }
							private void Resetcost() { costSpecified = false; }
							
							/// <summary>
							/// Shares name and field number 4 layout style with InnerUnitInfo.at,
							/// but it is a separate contract. Here at is tag 4, while in
							/// InnerUnitInfo it is tag 5.
							/// </summary>
							[ProtoMember(4, IsRequired = false, Name=@"at", DataFormat = DataFormat.TwosComplement)]
							public int at
							{
								get { return _at ?? default(int); }
								set { _at = value; }
							}
							[global::System.ComponentModel.Browsable(false)]
							[global::System.Xml.Serialization.XmlIgnore]
							public bool atSpecified
							{
								get { return _at != null; }
								set { if (value == (_at== null)) _at = value ? this.at : (int?)null; }
							}
							private bool ShouldSerializeat() { return atSpecified; }
							private void Resetat() { atSpecified = false; }
							
							[ProtoMember(5, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
							public int hp
							{
								get { return _hp ?? default(int); }
								set { _hp = value; }
							}
							[global::System.ComponentModel.Browsable(false)]
							[global::System.Xml.Serialization.XmlIgnore]
							public bool hpSpecified
							{
								get { return _hp != null; }
								set { if (value == (_hp== null)) _hp = value ? this.hp : (int?)null; }
							}
							private bool ShouldSerializehp() { return hpSpecified; }
							private void Resethp() { hpSpecified = false; }
							private IExtension extensionObject;

							IExtension IExtensible.GetExtensionObject(bool createIfMissing)
							{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
						}
						
				}
				
		}
		
	
		/// <summary>
		/// Continue-game response: a required result plus an optional full start-game snapshot. A
		/// resumed match is therefore described with the same structure a fresh start uses.
		/// </summary>
		[System.Serializable, ProtoContract(Name=@"ProtoContinueGame_Res")]
		public class ProtoContinueGame_Res : IExtensible
		{
			
			private ProtoResult.ProtoResultCode _result;
			/// <summary>
			/// Null by default and omitted from output while null. After a read it stays null if
			/// the sender left it out, so check it before dereferencing, unlike the value-type
			/// getters elsewhere that fall back to defaults.
			/// </summary>
			private ProtoLobby_GameRoom.ProtoStartGame_Res _start_game = null;
			
			[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			/// <summary>
			/// DefaultValue(null) with a reference-type member means only a non-null instance is
			/// written. An empty ProtoStartGame_Res still goes out, because its required result is
			/// always encoded.
			/// </summary>
			[DefaultValue(null)]
			[ProtoMember(2, IsRequired = false, Name=@"start_game", DataFormat = DataFormat.Default)]
			public ProtoLobby_GameRoom.ProtoStartGame_Res start_game
			{
				get { return _start_game; }
				set { _start_game = value; }
			}
			/// <summary>
			/// Unknown fields of the continue wrapper are stored here. The nested start_game
			/// instance keeps its own extension object.
			/// </summary>
			private IExtension extensionObject;

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	}
	
}
