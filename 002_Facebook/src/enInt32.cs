/// <summary>
/// Keeps an int as value XOR a key from the shared generator; the implicit conversions mask and
/// unmask it. ++ and -- unmask, step and wrap the result in a new instance with a fresh key.
/// default(enInt32) has both fields zero, so it reads as 0.
/// </summary>
public struct enInt32{

	private int value;
	private int encryptKey;

	public enInt32(int v){
		encryptKey = EncryptionSeed.rnd.Next();
		value = v ^ encryptKey;		
	}

	int operation() {
		return value ^ encryptKey;		
	}

	public static implicit operator enInt32(int value) {
		return new enInt32 (value);
	}

	public static implicit operator int(enInt32 value) {
		return value.operation ();
	}

	public static enInt32 operator ++(enInt32 obj) {
		int v = obj.operation();
		v++;
		return ((enInt32)v);
	}

	public static enInt32 operator --(enInt32 obj) {
		int v = obj.operation();
		v--;
		return ((enInt32)v);
	}

	public override string ToString ()
	{
		return operation().ToString ();
	}
}
