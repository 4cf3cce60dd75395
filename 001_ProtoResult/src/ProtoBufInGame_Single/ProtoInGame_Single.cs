/*
 * Defines the wire contract for starting a single-player game. A request holds one required int
 * and a response holds only a result code. Both are carried in ProtoInGame_Single beside a
 * required packet_index, and both are optional bodies that stay null unless set.
 */
namespace ProtoBufInGame_Single
{
	using ProtoBuf;
	using System;
	using System.ComponentModel;
	
	[Serializable()]
	[ProtoContract(Name="ProtoInGame_Single")]
	public class ProtoInGame_Single : IExtensible
	{
		private int _packet_index;
		/// <summary>
		/// Required varint; a packet without field 1 fails to decode, and an index outside
		/// EnumPacketIndex still decodes because the field is a plain int.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}

		private ProtoBufInGame_Single.ProtoInGame_Single.ProtoStartGame_Req _proto_start_game_req = null;
		/// <summary>
		/// Tags 577 and 641 are eStart_Game (513) plus 64 and plus 128. A null body is skipped on
		/// the wire and decodes as null.
		/// </summary>
		[ProtoMember(577, IsRequired = false, Name="proto_start_game_req", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoBufInGame_Single.ProtoInGame_Single.ProtoStartGame_Req proto_start_game_req
		{
			get { return _proto_start_game_req; }
			set { _proto_start_game_req = value; }
		}

		private ProtoBufInGame_Single.ProtoInGame_Single.ProtoStartGame_Res _proto_start_game_res = null;
		[DefaultValue(null)]
		[ProtoMember(641, IsRequired = false, Name="proto_start_game_res", DataFormat = DataFormat.Default)]
		public ProtoBufInGame_Single.ProtoInGame_Single.ProtoStartGame_Res proto_start_game_res
		{
			get { return _proto_start_game_res; }
			set { _proto_start_game_res = value; }
		}

		/// <summary>
		/// Stores unknown wire fields so a decode and re-encode keeps them; it is created only when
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
			[ProtoEnum(Name="eStart_Game", Value=513)]
			eStart_Game = 513
		}

		[Serializable()]
		[ProtoContract(Name="ProtoStartGame_Req")]
		public class ProtoStartGame_Req : IExtensible
		{
			private int _req;
			/// <summary>
			/// Required, so req is sent even when 0, and its absence fails decoding.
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
		[ProtoContract(Name="ProtoStartGame_Res")]
		public class ProtoStartGame_Res : IExtensible
		{
			/// <summary>
			/// The response carries nothing but this required code, so callers learn only the
			/// outcome and must take any game state from other messages.
			/// </summary>
			private ProtoResult.ProtoResultCode _result;
			[ProtoMember(1, IsRequired = true, Name="result", DataFormat = DataFormat.Default)]
			public ProtoResult.ProtoResultCode result
			{
				get { return _result; }
				set { _result = value; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
	}
	
}
