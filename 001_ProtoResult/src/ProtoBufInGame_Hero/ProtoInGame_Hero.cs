/*
 * Defines the protobuf-net contract for in-game hero messages. Its envelope, ProtoInGame_Hero,
 * carries a required packet_index and four optional payloads: an ability request and notification,
 * and a message request and notification. protobuf-net builds the encoding from the attributes,
 * and payloads left null are not written. The message notification repeats message_index after a
 * user_game_uuid. The ability notification does not echo the request's target_uuid and instead
 * reports result, hero_uuid, ability_name and ability_lv. Every class keeps an IExtension slot for
 * fields protobuf-net does not recognise.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
 
namespace ProtoBufInGame_Hero
{
	[ProtoContract(Name = @"ProtoInGame_Hero")]
	[Serializable]
	public partial class ProtoInGame_Hero : IExtensible
	{
		/// <summary>
		/// Plain int at required tag 1, written even when 0. The class does not tie it to the
		/// payload that is set.
		/// </summary>
		private int _packet_index;
		private IExtension extensionObject;
		private ProtoInGame_Hero.ProtoHeroAbility_Req _proto_hero_ability_req = null;
		private ProtoInGame_Hero.ProtoHeroAbility_Noti _proto_hero_ability_noti = null;
		private ProtoInGame_Hero.ProtoHeroMessage_Req _proto_hero_message_req = null;
		private ProtoInGame_Hero.ProtoHeroMessage_Noti _proto_hero_message_noti = null;
		
		public ProtoInGame_Hero()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name = @"packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}
		
		/// <summary>
		/// Request tags sit 64 above their notification tags: 577 is 513 + 64, and 1089 is 1025 +
		/// 64. The same numbers 577 and 513 also appear in ProtoInGame_Gesture, which is allowed
		/// because tags are scoped to one contract.
		/// </summary>
		[ProtoMember(577, IsRequired = false, Name = @"proto_hero_ability_req", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Hero.ProtoHeroAbility_Req proto_hero_ability_req
		{
			get { return _proto_hero_ability_req; }
			set { _proto_hero_ability_req = value; }
		}
		
		/// <summary>
		/// Tag 513 equals EnumPacketIndex.eHero_Ability. Null by default and then omitted when
		/// encoding.
		/// </summary>
		[ProtoMember(513, IsRequired = false, Name = @"proto_hero_ability_noti", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Hero.ProtoHeroAbility_Noti proto_hero_ability_noti
		{
			get { return _proto_hero_ability_noti; }
			set { _proto_hero_ability_noti = value; }
		}
		
		[ProtoMember(1089, IsRequired = false, Name = @"proto_hero_message_req", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Hero.ProtoHeroMessage_Req proto_hero_message_req
		{
			get { return _proto_hero_message_req; }
			set { _proto_hero_message_req = value; }
		}
		
		/// <summary>
		/// Tag 1025 equals EnumPacketIndex.eHero_Message.
		/// </summary>
		[ProtoMember(1025, IsRequired = false, Name = @"proto_hero_message_noti", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ProtoInGame_Hero.ProtoHeroMessage_Noti proto_hero_message_noti
		{
			get { return _proto_hero_message_noti; }
			set { _proto_hero_message_noti = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[ProtoContract(Name = @"ProtoHeroAbility_Req")]
		[Serializable]
		public partial class ProtoHeroAbility_Req : IExtensible
		{
			/// <summary>
			/// The request's only field is the target identifier.
			/// </summary>
			private string _target_uuid;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"target_uuid", DataFormat = DataFormat.Default)]
			public string target_uuid
			{
				get { return _target_uuid; }
				set { _target_uuid = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoHeroAbility_Noti")]
		[Serializable]
		public partial class ProtoHeroAbility_Noti : IExtensible
		{
			/// <summary>
			/// EnumResult's only member, eSuccess, is 0. A new notification therefore reads as
			/// eSuccess without assignment, and IsRequired still writes it.
			/// </summary>
			private ProtoInGame_Hero.ProtoHeroAbility_Noti.EnumResult _result;
			private string _user_game_uuid;
			private string _hero_uuid;
			private string _ability_name;
			/// <summary>
			/// Level is a TwosComplement varint, so a negative level would take ten bytes.
			/// </summary>
			private int _ability_lv;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
			public ProtoInGame_Hero.ProtoHeroAbility_Noti.EnumResult result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(3, IsRequired = true, Name = @"hero_uuid", DataFormat = DataFormat.Default)]
			public string hero_uuid
			{
				get { return _hero_uuid; }
				set { _hero_uuid = value; }
			}
			
			[ProtoMember(4, IsRequired = true, Name = @"ability_name", DataFormat = DataFormat.Default)]
			public string ability_name
			{
				get { return _ability_name; }
				set { _ability_name = value; }
			}
			
			[ProtoMember(5, IsRequired = true, Name = @"ability_lv", DataFormat = DataFormat.TwosComplement)]
			public int ability_lv
			{
				get { return _ability_lv; }
				set { _ability_lv = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
			
				[ProtoContract(Name = @"EnumResult")]
				public enum EnumResult
				{
					[ProtoEnum(Name = @"eSuccess", Value = 0)]
					eSuccess = 0,
				}
			
		}
		
		[ProtoContract(Name = @"ProtoHeroMessage_Req")]
		[Serializable]
		public partial class ProtoHeroMessage_Req : IExtensible
		{
			/// <summary>
			/// A single required int, written even when 0.
			/// </summary>
			private int _message_index;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"message_index", DataFormat = DataFormat.TwosComplement)]
			public int message_index
			{
				get { return _message_index; }
				set { _message_index = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
		[ProtoContract(Name = @"ProtoHeroMessage_Noti")]
		[Serializable]
		public partial class ProtoHeroMessage_Noti : IExtensible
		{
			private string _user_game_uuid;
			private int _message_index;
			private IExtension extensionObject;

			[ProtoMember(1, IsRequired = true, Name = @"user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name = @"message_index", DataFormat = DataFormat.TwosComplement)]
			public int message_index
			{
				get { return _message_index; }
				set { _message_index = value; }
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		
			/// <summary>
			/// Values equal the notification member tags of the envelope. packet_index is an int,
			/// and no conversion from this enum is made here.
			/// </summary>
			[ProtoContract(Name = @"EnumPacketIndex")]
			public enum EnumPacketIndex
			{
				[ProtoEnum(Name = @"eHero_Ability", Value = 513)]
				eHero_Ability = 513,
				
				[ProtoEnum(Name = @"eHero_Message", Value = 1025)]
				eHero_Message = 1025,
			}
		
	}
	
}
