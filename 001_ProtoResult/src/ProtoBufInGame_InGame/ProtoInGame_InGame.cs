/*
 * Defines the protobuf-net message contracts for one in-game envelope and the five notification
 * payloads it can carry. The envelope holds a required packet_index and five optional payload
 * references. Each payload's field number equals one EnumPacketIndex value, so packet_index can
 * name the payload a message carries. Every class implements IExtensible, so fields the contract
 * does not know are kept through a lazily created extension object rather than dropped. The
 * classes only store values: there is no validation, and nothing here checks that packet_index
 * agrees with the payload that is set.
 */
using System;

using ProtoBuf;
using System.Collections.Generic;

namespace ProtoBufInGame_InGame
{
	/// <summary>
	/// Envelope message: the payload references start null, and protobuf-net writes nothing for a
	/// null member, so a serialized envelope contains packet_index plus only the payloads that were
	/// set.
	/// </summary>
	[ProtoContract(Name="ProtoInGame_InGame"), Serializable]
	public class ProtoInGame_InGame : IExtensible
	{
		private int _packet_index;
		private ProtoInGame_InGame.ProtoSpellResult_Noti _proto_spell_result_noti = null;
		private ProtoInGame_InGame.ProtoSyncValues_Noti _proto_sync_values_noti = null;
		private ProtoInGame_InGame.ProtoSyncPoints_Noti _proto_sync_points_noti = null;
		private ProtoInGame_InGame.ProtoBuffInfo_Noti _proto_buff_info_noti = null;
		private ProtoInGame_InGame.ProtoSyncPacketSequence_Noti _proto_sync_packet_sequence_noti = null;

		/// <summary>
		/// IsRequired makes protobuf-net write packet_index even when it is 0. TwosComplement is a
		/// plain varint, so a negative index such as -1 costs 10 bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="packet_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}

