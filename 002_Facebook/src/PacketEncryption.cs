/*
 * Keeps a serialized object in memory XOR-masked with a random key of the same length. Reading
 * Data, converting to T or calling ToString unmasks into a temporary buffer and deserializes a new
 * T each time, so callers never share the instance they get back.
 */
using System.IO;

public class PacketEncryption<T> where T : new() {
	private byte[] value;
	private byte[] encryptKey;

	public PacketEncryption (T v) {
		System.IO.MemoryStream stream = new MemoryStream ();
		PacketSerializer.ps.Serialize (stream, v);

		// The check runs after Serialize; if it fails, value and encryptKey stay unset.
		if( !PacketSerializer.ps.CanSerialize(v.GetType()) ) {
			return;
		}
		value = stream.ToArray ();
		// One random key byte per payload byte, so every byte gets its own mask.
		encryptKey = new byte[value.Length];
		EncryptionSeed.rnd.NextBytes (encryptKey );
		for (int i = 0; i < value.Length; i++) {
			value [i] = (byte)(value[i] ^ encryptKey [i]);
		}
	}

	public T Data {
		get { return operation (); }
	}

	T operation() {
		byte[] temp = new byte[value.Length];
		for (int i = 0; i < value.Length; i++) {
			temp [i] = (byte)(value [i] ^ encryptKey [i]);			
		}
		// A fresh T is passed as the target, and Deserialize's return value is cast back to T.
		T result = new T ();
		MemoryStream stream = new MemoryStream( temp,0 , temp.Length );
		result = (T)PacketSerializer.ps.Deserialize (stream, result, typeof(T), temp.Length);
		return result;
	}

	public static implicit operator PacketEncryption<T>(T v){
		return new PacketEncryption<T> (v);
	}

	public static implicit operator T(PacketEncryption<T> v){
		return v.operation ();
	}

	public override string ToString ()
	{
		return operation().ToString ();
	}
}
