/*
 * Stores a long as its eight BitConverter bytes, each XORed with its own random key byte. Reading
 * rebuilds the plain bytes in a temporary array and converts them back, so the real number exists
 * only briefly on the stack.
 */
using System;

public struct enInt64{
	private byte[] value;
	private byte[] encryptKey;

	public enInt64(long v){
		value = BitConverter.GetBytes (v);
		encryptKey = new byte[value.Length];
		EncryptionSeed.rnd.NextBytes (encryptKey );
		for (int i = 0; i < value.Length; i++) {
			value [i] = (byte)(value[i] ^ encryptKey [i]);
		}
	}

	long operation() {
		if (value == null) {
			return 0;
		}
		byte[] temp = new byte[value.Length];
		for (int i = 0; i < value.Length; i++) {
			temp [i] = (byte)(value [i] ^ encryptKey [i]);			
		}
		// GetBytes and ToInt64 use the same machine byte order, so the round trip is exact.
		return BitConverter.ToInt64( temp, 0 );
	}

	public static implicit operator enInt64(long value) {
		return new enInt64 (value);
	}

	public static implicit operator long(enInt64 value) {
		return value.operation ();
	}

	/// <summary>
	/// Returns a new instance with a fresh key rather than changing obj.
	/// </summary>
	public static enInt64 operator ++(enInt64 obj) {
		long v = obj.operation();
		v++;
		return ((enInt64)v);
	}

	public static enInt64 operator --(enInt64 obj) {
		long v = obj.operation();
		v--;
		return ((enInt64)v);
	}

	public override string ToString ()
	{
		return operation().ToString ();
	}
}
