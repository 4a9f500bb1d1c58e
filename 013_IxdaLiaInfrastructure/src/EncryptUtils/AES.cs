/*
 * Holds two separate encryption schemes. AESEncrypt and AESDecrypt turn a string into Base64
 * ciphertext and back, using a Rijndael instance with a key and IV built into the class. Both
 * return an empty string when anything inside their crypto block fails. CryptFile and DecryptFile
 * encrypt whole files with AES-CBC under a new random key on every call and hand that key back to
 * the caller, who must keep it for DecryptFile. The IV travels in a 21-byte header written before
 * the ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace IxdaLia.Infrastructure.EncryptUtils {
	public class AES {
		/// <summary>
		/// Rebuilt from a constant string on each access. Its UTF-8 byte length must be a valid
		/// Rijndael key size, or CreateEncryptor throws and the empty catch turns that into an
		/// empty result.
		/// </summary>
		private static byte[] EncryptionKey
		{
			get
			{
				return Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_AES_KEY_000");
			}
		}

		private static byte[] EncryptionKeyInitialVector
		{
			get
			{
				return Encoding.UTF8.GetBytes("REPLACE_IV_16_CH");
			}
		}

		public static string AESEncrypt(string plaintext)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(plaintext);
			string result = string.Empty;
			using (Rijndael rijndael = Rijndael.Create())
			{
				try
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateEncryptor(EncryptionKey, EncryptionKeyInitialVector), CryptoStreamMode.Write))
						{
							cryptoStream.Write(bytes, 0, bytes.Length);
							// FlushFinalBlock writes the last padded block; reading the memory
							// stream before this would drop the tail of the ciphertext.
							cryptoStream.FlushFinalBlock();
							result = Convert.ToBase64String(memoryStream.ToArray());
						}
					}
				}
				catch
				{
				}
			}
			return result;
		}

		public static string AESDecrypt(string ciphertext)
		{
			// Decoding happens outside the try, so a malformed Base64 input throws to the caller
			// instead of yielding an empty string.
			byte[] array = Convert.FromBase64String(ciphertext);
			string result = string.Empty;
			using (Rijndael rijndael = Rijndael.Create())
			{
				try
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateDecryptor(EncryptionKey, EncryptionKeyInitialVector), CryptoStreamMode.Write))
						{
							cryptoStream.Write(array, 0, array.Length);
							// A wrong key or damaged data normally fails the padding check here,
							// and the catch turns that into an empty result.
							cryptoStream.FlushFinalBlock();
							result = Encoding.UTF8.GetString(memoryStream.ToArray());
						}
					}
				}
				catch
				{
				}
			}
			return result;
		}

		public static bool CryptFile(string in_file, string out_file, out byte[] key)
		{
			try
			{
				// A missing input file is logged and returns false with key set to null, so
				// callers must check the result before using key.
				if (!File.Exists(in_file))
				{
					Log.Message(StringTable.Get(6778) + in_file + StringTable.Get(6804));
					key = null;
					return false;
				}
				using (FileStream inputStream = new FileStream(in_file, FileMode.Open, FileAccess.Read))
				{
					using (FileStream outputStream = new FileStream(out_file, FileMode.Create, FileAccess.Write))
					{
						byte[] iv = null;
						// A fresh key and IV per call means the same file encrypted twice gives
						// different output under different keys.
						GenerateKeyAndIv(out key, out iv);
						// Header layout: bytes 0–3 hold the ASCII marker from StringTable, byte 4
						// is the value 49 and bytes 5–20 hold the IV. DecryptFile reads the same
						// 21 bytes back.
						byte[] array4 = new byte[21];
						Array.Copy(Encoding.ASCII.GetBytes(StringTable.Get(6828)), array4, 4);
						array4[4] = 49;
						Array.Copy(iv, 0, array4, 5, 16);
						outputStream.Write(array4, 0, 21);
						TransformStream(key, iv, inputStream, outputStream, bEncrypt: true);
						return true;
					}
				}
			}
			catch (Exception e)
			{
				key = null;
				Log.Message(StringTable.Get(6778) + e.ToString());
				return false;
			}
		}

		public static bool DecryptFile(string in_file, string out_file, byte[] key)
		{
			try
			{
				using (FileStream inputStream = new FileStream(in_file, FileMode.Open, FileAccess.Read))
				{
					using (FileStream outputStream = new FileStream(out_file, FileMode.Create, FileAccess.Write))
					{
						byte[] array = new byte[21];
						inputStream.Read(array, 0, 21);
						// Only the four marker bytes are compared and byte 4 is ignored. On a
						// mismatch out_file has already been created but stays empty, and false is
						// returned.
						if (Encoding.ASCII.GetString(array, 0, 4) == StringTable.Get(6828))
						{
							byte[] iv = new byte[16];
							Array.Copy(array, 5, iv, 0, 16);
							TransformStream(key, iv, inputStream, outputStream, bEncrypt: false);
							return true;
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.Message(StringTable.Get(6840) + e.ToString());
			}
			return false;
		}

		/// <summary>
		/// Copies inFS through AES-CBC with PKCS7 padding in 1024-byte chunks. Disposing the
		/// CryptoStream writes the final block and also closes outFS. Exceptions are rethrown to
		/// the callers, whose catch blocks log them.
		/// </summary>
		private static void TransformStream(byte[] key, byte[] iv, Stream inFS, Stream outFS, bool bEncrypt)
		{
			AesCryptoServiceProvider aesCryptoServiceProvider = new AesCryptoServiceProvider();
			aesCryptoServiceProvider.Padding = PaddingMode.PKCS7;
			aesCryptoServiceProvider.Mode = CipherMode.CBC;
			ICryptoTransform transform;
			if (bEncrypt)
			{
				transform = aesCryptoServiceProvider.CreateEncryptor(key, iv);
			}
			else
			{
				transform = aesCryptoServiceProvider.CreateDecryptor(key, iv);
			}
			try
			{
				using (CryptoStream cryptoStream = new CryptoStream(outFS, transform, CryptoStreamMode.Write))
				{
					byte[] buffer = new byte[1024];
					while (true)
					{
						int read = inFS.Read(buffer, 0, 1024);
						if (read == 0)
						{
							break;
						}
						cryptoStream.Write(buffer, 0, read);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				transform.Dispose();
			}
		}

		/// <summary>
		/// Takes 32 random bytes as the password and stretches them with PBKDF2 over 1000
		/// iterations and a fixed salt. The first 32 derived bytes become the 256-bit key and the
		/// next 16 become the 128-bit IV.
		/// </summary>
		private static void GenerateKeyAndIv(out byte[] key, out byte[] iv)
		{
			int keySizeBits = 256;
			int ivSizeBits = 128;
			byte[] salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");
			byte[] password = new byte[32];
			RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create();
			randomNumberGenerator.GetBytes(password);
			randomNumberGenerator.Dispose();
			Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(password, salt, 1000);
			key = rfc2898DeriveBytes.GetBytes(keySizeBits / 8);
			iv = rfc2898DeriveBytes.GetBytes(ivSizeBits / 8);
		}
	}
}
