/*
 * Wraps another message for transport. packet_group, message_size, the payload bytes in
 * message_data, message_crc and message_sig are all declared required, while message_seq and
 * message_param are optional. Nothing here computes the size, checksum or signature; the header
 * only carries whatever values a caller sets before serializing. The optional pair uses the same
 * nullable-plus-Specified pattern as ProtoResultCode, so unset values stay off the wire.
 */
namespace ProtoHeaderPackage
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoHeader")]
	public partial class ProtoHeader : global::ProtoBuf.IExtensible
	{
		public ProtoHeader() {}
		
		private int _packet_group;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packet_group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int packet_group
		{
			get { return _packet_group; }
			set { _packet_group = value; }
		}
		private int _message_size;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int message_size
		{
			get { return _message_size; }
			set { _message_size = value; }
		}
		/// <summary>
		/// Written as length-prefixed raw bytes. The setter stores the array reference itself, so
		/// later changes to that array show up in the header.
		/// </summary>
		private byte[] _message_data;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"message_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] message_data
		{
			get { return _message_data; }
			set { _message_data = value; }
		}
		private uint _message_crc;
		/// <summary>
		/// For a uint, TwosComplement writes a plain varint, so any value up to 2^32-1 fits in at
		/// most five bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"message_crc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint message_crc
		{
			get { return _message_crc; }
			set { _message_crc = value; }
		}
		private string _message_sig;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"message_sig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string message_sig
		{
			get { return _message_sig; }
			set { _message_sig = value; }
		}
		private int? _message_seq;
		/// <summary>
		/// Tags jump from 5 to 10, leaving 6 to 9 undeclared here. Changing any of these numbers
		/// breaks decoding against peers that use the current ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"message_seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int message_seq
		{
			get { return _message_seq ?? default(int); }
			set { _message_seq = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool message_seqSpecified
		{
			get { return _message_seq != null; }
			set { if (value == (_message_seq== null)) _message_seq = value ? this.message_seq : (int?)null; }
		}
		private bool ShouldSerializemessage_seq() { return message_seqSpecified; }
		private void Resetmessage_seq() { message_seqSpecified = false; }

		private string _message_param;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"message_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string message_param
		{
			get { return _message_param ?? ""; }
			set { _message_param = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool message_paramSpecified
		{
			// Mirrors message_seqSpecified: setting true on an unset param stores "", and setting
			// false resets it to null.
			get { return _message_param != null; }
			set { if (value == (_message_param== null)) _message_param = value ? this.message_param : null; }
		}
		private bool ShouldSerializemessage_param() { return message_paramSpecified; }
		private void Resetmessage_param() { message_paramSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
