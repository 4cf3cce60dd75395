/// <summary>
/// Stores a string as Encoding.Default bytes, each XORed with its own random key byte. Reading
/// unmasks into a temporary array and decodes with the same encoding. A null value array, as in
/// default(enString), reads as string.Empty rather than null.
/// </summary>
public struct enString{
	
	private byte[] value;
	private byte[] encryptKey;

	public enString(string v){
		value = System.Text.Encoding.Default.GetBytes(v);
		encryptKey = new byte[value.Length];
		EncryptionSeed.rnd.NextBytes (encryptKey );
		for (int i = 0; i < value.Length; i++) {
			value [i] = (byte)(value[i] ^ encryptKey [i]);
		}
	}

	string operation() {
		if (value == null) {
			return string.Empty;
		}
		byte[] temp = new byte[value.Length];
		for (int i = 0; i < value.Length; i++) {
			temp [i] = (byte)(value [i] ^ encryptKey [i]);			
		}
		return System.Text.Encoding.Default.GetString(temp);
	}

	public static implicit operator enString(string value) {
		return new enString (value);
	}

	public static implicit operator string(enString value) {
		return value.operation ();
	}

	public override string ToString ()
	{
		return (operation()).ToString ();
	}
}
