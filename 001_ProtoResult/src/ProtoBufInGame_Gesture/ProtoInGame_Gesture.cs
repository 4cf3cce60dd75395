/*
 * Defines the protobuf-net wire contract for in-game gesture traffic. Its envelope,
 * ProtoInGame_Gesture, carries a required packet_index plus nine optional nested payloads, each a
 * request or notification class with its own required fields. protobuf-net does all encoding and
 * decoding from the ProtoContract and ProtoMember attributes, and no method here reads or writes
 * bytes itself. Payloads left null are skipped, so an encoded envelope holds packet_index and only
 * the payloads that were assigned. Every message class keeps an IExtension slot for fields
 * protobuf-net does not recognise. EnumPacketIndex lists numbers equal to the notification member
 * tags, and EnumSomethingType types the something_type fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
 
namespace ProtoBufInGame_Gesture
{
	[ProtoContract(Name = @"ProtoInGame_Gesture")]
	[Serializable]
	public partial class ProtoInGame_Gesture : IExtensible
	{
		/// <summary>
		/// Tag 1 is held as a plain int rather than as EnumPacketIndex, so any number can be
		/// stored. The class does not check it against which payload is set, or how many payloads
		/// are set.
		/// </summary>
		private int _packet_index;
		/// <summary>
		/// Store for unrecognised fields. It stays null until GetExtensionObject is asked to create
		/// it, and it is reached only through that explicit interface member.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Each payload starts null, and protobuf-net writes no null member, so only payloads that
		/// were assigned reach the wire.
		/// </summary>
		private ProtoInGame_Gesture.ProtoPickSomething_Req _proto_pick_something_req = null;
		private ProtoInGame_Gesture.ProtoPickSomething_Noti _proto_pick_something_noti = null;
		private ProtoInGame_Gesture.ProtoTouchStart_Req _proto_touch_start_req = null;
		private ProtoInGame_Gesture.ProtoTouchStart_Noti _proto_touch_start_noti = null;
		private ProtoInGame_Gesture.ProtoAllCancel_Req _proto_all_cancel_req = null;
		private ProtoInGame_Gesture.ProtoAllCancel_Noti _proto_all_cancel_noti = null;
		private ProtoInGame_Gesture.ProtoAlCardSelect_Noti _proto_ai_card_select = null;
		private ProtoInGame_Gesture.ProtoAlUnitAttack_Noti _proto_ai_unit_attack = null;
		private ProtoInGame_Gesture.ProtoAlUseSelectTypeSpell_Noti _proto_ai_use_select_type_spell = null;
		
		public ProtoInGame_Gesture()
		{
		}
		
		/// <summary>
		/// IsRequired makes protobuf-net write tag 1 even when the value is 0. TwosComplement
		/// encodes it as a plain varint, so a negative index takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}
		
		/// <summary>
		/// Request tag 577 is the notification tag 513 plus 64. Its field key, 577 × 8 + 2 = 4618,
		/// is below 16384, so it fits in two varint bytes.
		/// </summary>
		[ProtoMember(577, IsRequired = false, Name = @"proto_pick_something_req", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoPickSomething_Req proto_pick_something_req
		{
			get { return _proto_pick_something_req; }
			set { _proto_pick_something_req = value; }
		}
		
		/// <summary>
		/// Tag 513 equals EnumPacketIndex.ePick_Something. DefaultValue(null) matches the field's
		/// initial null, so an unset payload counts as default and is omitted.
		/// </summary>
		[ProtoMember(513, IsRequired = false, Name = @"proto_pick_something_noti", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoPickSomething_Noti proto_pick_something_noti
		{
			get { return _proto_pick_something_noti; }
			set { _proto_pick_something_noti = value; }
		}
		
		/// <summary>
		/// Tag 2625 is 2561 plus 64, the same offset as the pick pair. Its key, 2625 × 8 + 2 =
		/// 21002, is above 16384, so it needs three varint bytes.
		/// </summary>
		[ProtoMember(2625, IsRequired = false, Name = @"proto_touch_start_req", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoTouchStart_Req proto_touch_start_req
		{
			get { return _proto_touch_start_req; }
			set { _proto_touch_start_req = value; }
		}
		
		/// <summary>
		/// Tag 2561 equals EnumPacketIndex.eTouch_Start.
		/// </summary>
		[ProtoMember(2561, IsRequired = false, Name = @"proto_touch_start_noti", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoTouchStart_Noti proto_touch_start_noti
		{
			get { return _proto_touch_start_noti; }
			set { _proto_touch_start_noti = value; }
		}
		
		/// <summary>
		/// Tag 10101 is the cancel notification tag 10001 plus 100, not plus 64 as in the pick and
		/// touch pairs. Request tags therefore do not all follow one fixed offset.
		/// </summary>
		[ProtoMember(10101, IsRequired = false, Name = @"proto_all_cancel_req", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoAllCancel_Req proto_all_cancel_req
		{
			get { return _proto_all_cancel_req; }
			set { _proto_all_cancel_req = value; }
		}
		
		/// <summary>
		/// Tag 10001 equals EnumPacketIndex.eAll_Cancel.
		/// </summary>
		[ProtoMember(10001, IsRequired = false, Name = @"proto_all_cancel_noti", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoAllCancel_Noti proto_all_cancel_noti
		{
			get { return _proto_all_cancel_noti; }
			set { _proto_all_cancel_noti = value; }
		}
		
		/// <summary>
		/// Tags 11001, 12001 and 13001 equal the eAI_ members of EnumPacketIndex. These three are
		/// notification classes only, and no request class for them is declared in this envelope.
		/// </summary>
		[ProtoMember(11001, IsRequired = false, Name = @"proto_ai_card_select", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoAlCardSelect_Noti proto_ai_card_select
		{
			get { return _proto_ai_card_select; }
			set { _proto_ai_card_select = value; }
		}
		
		[ProtoMember(12001, IsRequired = false, Name = @"proto_ai_unit_attack", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoAlUnitAttack_Noti proto_ai_unit_attack
		{
			get { return _proto_ai_unit_attack; }
			set { _proto_ai_unit_attack = value; }
		}
		
		[ProtoMember(13001, IsRequired = false, Name = @"proto_ai_use_select_type_spell", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Gesture.ProtoAlUseSelectTypeSpell_Noti proto_ai_use_select_type_spell
		{
			get { return _proto_ai_use_select_type_spell; }
			set { _proto_ai_use_select_type_spell = value; }
		}

		/// <summary>
		/// protobuf-net calls this to reach the unknown-field store. With createIfMissing false it
		/// returns the stored value, which stays null until something has been created there.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[ProtoContract(Name = @"ProtoPickSomething_Req")]
		[Serializable]
		public partial class ProtoPickSomething_Req : IExtensible
		{
			/// <summary>
			/// No member of EnumSomethingType is 0. A newly constructed request therefore holds a
			/// value that is neither eCard nor eUnit until this field is assigned.
			/// </summary>
			private ProtoInGame_Gesture.EnumSomethingType _something_type;
			private string _something_uuid;
			private IExtension extensionObject;

			/// <summary>
			/// The enum travels as its integer, 1 or 2, written as a plain varint.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name = @"something_type", DataFormat = DataFormat.TwosComplement)]
			public ProtoInGame_Gesture.EnumSomethingType something_type
			{
				get { return _something_type; }
				set { _something_type = value; }
			}
			
			/// <summary>
			/// Identifier of the item named by something_type. Strings are written length-prefixed
			/// in UTF-8.
			/// </summary>
			[ProtoMember(2, IsRequired = true, Name = @"something_uuid", DataFormat = DataFormat.Default)]
			public string something_uuid
			{
				get { return _something_uuid; }
				set { _something_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoPickSomething_Noti")]
		[Serializable]
		public partial class ProtoPickSomething_Noti : IExtensible
		{
			/// <summary>
			/// The notification repeats the request's two fields at tags 2 and 3, moved one place
			/// to make room for user_game_uuid at tag 1. Request and notification bytes are
			/// therefore not interchangeable.
			/// </summary>
			private string _user_game_uuid;
			private ProtoInGame_Gesture.EnumSomethingType _something_type;
			private string _something_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"something_type", DataFormat = DataFormat.TwosComplement)]
			public ProtoInGame_Gesture.EnumSomethingType something_type
			{
				get { return _something_type; }
				set { _something_type = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"something_uuid", DataFormat = DataFormat.Default)]
			public string something_uuid
			{
				get { return _something_uuid; }
				set { _something_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoTouchStart_Req")]
		[Serializable]
		public partial class ProtoTouchStart_Req : IExtensible
		{
			private string _start_uuid;
			private string _end_uuid;
			/// <summary>
			/// x and y use TwosComplement, so a non-negative value below 128 takes one byte while
			/// any negative coordinate takes ten.
			/// </summary>
			private int _x;
			private int _y;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"start_uuid", DataFormat = DataFormat.Default)]
			public string start_uuid
			{
				get { return _start_uuid; }
				set { _start_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"end_uuid", DataFormat = DataFormat.Default)]
			public string end_uuid
			{
				get { return _end_uuid; }
				set { _end_uuid = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"x", DataFormat = DataFormat.TwosComplement)]
			public int x
			{
				get { return _x; }
				set { _x = value; }
			}
			
			[ProtoMember(4, IsRequired = true, Name = @"y", DataFormat = DataFormat.TwosComplement)]
			public int y
			{
				get { return _y; }
				set { _y = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoTouchStart_Noti")]
		[Serializable]
		public partial class ProtoTouchStart_Noti : IExtensible
		{
			/// <summary>
			/// Same layout as ProtoTouchStart_Req, with user_game_uuid inserted at tag 1. This
			/// shifts start_uuid, end_uuid, x and y to tags 2 through 5.
			/// </summary>
			private string _user_game_uuid;
			private string _start_uuid;
			private string _end_uuid;
			private int _x;
			private int _y;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"start_uuid", DataFormat = DataFormat.Default)]
			public string start_uuid
			{
				get { return _start_uuid; }
				set { _start_uuid = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"end_uuid", DataFormat = DataFormat.Default)]
			public string end_uuid
			{
				get { return _end_uuid; }
				set { _end_uuid = value; }
			}
			
			[ProtoMember(4, IsRequired = true, Name = @"x", DataFormat = DataFormat.TwosComplement)]
			public int x
			{
				get { return _x; }
				set { _x = value; }
			}
			
			[ProtoMember(5, IsRequired = true, Name = @"y", DataFormat = DataFormat.TwosComplement)]
			public int y
			{
				get { return _y; }
				set { _y = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoAllCancel_Req")]
		[Serializable]
		public partial class ProtoAllCancel_Req : IExtensible
		{
			/// <summary>
			/// This required int is the request's only content and is written even when 0. For
			/// example, req = 0 still encodes as the two bytes 0x08 0x00, the tag 1 varint key
			/// followed by the value.
			/// </summary>
			private int _req;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"req", DataFormat = DataFormat.TwosComplement)]
			public int req
			{
				get { return _req; }
				set { _req = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoAllCancel_Noti")]
		[Serializable]
		public partial class ProtoAllCancel_Noti : IExtensible
		{
			/// <summary>
			/// The notification carries no req, only the user_game_uuid at tag 1.
			/// </summary>
			private string _user_game_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoAlCardSelect_Noti")]
		[Serializable]
		public partial class ProtoAlCardSelect_Noti : IExtensible
		{
			private string _user_game_uuid;
			private string _card_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"card_uuid", DataFormat = DataFormat.Default)]
			public string card_uuid
			{
				get { return _card_uuid; }
				set { _card_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoAlUnitAttack_Noti")]
		[Serializable]
		public partial class ProtoAlUnitAttack_Noti : IExtensible
		{
			/// <summary>
			/// Two unit identifiers follow user_game_uuid at tags 2 and 3, the attacker first and
			/// the target second.
			/// </summary>
			private string _user_game_uuid;
			private string _attack_unit_uuid;
			private string _target_unit_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"attack_unit_uuid", DataFormat = DataFormat.Default)]
			public string attack_unit_uuid
			{
				get { return _attack_unit_uuid; }
				set { _attack_unit_uuid = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"target_unit_uuid", DataFormat = DataFormat.Default)]
			public string target_unit_uuid
			{
				get { return _target_unit_uuid; }
				set { _target_unit_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoAlUseSelectTypeSpell_Noti")]
		[Serializable]
		public partial class ProtoAlUseSelectTypeSpell_Noti : IExtensible
		{
			/// <summary>
			/// Shares card_uuid with ProtoAlCardSelect_Noti and target_unit_uuid with
			/// ProtoAlUnitAttack_Noti. Here they sit at tags 2 and 3, after user_game_uuid at tag
			/// 1.
			/// </summary>
			private string _user_game_uuid;
			private string _card_uuid;
			private string _target_unit_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"card_uuid", DataFormat = DataFormat.Default)]
			public string card_uuid
			{
				get { return _card_uuid; }
				set { _card_uuid = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"target_unit_uuid", DataFormat = DataFormat.Default)]
			public string target_unit_uuid
			{
				get { return _target_unit_uuid; }
				set { _target_unit_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
			/// <summary>
			/// Each value equals the tag of a notification member of the envelope. Nothing in this
			/// class converts between these values and packet_index.
			/// </summary>
			[ProtoContract(Name = @"EnumPacketIndex")]
			public enum EnumPacketIndex
			{
				[ProtoEnum(Name = @"ePick_Something", Value = 513)]
				ePick_Something = 513,
				
				[ProtoEnum(Name = @"eTouch_Start", Value = 2561)]
				eTouch_Start = 2561,
				
				[ProtoEnum(Name = @"eAll_Cancel", Value = 10001)]
				eAll_Cancel = 10001,
				
				[ProtoEnum(Name = @"eAI_Card_Select", Value = 11001)]
				eAI_Card_Select = 11001,
				
				[ProtoEnum(Name = @"eAI_Unit_Attack", Value = 12001)]
				eAI_Unit_Attack = 12001,
				
				[ProtoEnum(Name = @"eAI_Use_Select_Type_Spell", Value = 13001)]
				eAI_Use_Select_Type_Spell = 13001,
			}
			
			/// <summary>
			/// Gives something_type its two values. The ProtoEnum Value written on the wire equals
			/// the C# value for each member.
			/// </summary>
			[ProtoContract(Name = @"EnumSomethingType")]
			public enum EnumSomethingType
			{
				[ProtoEnum(Name = @"eCard", Value = 1)]
				eCard = 1,
				
				[ProtoEnum(Name = @"eUnit", Value = 2)]
				eUnit = 2,
			}
		
	}
	
}
