/*
 * Defines the wire contract that opens the hand-swap phase. It has a request holding one required
 * int, and a notification carrying a result, a user game uuid, deck cards, an expiry given both as
 * a string and as seconds, and a mulligan state of Change or End. Both bodies ride in
 * ProtoInGame_Separator beside a required packet_index. One body per packet is the expected shape,
 * but the class does not check it.
 */
namespace ProtoBufInGame_Separator
{
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable()]
	[ProtoContract(Name="ProtoInGame_Separator")]
	public class ProtoInGame_Separator : IExtensible
	{
		private int _packet_index;
		/// <summary>
		/// Always written, even as zero; a missing field 1 makes decoding fail.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}

		private ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Req _proto_start_mulligan_req = null;
		/// <summary>
		/// Tag 577 is eStart_Mulligan (513) plus 64, and the notification's 641 is 513 plus 128.
		/// ProtoInGame_Single uses the same 513, 577 and 641, so bytes of one wrapper decode
		/// without error as the other, and the receiver must know which wrapper it is reading.
		/// </summary>
		[ProtoMember(577, IsRequired = false, Name="proto_start_mulligan_req", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Req proto_start_mulligan_req
		{
			get { return _proto_start_mulligan_req; }
			set { _proto_start_mulligan_req = value; }
		}

		private ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti _proto_start_mulligan_noti = null;
		[ProtoMember(641, IsRequired = false, Name="proto_start_mulligan_noti", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti proto_start_mulligan_noti
		{
			get { return _proto_start_mulligan_noti; }
			set { _proto_start_mulligan_noti = value; }
		}

		/// <summary>
		/// Keeps undeclared wire fields so they round-trip; it is created lazily only when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[ProtoContract(Name="EnumPacketIndex")]
		public enum EnumPacketIndex
			{
			[ProtoEnum(Name="eStart_Mulligan", Value=513)]
			eStart_Mulligan = 513
		}

		[Serializable()]
		[ProtoContract(Name="ProtoStartMulligan_Req")]
		public class ProtoStartMulligan_Req : IExtensible
		{
			private int _req;
			/// <summary>
			/// Required, so field 1 is sent even when it is 0; nothing here gives the value any
			/// further meaning.
			/// </summary>
			[ProtoMember(1, IsRequired = true, Name="req", DataFormat = DataFormat.TwosComplement)]
			public int req
			{
				get { return _req; }
				set { _req = value; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		[Serializable()]
		[ProtoContract(Name="ProtoStartMulligan_Noti")]
		public class ProtoStartMulligan_Noti : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;
			[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}

			private string _user_game_uuid;
			[ProtoMember(2, IsRequired = true, Name="user_game_uuid", DataFormat = DataFormat.Default)]
			public string user_game_uuid
			{
				get { return _user_game_uuid; }
				set { _user_game_uuid = value; }
			}

			/// <summary>
			/// A getter-only list: decoding appends to it, and an empty list sends nothing for
			/// field 3.
			/// </summary>
			private readonly System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> _deck_card = new System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo>();
			[ProtoMember(3, Name="deck_card", DataFormat = DataFormat.Default)]
			public System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> deck_card
			{
				get { return _deck_card; }
			}

			/// <summary>
			/// expire_time and expire_time_sec are separate required fields, and nothing here keeps
			/// them consistent, so a sender fills both.
			/// </summary>
			private string _expire_time;
			[ProtoMember(4, IsRequired = true, Name="expire_time", DataFormat = DataFormat.Default)]
			public string expire_time
			{
				get { return _expire_time; }
				set { _expire_time = value; }
			}

			private int _expire_time_sec;
			[ProtoMember(5, IsRequired = true, Name="expire_time_sec", DataFormat = DataFormat.TwosComplement)]
			public int expire_time_sec
			{
				get { return _expire_time_sec; }
				set { _expire_time_sec = value; }
			}

			private ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti.EnumMulliganState _mulligan_state;
			/// <summary>
			/// TwosComplement writes the enum's number as a varint. Because the field is required,
			/// Change (0) is still sent, and a missing field fails decoding rather than falling
			/// back to Change.
			/// </summary>
			[ProtoMember(6, IsRequired = true, Name="mulligan_state", DataFormat = DataFormat.TwosComplement)]
			public ProtoBufInGame_Separator.ProtoInGame_Separator.ProtoStartMulligan_Noti.EnumMulliganState mulligan_state
			{
				get { return _mulligan_state; }
				set { _mulligan_state = value; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="EnumMulliganState")]
			public enum EnumMulliganState
				{
				[ProtoEnum(Name="Change", Value=0)]
				Change = 0,
				[ProtoEnum(Name="End", Value=1)]
				End = 1
			}
		}
	}
	
}
