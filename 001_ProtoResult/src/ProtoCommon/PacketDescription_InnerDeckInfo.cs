/*
 * Describes a deck as protobuf messages. InnerDeckInfo carries a uuid and a repeated list of
 * InnerDeckCardInfo entries, and each entry pairs a card uuid with a card_index string.
 * protobuf-net reads and writes both types through their ProtoMember tags, so the tag numbers fix
 * the wire layout, not the property names.
 */
namespace ProtoCommon
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerDeckCardInfo")]
	public partial class InnerDeckCardInfo : global::ProtoBuf.IExtensible
	{
		public InnerDeckCardInfo() {}
		
		private string _uuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		private string _card_index;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"card_index", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string card_index
		{
			get { return _card_index; }
			set { _card_index = value; }
		}
		/// <summary>
		/// Keeps fields read from the wire whose tags this contract does not declare. It starts
		/// null and is created only when GetExtensionObject is called with createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InnerDeckInfo")]
	public partial class InnerDeckInfo : global::ProtoBuf.IExtensible
	{
		public InnerDeckInfo() {}
		
		private string _uuid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		/// <summary>
		/// Readonly and built up front, so deck is never null. With no setter, deserialization adds
		/// entries to this same list, and an empty list writes nothing for tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<InnerDeckCardInfo> _deck = new global::System.Collections.Generic.List<InnerDeckCardInfo>();
		[global::ProtoBuf.ProtoMember(2, Name=@"deck", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<InnerDeckCardInfo> deck
		{
			get { return _deck; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
