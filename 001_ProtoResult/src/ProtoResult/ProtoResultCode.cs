/*
 * Carries an operation's outcome: a required result int plus an optional code and msg. Each
 * optional value lives in a nullable backing field, so "not sent" stays distinct from zero or
 * empty. The Specified properties expose that state, and the ShouldSerialize methods let
 * protobuf-net write a field only when it was set.
 */
namespace ProtoResult
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoResultCode")]
	public partial class ProtoResultCode : global::ProtoBuf.IExtensible
	{
		public ProtoResultCode() {}
		
		private int _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int? _code;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int code
		{
			get { return _code ?? default(int); }
			set { _code = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool codeSpecified
		{
			get { return _code != null; }
			// Setting true on an unset code stores the getter's fallback, 0. Setting false clears
			// it to null. Setting the state it already has changes nothing, e.g. true when _code
			// is 5 leaves it at 5.
			set { if (value == (_code== null)) _code = value ? this.code : (int?)null; }
		}
		private bool ShouldSerializecode() { return codeSpecified; }
		private void Resetcode() { codeSpecified = false; }

		private string _msg;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg
		{
			// Returns "" when unset, so callers check msgSpecified to tell an absent msg from an
			// empty one.
			get { return _msg ?? ""; }
			set { _msg = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool msgSpecified
		{
			get { return _msg != null; }
			set { if (value == (_msg== null)) _msg = value ? this.msg : null; }
		}
		private bool ShouldSerializemsg() { return msgSpecified; }
		private void Resetmsg() { msgSpecified = false; }
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  	}

}
