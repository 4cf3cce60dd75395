/*
 * Defines one in-game card envelope, ProtoInGame_Card, and the messages it can carry: a put-card
 * request and notification, a get-card request and response, and a draw notification. The envelope
 * holds a required packet_index plus optional payload fields, each under its own tag, so a
 * receiver decodes the envelope and then reads whichever payload is non-null. The payload classes
 * are nested inside the envelope and share one pattern: required fields, a ProtoResultCode first
 * in each reply, and an extension object for unknown tags. Nothing here validates values; the
 * field tags alone fix the wire form.
 */
namespace ProtoBufInGame_Card
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoInGame_Card")]
	public partial class ProtoInGame_Card : global::ProtoBuf.IExtensible
	{
		public ProtoInGame_Card() {}
		
		/// <summary>
		/// A required varint. EnumPacketIndex lists values for it, but the field is a plain int, so
		/// any int is accepted and nothing here checks it against which payload is set.
		/// </summary>
		private int _packet_index;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}
		/// <summary>
		/// Each payload below starts null and, being optional with a null default, is written only
		/// when set. Nothing here stops several from being set at once, so each non-null one goes
		/// on the wire.
		/// </summary>
		private ProtoPutCard_Req _proto_put_card_req = null;
		/// <summary>
		/// Payload tags do not follow EnumPacketIndex. 513 equals ePut_Card and 1537 equals
		/// eDraw_Card, but 577, 1089 and 1153 have no enum entry, so mapping packet_index to a
		/// payload cannot assume tag equals index. Each tag above 15 costs a two-byte key, e.g. 577
		/// shifted left by 3 is 4616, which needs two varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(577, IsRequired = false, Name=@"proto_put_card_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoPutCard_Req proto_put_card_req
		{
			get { return _proto_put_card_req; }
			set { _proto_put_card_req = value; }
		}
		private ProtoPutCard_Noti _proto_put_card_noti = null;
		[global::ProtoBuf.ProtoMember(513, IsRequired = false, Name=@"proto_put_card_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoPutCard_Noti proto_put_card_noti
		{
			get { return _proto_put_card_noti; }
			set { _proto_put_card_noti = value; }
		}
		private ProtoGetCard_Req _proto_get_card_req = null;
		[global::ProtoBuf.ProtoMember(1089, IsRequired = false, Name=@"proto_get_card_req", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGetCard_Req proto_get_card_req
		{
			get { return _proto_get_card_req; }
			set { _proto_get_card_req = value; }
		}
		private ProtoGetCard_Res _proto_get_card_res = null;
		[global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"proto_get_card_res", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGetCard_Res proto_get_card_res
		{
			get { return _proto_get_card_res; }
			set { _proto_get_card_res = value; }
		}
		private ProtoCardDraw_Noti _proto_card_draw_noti = null;
		[global::ProtoBuf.ProtoMember(1537, IsRequired = false, Name=@"proto_card_draw_noti", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCardDraw_Noti proto_card_draw_noti
		{
			get { return _proto_card_draw_noti; }
			set { _proto_card_draw_noti = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// Sent as varints of 513, 1025 and 1537. No member is 0, so default(EnumPacketIndex)
		/// matches none of the listed names.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"EnumPacketIndex")]
		public enum EnumPacketIndex
		{
			[global::ProtoBuf.ProtoEnum(Name=@"ePut_Card", Value=513)]
			ePut_Card = 513,
			
			[global::ProtoBuf.ProtoEnum(Name=@"eGet_Card", Value=1025)]
			eGet_Card = 1025,
			
			[global::ProtoBuf.ProtoEnum(Name=@"eDraw_Card", Value=1537)]
			eDraw_Card = 1537
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPutCard_Req")]
		public partial class ProtoPutCard_Req : global::ProtoBuf.IExtensible
		{
			public ProtoPutCard_Req() {}
			
			/// <summary>
			/// All five request fields are required. line and position_idx are plain ints with no
			/// range check here.
			/// </summary>
			private string _card_uuid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"card_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_uuid
			{
				get { return _card_uuid; }
				set { _card_uuid = value; }
			}
			private int _line;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int line
			{
				get { return _line; }
				set { _line = value; }
			}
			private int _position_idx;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"position_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int position_idx
			{
				get { return _position_idx; }
				set { _position_idx = value; }
			}
			/// <summary>
			/// Declared required with no Specified flag, so the contract gives no way to mark the
			/// target as absent.
			/// </summary>
			private string _target_card_uuid;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_card_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string target_card_uuid
			{
				get { return _target_card_uuid; }
				set { _target_card_uuid = value; }
			}
			private ProtoCommon.EnumSummonState _summon_state;
			/// <summary>
			/// Written as the enum's numeric value in a varint.
			/// </summary>
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"summon_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public ProtoCommon.EnumSummonState summon_state
			{
				get { return _summon_state; }
				set { _summon_state = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoPutCard_Noti")]
		public partial class ProtoPutCard_Noti : global::ProtoBuf.IExtensible
		{
			public ProtoPutCard_Noti() {}
			
			/// <summary>
			/// A nested ProtoResultCode, written length-prefixed. It carries result and the
			/// optional code and msg, so a receiver checks it before reading the card values that
			/// follow.
			/// </summary>
			private ProtoResult.ProtoResultCode _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			private string _user_game_uuid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			private string _card_uuid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"card_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_uuid
			{
				get { return _card_uuid; }
				set { _card_uuid = value; }
			}
			private string _card_index;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_index
			{
				get { return _card_index; }
				set { _card_index = value; }
			}
			/// <summary>
			/// at, hp and cost use tags 5 to 7 here. ProtoCardDraw_Noti uses tags 10 to 12 for
			/// fields of the same names, so neither message can be decoded as the other.
			/// </summary>
			private int _at;
			[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int at
			{
				get { return _at; }
				set { _at = value; }
			}
			private int _hp;
			[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hp
			{
				get { return _hp; }
				set { _hp = value; }
			}
			private int _cost;
			[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int cost
			{
				get { return _cost; }
				set { _cost = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGetCard_Req")]
		public partial class ProtoGetCard_Req : global::ProtoBuf.IExtensible
		{
			public ProtoGetCard_Req() {}
			
			/// <summary>
			/// The request's only field, a plain int with no range check here.
			/// </summary>
			private int _type;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoGetCard_Res")]
		public partial class ProtoGetCard_Res : global::ProtoBuf.IExtensible
		{
			public ProtoGetCard_Res() {}
			
			/// <summary>
			/// The response returns only result, user_game_uuid and card_index, with no card_uuid
			/// and no at, hp or cost, unlike the two notifications.
			/// </summary>
			private ProtoResult.ProtoResultCode _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			private string _user_game_uuid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			private string _card_index;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_index
			{
				get { return _card_index; }
				set { _card_index = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoCardDraw_Noti")]
		public partial class ProtoCardDraw_Noti : global::ProtoBuf.IExtensible
		{
			public ProtoCardDraw_Noti() {}
			
			/// <summary>
			/// The first four fields share names and tags 1 to 4 with ProtoPutCard_Noti, so a
			/// reader of those four works the same on either message.
			/// </summary>
			private ProtoResult.ProtoResultCode _result;
			[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}
			private string _user_game_uuid;
			[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_game_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			private string _card_uuid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"card_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_uuid
			{
				get { return _card_uuid; }
				set { _card_uuid = value; }
			}
			private string _card_index;
			[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public string card_index
			{
				get { return _card_index; }
				set { _card_index = value; }
			}
			private int _at;
			/// <summary>
			/// The tag jumps from 4 to 10. Tags 5 to 9 are undeclared in this message, and they are
			/// not the ones ProtoPutCard_Noti uses for its stats.
			/// </summary>
			[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"at", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int at
			{
				get { return _at; }
				set { _at = value; }
			}
			private int _hp;
			[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int hp
			{
				get { return _hp; }
				set { _hp = value; }
			}

			/// <summary>
			/// New fields need tags outside 1 to 4 and 10 to 12, or older peers would misread them
			/// as an existing field.
			/// </summary>
			private int _cost;
			[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			public int cost
			{
				get { return _cost; }
				set { _cost = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	}
}
