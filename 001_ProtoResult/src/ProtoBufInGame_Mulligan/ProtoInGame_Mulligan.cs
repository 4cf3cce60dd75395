/*
 * Defines the protobuf-net wire contract for the hand-swap exchange. A client sends a request
 * listing hand cards, and the server answers with a result, a user game uuid and a list of deck
 * cards. A separate notification carries a list of deck entries in first_deck. Every message
 * travels inside ProtoInGame_Mulligan, whose required packet_index names the exchange and whose
 * body fields stay null unless that exchange is being sent. Nothing in the class makes
 * packet_index agree with which body is set, so senders set both and receivers check packet_index
 * before reading a body.
 */
namespace ProtoBufInGame_Mulligan
{
	using ProtoBuf;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	
	[Serializable()]
	[ProtoContract(Name="ProtoInGame_Mulligan")]
	public class ProtoInGame_Mulligan : IExtensible
	{
		private int _packet_index;
		/// <summary>
		/// Required with TwosComplement, so it is always written as a plain varint, even when zero,
		/// and a message lacking field 1 fails to deserialize. It is typed int rather than
		/// EnumPacketIndex, so an index this enum lacks still decodes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="packet_index", DataFormat = DataFormat.TwosComplement)]
		public int packet_index
		{
			get { return _packet_index; }
			set { _packet_index = value; }
		}

		/// <summary>
		/// Tag 1089 is eChange_Card_In_Deck (1025) plus 64, and the notification's 1153 is 1025
		/// plus 128. A null body is left off the wire and decodes back as null.
		/// </summary>
		private ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoChangeCardInDeck_Req _proto_change_card_in_deck_req = null;
		[DefaultValue(null)]
		[ProtoMember(1089, IsRequired = false, Name="proto_change_card_in_deck_req", DataFormat = DataFormat.Default)]
		public ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoChangeCardInDeck_Req proto_change_card_in_deck_req
		{
			get { return _proto_change_card_in_deck_req; }
			set { _proto_change_card_in_deck_req = value; }
		}

		private ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoChangeCardInDeck_Noti _proto_change_card_in_deck_noti = null;
		[System.ComponentModel.DefaultValue(null)]
		[ProtoMember(1153, IsRequired = false, Name="proto_change_card_in_deck_noti", DataFormat = DataFormat.Default)]
		public ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoChangeCardInDeck_Noti proto_change_card_in_deck_noti
		{
			get { return _proto_change_card_in_deck_noti; }
			set { _proto_change_card_in_deck_noti = value; }
		}

		/// <summary>
		/// Unlike the swap pair, this tag equals its enum value, eReady_Game (1537), rather than
		/// adding an offset to it.
		/// </summary>
		private ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoReadyGame_Noti _proto_ready_game_noti = null;
		[ProtoMember(1537, IsRequired = false, Name="proto_ready_game_noti", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public ProtoBufInGame_Mulligan.ProtoInGame_Mulligan.ProtoReadyGame_Noti proto_ready_game_noti
		{
			get { return _proto_ready_game_noti; }
			set { _proto_ready_game_noti = value; }
		}

		/// <summary>
		/// Holds wire fields this contract does not declare, so they survive a decode and
		/// re-encode. protobuf-net creates the object only when it is asked with createIfMissing
		/// true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}

		[ProtoContract(Name="EnumPacketIndex")]
		public enum EnumPacketIndex
			{
			[ProtoEnum(Name="eChange_Card_In_Deck", Value=1025)]
			eChange_Card_In_Deck = 1025,
			[ProtoEnum(Name="eReady_Game", Value=1537)]
			eReady_Game = 1537
		}

		[Serializable()]
		[ProtoContract(Name="ProtoChangeCardInDeck_Req")]
		public class ProtoChangeCardInDeck_Req : IExtensible
		{
			/// <summary>
			/// Repeated field with no setter, so protobuf-net appends decoded items to this
			/// existing list. An empty list writes no bytes for field 1, so a request naming no
			/// cards is just an empty body.
			/// </summary>
			private readonly System.Collections.Generic.List<string> _hand_card_uuid = new System.Collections.Generic.List<string>();
			[ProtoMember(1, Name="hand_card_uuid", DataFormat = DataFormat.Default)]
			public System.Collections.Generic.List<string> hand_card_uuid
			{
				get { return _hand_card_uuid; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		[Serializable()]
		[ProtoContract(Name="ProtoChangeCardInDeck_Noti")]
		public class ProtoChangeCardInDeck_Noti : IExtensible
		{
			private ProtoResult.ProtoResultCode _result;
			/// <summary>
			/// Required, so the result code is written even when it is the enum's default value,
			/// and a notification without it fails to decode.
			/// </summary>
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
			/// Decoding into an instance whose list already has items adds to them rather than
			/// replacing them, so reuse an instance only after clearing the list.
			/// </summary>
			private readonly System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> _deck_card = new System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo>();
			[ProtoMember(3, Name="deck_card", DataFormat = DataFormat.Default)]
			public System.Collections.Generic.List<ProtoCommon.InnerDeckCardInfo> deck_card
			{
				get { return _deck_card; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

		[Serializable()]
		[ProtoContract(Name="ProtoReadyGame_Noti")]
		public class ProtoReadyGame_Noti : IExtensible
		{
			/// <summary>
			/// Same append-on-decode rule as deck_card; an empty first_deck is sent as no bytes and
			/// arrives as an empty list, never null.
			/// </summary>
			private readonly System.Collections.Generic.List<ProtoCommon.InnerDeckInfo> _first_deck = new System.Collections.Generic.List<ProtoCommon.InnerDeckInfo>();
			[ProtoMember(1, Name="first_deck", DataFormat = DataFormat.Default)]
			public System.Collections.Generic.List<ProtoCommon.InnerDeckInfo> first_deck
			{
				get { return _first_deck; }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}

	}
	
}