		/// <summary>
		/// The field number is 1025, and a field tag is (number &lt;&lt; 3) | wire type. An
		/// embedded message uses wire type 2, so the tag is 8202, which fits in a 2-byte varint
		/// because it is below 16384.
		/// </summary>
		[ProtoMember(1025, IsRequired = false, Name="proto_spell_result_noti", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoInGame_InGame.ProtoSpellResult_Noti proto_spell_result_noti
		{
			get { return _proto_spell_result_noti; }
			set { _proto_spell_result_noti = value; }
		}
		/// <summary>
		/// C# attaches attributes to the next member whatever blank lines lie between, so this
		/// DefaultValue belongs to proto_sync_values_noti below. That member's tag is (1537
		/// &lt;&lt; 3) | 2 = 12298, which also fits in 2 bytes.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]

		[ProtoMember(1537, IsRequired = false, Name="proto_sync_values_noti", DataFormat = ProtoBuf.DataFormat.Default)]
		public ProtoInGame_InGame.ProtoSyncValues_Noti proto_sync_values_noti
		{
			get { return _proto_sync_values_noti; }
			set { _proto_sync_values_noti = value; }
		}

		/// <summary>
		/// The tag here is (2049 &lt;&lt; 3) | 2 = 16394, which passes 16383, so from this field on
		/// each payload tag takes 3 bytes.
		/// </summary>
		[ProtoMember(2049, IsRequired = false, Name="proto_sync_points_noti", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoInGame_InGame.ProtoSyncPoints_Noti proto_sync_points_noti
		{
			get { return _proto_sync_points_noti; }
			set { _proto_sync_points_noti = value; }
		}
		/// <summary>
		/// Like the attribute above proto_sync_values_noti, this DefaultValue applies to
		/// proto_buff_info_noti, the next member down.
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]

		[ProtoMember(2561, IsRequired = false, Name="proto_buff_info_noti", DataFormat = ProtoBuf.DataFormat.Default)]
		public ProtoInGame_InGame.ProtoBuffInfo_Noti proto_buff_info_noti
		{
			get { return _proto_buff_info_noti; }
			set { _proto_buff_info_noti = value; }
		}
		[System.ComponentModel.DefaultValue(null)]

		[ProtoMember(3073, IsRequired = false, Name="proto_sync_packet_sequence_noti", DataFormat = ProtoBuf.DataFormat.Default)]
		public ProtoInGame_InGame.ProtoSyncPacketSequence_Noti proto_sync_packet_sequence_noti
		{
			get { return _proto_sync_packet_sequence_noti; }
			set { _proto_sync_packet_sequence_noti = value; }
		}

		/// <summary>
		/// protobuf-net stores unknown fields here while reading and writes them back while
		/// serializing. Extensible.GetExtensionObject creates the object through the ref only when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
			/// <summary>
			/// Spell result payload: the four scalar fields and spell_data are marked required,
			/// while target and spell_param are repeated fields that may be empty.
			/// </summary>
			[ProtoContract(Name="ProtoSpellResult_Noti"), Serializable]
			public class ProtoSpellResult_Noti : IExtensible
			{
				private int _spell_seq;
				private string _user_game_uuid;
				private string _unit_uuid;
				private int _status_seq;
				private ProtoInGame_InGame.ProtoSpellResult_Noti.SpellTableData _spell_data;
				/// <summary>
				/// The repeated members are readonly, get-only lists, so protobuf-net fills them by
				/// adding items, and callers must Add to them rather than assign. Deserializing
				/// into an instance that already has items appends to those items.
				/// </summary>
				private readonly List<ProtoInGame_InGame.ProtoSpellResult_Noti.TargetData> _target = new List<ProtoInGame_InGame.ProtoSpellResult_Noti.TargetData>();
				private readonly List<string> _spell_param = new List<string>();

				[ProtoMember(1, IsRequired = true, Name="spell_seq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
				public int spell_seq
				{
					get { return _spell_seq; }
					set { _spell_seq = value; }
				}

				[ProtoMember(2, IsRequired = true, Name="user_game_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
				public string user_game_uuid
				{
					get { return _user_game_uuid; }
					set { _user_game_uuid = value; }
				}

				[ProtoMember(3, IsRequired = true, Name="unit_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
				public string unit_uuid
				{
					get { return _unit_uuid; }
					set { _unit_uuid = value; }
				}

				[ProtoMember(4, IsRequired = true, Name="status_seq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
				public int status_seq
				{
					get { return _status_seq; }
					set { _status_seq = value; }
				}

				/// <summary>
				/// spell_data is a required message reference, but nothing creates it in the
				/// constructor. It stays null until it is assigned, and a null reference is not
				/// written.
				/// </summary>
				[ProtoMember(5, IsRequired = true, Name="spell_data", DataFormat = ProtoBuf.DataFormat.Default)]
				public ProtoInGame_InGame.ProtoSpellResult_Noti.SpellTableData spell_data
				{
					get { return _spell_data; }
					set { _spell_data = value; }
				}

				/// <summary>
				/// A repeated field writes one field-6 entry per list element, in list order, and
				/// an empty list writes nothing.
				/// </summary>
				[ProtoMember(6, Name="target", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<ProtoInGame_InGame.ProtoSpellResult_Noti.TargetData> target
				{
					get { return _target; }
				}

				[ProtoMember(7, Name="spell_param", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<string> spell_param
				{
					get { return _spell_param; }
				}

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				
					/// <summary>
					/// Nested message with two required members. card_index is a string even though
					/// it is called an index, so compare it as text.
					/// </summary>
					[ProtoContract(Name="SpellTableData"), Serializable]
					public class SpellTableData : IExtensible
					{
						private string _card_index;
						private int _spell_order;

						[ProtoMember(1, IsRequired = true, Name="card_index", DataFormat = ProtoBuf.DataFormat.Default)]
						public string card_index
						{
							get { return _card_index; }
							set { _card_index = value; }
						}

						[ProtoMember(2, IsRequired = true, Name="spell_order", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int spell_order
						{
							get { return _spell_order; }
							set { _spell_order = value; }
						}

						private IExtension extensionObject;
						IExtension IExtensible.GetExtensionObject(bool createIfMissing)
						{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}
				

					/// <summary>
					/// One target entry holds a required uuid and a list of string parameters. It
					/// is added to the parent's target list, never assigned.
					/// </summary>
					[ProtoContract(Name="TargetData"), Serializable]
					public class TargetData : IExtensible
					{
						private string _uuid;
						private readonly List<string> _param = new List<string>();

						[ProtoMember(1, IsRequired = true, Name="uuid", DataFormat = ProtoBuf.DataFormat.Default)]
						public string uuid
						{
							get { return _uuid; }
							set { _uuid = value; }
						}

						[ProtoMember(2, Name="param", DataFormat = ProtoBuf.DataFormat.Default)]
						public List<string> param
						{
							get { return _param; }
						}

						private IExtension extensionObject;
						IExtension IExtensible.GetExtensionObject(bool createIfMissing)
						{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}
				
			}
		

			/// <summary>
			/// Point sync payload: it holds only a repeated list of per-user entries, so an empty
			/// list serializes as an empty message.
			/// </summary>
			[ProtoContract(Name="ProtoSyncPoints_Noti"), Serializable]
			public class ProtoSyncPoints_Noti : IExtensible
			{
				private readonly List<ProtoInGame_InGame.ProtoSyncPoints_Noti.InnerInfo> _infos = new List<ProtoInGame_InGame.ProtoSyncPoints_Noti.InnerInfo>();

				[ProtoMember(1, Name="infos", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<ProtoInGame_InGame.ProtoSyncPoints_Noti.InnerInfo> infos
				{
					get { return _infos; }
				}

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				
					/// <summary>
					/// This InnerInfo is a separate type from the InnerInfo classes in the other
					/// payloads, since each is nested in its own class. All ten members are
					/// required, so zero counts and points are still written.
					/// </summary>
					[ProtoContract(Name="InnerInfo"), Serializable]
					public class InnerInfo : IExtensible
					{
						private string _user_game_uuid;
						private int _max_elixir;
						private int _cur_elixir;
						private int _max_spell_point;
						private int _cur_spell_point;
						private int _ability_point;
						/// <summary>
						/// The two ProtoCommon.EnumBool members travel as varints of their
						/// underlying values, because DataFormat is TwosComplement.
						/// </summary>
						private ProtoCommon.EnumBool _can_ability;
						private ProtoCommon.EnumBool _can_draw_card;
						private int _total_card_count;
						private int _used_card_count;

						[ProtoMember(1, IsRequired = true, Name="user_game_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
						public string user_game_uuid
						{
							get { return _user_game_uuid; }
							set { _user_game_uuid = value; }
						}

						[ProtoMember(2, IsRequired = true, Name="max_elixir", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int max_elixir
						{
							get { return _max_elixir; }
							set { _max_elixir = value; }
						}

						[ProtoMember(3, IsRequired = true, Name="cur_elixir", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int cur_elixir
						{
							get { return _cur_elixir; }
							set { _cur_elixir = value; }
						}

						[ProtoMember(4, IsRequired = true, Name="max_spell_point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int max_spell_point
						{
							get { return _max_spell_point; }
							set { _max_spell_point = value; }
						}

						[ProtoMember(5, IsRequired = true, Name="cur_spell_point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int cur_spell_point
						{
							get { return _cur_spell_point; }
							set { _cur_spell_point = value; }
						}

						[ProtoMember(6, IsRequired = true, Name="ability_point", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int ability_point
						{
							get { return _ability_point; }
							set { _ability_point = value; }
						}

						[ProtoMember(7, IsRequired = true, Name="can_ability", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public ProtoCommon.EnumBool can_ability
						{
							get { return _can_ability; }
							set { _can_ability = value; }
						}

						[ProtoMember(8, IsRequired = true, Name="can_draw_card", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public ProtoCommon.EnumBool can_draw_card
						{
							get { return _can_draw_card; }
							set { _can_draw_card = value; }
						}

						[ProtoMember(9, IsRequired = true, Name="total_card_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int total_card_count
						{
							get { return _total_card_count; }
							set { _total_card_count = value; }
						}

						[ProtoMember(10, IsRequired = true, Name="used_card_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int used_card_count
						{
							get { return _used_card_count; }
							set { _used_card_count = value; }
						}

						private IExtension extensionObject;
						IExtension IExtensible.GetExtensionObject(bool createIfMissing)
						{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}
				
			}
		

			/// <summary>
			/// Value sync payload: units and cards are separate repeated fields, at field numbers 1
			/// and 2, that share the same InnerInfo shape.
			/// </summary>
			[ProtoContract(Name="ProtoSyncValues_Noti"), Serializable]
			public class ProtoSyncValues_Noti : IExtensible
			{
				private readonly List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo> _units = new List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo>();
				private readonly List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo> _cards = new List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo>();

				[ProtoMember(1, Name="units", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo> units
				{
					get { return _units; }
				}

				[ProtoMember(2, Name="cards", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<ProtoInGame_InGame.ProtoSyncValues_Noti.InnerInfo> cards
				{
					get { return _cards; }
				}

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				
					/// <summary>
					/// Per-entity values keyed by uuid. Every member is required, so each entry
					/// always carries all six values even when they are 0.
					/// </summary>
					[ProtoContract(Name="InnerInfo"), Serializable]
					public class InnerInfo : IExtensible
					{
						private string _uuid;
						private int _at;
						private int _hp;
						private int _max_hp;
						private int _cost;
						private ProtoCommon.EnumCharge _charge;

						[ProtoMember(1, IsRequired = true, Name="uuid", DataFormat = ProtoBuf.DataFormat.Default)]
						public string uuid
						{
							get { return _uuid; }
							set { _uuid = value; }
						}

						[ProtoMember(2, IsRequired = true, Name="at", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int at
						{
							get { return _at; }
							set { _at = value; }
						}

						/// <summary>
						/// hp is a signed varint, so a negative value such as -1 is encoded in 10
						/// bytes rather than 1.
						/// </summary>
						[ProtoMember(3, IsRequired = true, Name="hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int hp
						{
							get { return _hp; }
							set { _hp = value; }
						}

						[ProtoMember(4, IsRequired = true, Name="max_hp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int max_hp
						{
							get { return _max_hp; }
							set { _max_hp = value; }
						}

						[ProtoMember(5, IsRequired = true, Name="cost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int cost
						{
							get { return _cost; }
							set { _cost = value; }
						}

						/// <summary>
						/// charge is a ProtoCommon.EnumCharge, written as a varint of its
						/// underlying value.
						/// </summary>
						[ProtoMember(6, IsRequired = true, Name="charge", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public ProtoCommon.EnumCharge charge
						{
							get { return _charge; }
							set { _charge = value; }
						}

						private IExtension extensionObject;
						IExtension IExtensible.GetExtensionObject(bool createIfMissing)
						{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}
				
			}
		

			/// <summary>
			/// Buff info payload: one required spell_seq applies to the whole message, followed by
			/// a repeated list of per-sender entries.
			/// </summary>
			[ProtoContract(Name="ProtoBuffInfo_Noti"), Serializable]
			public class ProtoBuffInfo_Noti : IExtensible
			{
				private int _spell_seq;
				private readonly List<ProtoInGame_InGame.ProtoBuffInfo_Noti.InnerInfo> _infos = new List<ProtoInGame_InGame.ProtoBuffInfo_Noti.InnerInfo>();

				[ProtoMember(1, IsRequired = true, Name="spell_seq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
				public int spell_seq
				{
					get { return _spell_seq; }
					set { _spell_seq = value; }
				}

				[ProtoMember(2, Name="infos", DataFormat = ProtoBuf.DataFormat.Default)]
				public List<ProtoInGame_InGame.ProtoBuffInfo_Noti.InnerInfo> infos
				{
					get { return _infos; }
				}

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				
					[ProtoContract(Name="InnerInfo"), Serializable]
					public class InnerInfo : IExtensible
					{
						/// <summary>
						/// targets is declared first but is field 4. protobuf-net writes members in
						/// field-number order, not declaration order, so it goes on the wire after
						/// spell_order.
						/// </summary>
						private readonly List<string> _targets = new List<string>();
						private string _sender_uuid;
						private string _sender_index;
						private int _spell_order;

						[ProtoMember(1, IsRequired = true, Name="sender_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
						public string sender_uuid
						{
							get { return _sender_uuid; }
							set { _sender_uuid = value; }
						}

						/// <summary>
						/// sender_index is a string, not an integer, despite its name.
						/// </summary>
						[ProtoMember(2, IsRequired = true, Name="sender_index", DataFormat = ProtoBuf.DataFormat.Default)]
						public string sender_index
						{
							get { return _sender_index; }
							set { _sender_index = value; }
						}

						[ProtoMember(3, IsRequired = true, Name="spell_order", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
						public int spell_order
						{
							get { return _spell_order; }
							set { _spell_order = value; }
						}

						[ProtoMember(4, Name="targets", DataFormat = ProtoBuf.DataFormat.Default)]
						public List<string> targets
						{
							get { return _targets; }
						}

						private IExtension extensionObject;
						IExtension IExtensible.GetExtensionObject(bool createIfMissing)
						{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}
				
			}
		

			/// <summary>
			/// Smallest payload: it holds a single required message_seq, written even when it is 0.
			/// </summary>
			[ProtoContract(Name="ProtoSyncPacketSequence_Noti"), Serializable]
			public class ProtoSyncPacketSequence_Noti : IExtensible
			{
				private int _message_seq;

				[ProtoMember(1, IsRequired = true, Name="message_seq", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
				public int message_seq
				{
					get { return _message_seq; }
					set { _message_seq = value; }
				}

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
		
		
			/// <summary>
			/// Each value equals the field number of one envelope payload: 1025 spell result, 1537
			/// value sync, 2049 point sync, 2561 buff info and 3073 packet sequence. If either side
			/// changes, the other must change with it to keep them paired.
			/// </summary>
			[ProtoContract(Name="EnumPacketIndex")]
			public enum EnumPacketIndex
			{
				
				[ProtoEnum(Name="eSpell_Result", Value=1025)]
				eSpell_Result = 1025,
				
				[ProtoEnum(Name="eUnit_Value_Sync", Value=1537)]
				eUnit_Value_Sync = 1537,
				
				[ProtoEnum(Name="ePoint_Sync", Value=2049)]
				ePoint_Sync = 2049,
				
				[ProtoEnum(Name="eBuff_Info", Value=2561)]
				eBuff_Info = 2561,
				
				[ProtoEnum(Name="ePacket_Sequence_Sync", Value=3073)]
				ePacket_Sequence_Sync = 3073
			}
		
	}
	
}
