/*
 * Saves text as an encrypted file behind a 12-byte header: a four-byte marker, a CRC32 of the
 * ciphertext and the plaintext length. Loading checks the marker. Files that have it are
 * checksum-verified and decrypted. Files without it are decoded as plain text unchanged. A missing
 * file gives null and a checksum mismatch gives string.Empty, so callers can tell the two apart.
 * All paths go through pathForDocumentsFile.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using UnityEngine;

public class ExFile {

	/// <summary>
	/// Both reading and writing use this one cipher instance, so the key and IV must stay unchanged
	/// for saved files to remain readable.
	/// </summary>
	static CryptoWrap fileCrypto = new CryptoWrap( "REPLACE_WITH_32_CHAR_FILE_KEY___", "REPLACE_16_CH_IV" );

	public static void WriteStringToFile( string str, string filename ) {
		byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes( str );
		byte[] encryptData = fileCrypto.Encrypt(data);
		byte[] heh = System.Text.UTF8Encoding.UTF8.GetBytes("DAT\0");
		// The checksum covers the ciphertext only, not the header.
		uint crc = Crc32Wrap.ComputeChecksum(encryptData);
		byte[] crcData = BitConverter.GetBytes(crc);
		byte[] originalSize = BitConverter.GetBytes(data.Length);

		// Header plus payload: a 100-byte ciphertext gives a 112-byte file.
		byte[] writeData = new byte[encryptData.Length + 4 + 4 + 4];

		Array.Copy(heh, writeData,4);
		Array.Copy(crcData, 0, writeData, 4, 4);
		Array.Copy(originalSize, 0, writeData, 8, 4);
		Array.Copy(encryptData, 0, writeData, 12, encryptData.Length);

		string path = pathForDocumentsFile(filename);
		// FileMode.Create truncates an existing file, so each write replaces the whole file.
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write);
		file.Write(writeData, 0, writeData.Length);
		file.Close();
	}

	public static string ReadStringFromFile(string filename) {
		string path = pathForDocumentsFile(filename);
		if (File.Exists(path)){
			string result;
			using(FileStream stream = new FileStream(path,FileMode.Open,FileAccess.Read)){
				int length = (int)stream.Length;
				byte[] read = new byte[length];
				int current = 0;
				int readsize = 0;
				// Read may return fewer bytes than asked, so the loop continues until the buffer
				// is full or the stream ends.
				while( (readsize = stream.Read(read,current,length - current)) > 0 ) {
					current += readsize;
				}
				bool hasHeh = false;
				// Requires more than 12 bytes, so a header with an empty payload is treated as
				// plain text.
				if (length > 12 &&
					(read[0] == (byte)'D' && 
					 read[1] == (byte)'A' && 
					 read[2] == (byte)'T' && 
					 read[3] == (byte)0 )
					) {
					hasHeh = true;
				}

				if (hasHeh) {
					byte[] real = new byte[length - 12];
					Array.Copy(read, 12, real, 0, real.Length);
					// Bytes 4–7 hold the CRC in BitConverter byte order, matching how it was
					// written.
					uint crc = BitConverter.ToUInt32(read,4);
					if(crc != Crc32Wrap.ComputeChecksum(real))
						return string.Empty;

					byte[] decryptData = fileCrypto.Decrypt(real);
					result = System.Text.Encoding.UTF8.GetString(decryptData);
				}
				else {
					result = System.Text.Encoding.Default.GetString(read);
				}
			}
			return result;
		}
		return null;
	}

	public static string pathForDocumentsFile( string filename )	{
		string path;
		// In the web player, files sit next to the page's URL, with backslashes turned into
		// slashes.
		if( Application.isWebPlayer ) {
			path = Path.GetDirectoryName(Application.absoluteURL).Replace( @"\", @"/" ) + @"/";
		}
		else if( Application.isMobilePlatform || Application.isConsolePlatform) {
			path = Application.persistentDataPath;
		}
		else {
			// A trailing slash is harmless because Path.Combine accepts the path with or without
			// it.
			path = Application.persistentDataPath + @"/";
		}
		
		return Path.Combine(path, filename);
	}
}
