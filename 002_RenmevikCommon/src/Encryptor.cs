/*
 * AES-CBC encryption of strings under one key, the SHA-256 of a constant text, offered as string
 * extension methods.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Renmevik.Common
{
	/// <summary>
	/// Makes short texts (stored credentials, domain names) unreadable at a glance, and readable again.
	/// </summary>
	public static class Encryptor
	{
		static readonly byte[] g_key = SHA256.HashData (Encoding.UTF8.GetBytes ("Renmevik.Common.Encryptor"));

		public static string Encrypt (this string text)
		{
			using (Aes aes = Aes.Create ())
			{
				aes.Key = g_key;
				// A new IV on each call, so the same text encrypts differently each time.
				aes.GenerateIV ();
				byte[] data = aes.EncryptCbc (Encoding.UTF8.GetBytes (text), aes.IV);
				byte[] output = new byte[aes.IV.Length + data.Length];
				aes.IV.CopyTo (output, 0);
				// Layout is the 16-byte IV followed by the ciphertext, Base64-encoded; a 5-byte
				// text pads to one block, giving 32 bytes and 44 characters.
				data.CopyTo (output, aes.IV.Length);
				return Convert.ToBase64String (output);
			}
		}

		public static string Decrypt (this string encryptedText)
		{
			byte[] input = Convert.FromBase64String (encryptedText);
			using (Aes aes = Aes.Create ())
			{
				aes.Key = g_key;
				byte[] iv = new byte[16];
				// Splits off the 16-byte IV that Encrypt put in front.
				Array.Copy (input, iv, iv.Length);
				return Encoding.UTF8.GetString (aes.DecryptCbc (new ReadOnlySpan<byte> (input, iv.Length, input.Length - iv.Length), iv));
			}
		}
	}
}
