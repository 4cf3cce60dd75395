/*
 * Encrypts and decrypts text and byte arrays with a Rijndael cipher in CBC mode with PKCS7
 * padding, using one key and IV held per instance. Both constructors go through SetKey, which
 * configures the single RijndaelManaged object that every encrypt and decrypt call builds its
 * transform from. A later SetKey therefore changes the key for all later calls. The string pair
 * wraps the cipher bytes in Base64 and converts text with the StreamWriter and StreamReader
 * default UTF-8 encoding, while the byte pair copies data in 1024-byte chunks. Data only decrypts
 * with the same key and IV it was encrypted with.
 */
using System;
using System.IO;
using System.Security.Cryptography;

  public class CryptoWrap
  {
    public string DefaultKey = "KEY_PLACEHOLDER_0123456789ABCDEF";
    public string DefaultIV = "IV_PLACEHOLDER_0";

	RijndaelManaged rijndaelManaged = new RijndaelManaged();

    public CryptoWrap()
    {
      this.SetDefaultKey();
    }
    public CryptoWrap(string key, string iv)
    {
      this.SetKey(key, iv);
    }
    public void SetDefaultKey()
    {
      this.SetKey(DefaultKey.ToString(), DefaultIV.ToString());
    }
    public void SetKey(string key, string iv)
    {
      rijndaelManaged.KeySize = 128;
      rijndaelManaged.BlockSize = 128;
      // Key bytes come from ASCII, so the byte count must be a legal key length (16, 24 or 32) or
      // the assignment throws; assigning Key also resets KeySize to that length, overriding the
      // 128 set above.
      rijndaelManaged.Key = System.Text.Encoding.ASCII.GetBytes(key);
      // The IV must encode to exactly 16 bytes to match the 128-bit block size.
      rijndaelManaged.IV = System.Text.Encoding.ASCII.GetBytes(iv);
      rijndaelManaged.Padding = PaddingMode.PKCS7;
      rijndaelManaged.Mode = CipherMode.CBC;
    }
    
    public string EncryptWithBase64(string plainText)
    {
      string result = null;
      
      ICryptoTransform encryptorICT = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);
      
      using(MemoryStream msEncrypte = new MemoryStream())
      {
        using(CryptoStream csEncrypt = new CryptoStream(msEncrypte, encryptorICT, CryptoStreamMode.Write))
        {
          using(StreamWriter swEncrypt = new StreamWriter(csEncrypt))
          {
            swEncrypt.Write(plainText);
          }
          // Disposing the writer first closes the CryptoStream, which writes the final padded
          // block into the memory stream, so ToArray here sees the whole ciphertext.
          result = Convert.ToBase64String(msEncrypte.ToArray());
        }
      }
      
      return result;
    }

    public string DecryptWithBase64(string cipherText)
    {
      string plainText = null;
      
      ICryptoTransform decryptorICT = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);
      
      // Input that is not valid Base64 throws FormatException here; a wrong key or bad padding
      // throws CryptographicException while reading below.
      using(MemoryStream msDecrypt = new MemoryStream(System.Convert.FromBase64String(cipherText)))
      {
        using(CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptorICT, CryptoStreamMode.Read))
        { 
          using(StreamReader srDecrypt = new StreamReader(csDecrypt))
          {
            plainText = srDecrypt.ReadToEnd();
          }
        }
      }
 
      return plainText;
    }

    public byte[] Encrypt(byte[] orgData)
    {
    	byte[] encData = null;
    	ICryptoTransform encryptorICT = rijndaelManaged.CreateEncryptor(rijndaelManaged.Key, rijndaelManaged.IV);
    	
    	using(MemoryStream srcStream = new MemoryStream(orgData))
    	{
    		using(MemoryStream dstStream = new MemoryStream())
    		{
    			using(CryptoStream csEncrypt = new CryptoStream(dstStream, encryptorICT, CryptoStreamMode.Write))
    			{
    				byte[] buff = new byte[1024];
    				int readSize;
    				
    				while ((readSize = srcStream.Read(buff, 0, buff.Length)) > 0)
    				{
    					csEncrypt.Write(buff, 0, readSize);
    				}
					// Writes the PKCS7 padding block, without which the last partial block would
					// be missing from dstStream; for example 20 input bytes give 32 output bytes,
					// and exactly 16 input bytes also give 32.
					csEncrypt.FlushFinalBlock();
					encData = dstStream.ToArray();
    			}
    		}
    	}
    	return encData;
    }

    public byte[] Decrypt(byte[] encData)
    {
    	byte[] orgData = null;
    	ICryptoTransform decryptorICT = rijndaelManaged.CreateDecryptor(rijndaelManaged.Key, rijndaelManaged.IV);
    	
    	using(MemoryStream srcStream = new MemoryStream(encData))
    	{
    		using(MemoryStream dstStream = new MemoryStream())
    		{
    			// Decrypted bytes are pulled through the CryptoStream from the source, and the
    			// padding is removed when its end is reached.
    			using(CryptoStream csDecrypt = new CryptoStream(srcStream, decryptorICT, CryptoStreamMode.Read))
    			{
    				byte[] buff = new byte[1024];
    				int readSize;
    				
    				while ((readSize = csDecrypt.Read(buff, 0, buff.Length)) > 0)
    				{
    					dstStream.Write(buff, 0, readSize);
    				}
					csDecrypt.Flush();
					orgData = dstStream.ToArray();
    			}
    		}
    	}
    	return orgData;
    }
  }
