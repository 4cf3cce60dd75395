/*
 * Holds one shared random generator, seeded from the clock's milliseconds, that supplies the XOR
 * keys.
 */
using System;
public static class EncryptionSeed {
	public static Random rnd = new Random(DateTime.Now.Millisecond);
}
