/*
 * Converts between chars and integer codes, and decodes a byte array into a string by reading each
 * lead byte's range and folding its following bytes into one code point.
 */
namespace Renmevik.Common
{
	public class StringConversion
	{
		public static int IntFromChar(char ch)
		{
			return ch;
		}

		public static char CharFromInt(int ascii)
		{
			return (char)ascii;
		}

		public static string UTF8ToString(byte[] bytes)
		{
			string ret = string.Empty;
			for (int i = 0, n = bytes.Length; i < n; i++)
			{
				int c = bytes[i];

				/* Detect a UTF-8-encoded code-point. */
				int unicode = 0;
				// Each following byte adds its value minus 128, shifted six bits per position, and
				// a sequence is decoded only when all its bytes lie inside the array.
				if (c > 251 && c < 254 && (i + 5) < n)
				{
					unicode = ((c - 252) << 30)
							+ ((bytes[i + 1] - 128) << 24)
							+ ((bytes[i + 2] - 128) << 18)
							+ ((bytes[i + 3] - 128) << 12)
							+ ((bytes[i + 4] - 128) << 6)
							+ (bytes[i + 5] - 128);
					 i += 5;
				}
				else if (c > 247 && c < 252 && (i + 4) < n)
				{
					unicode = ((c - 248) << 24) 
							+ ((bytes[i + 1] - 128) << 18)
							+ ((bytes[i + 2] - 128) << 12)
							+ ((bytes[i + 3] - 128) << 6)
							+ (bytes[i + 4] - 128);
					i += 4;
				}
				else if (c > 239 && c < 248 && (i + 3) < n)
				{
					// A four-byte sequence can give a code point above U+FFFF: a surrogate pair below.
					unicode = ((c - 240) << 18)
							+ ((bytes[i + 1] - 128) << 12)
							+ ((bytes[i + 2] - 128) << 6)
							+ (bytes[i + 3] - 128);
					i += 3;
				 }
				else if (c > 223 && c < 240 && (i + 2) < n)
				{
					unicode = ((c - 224) << 12) 
							+ ((bytes[i + 1] - 128) << 6)
							+ (bytes[i + 2] - 128);
					i += 2;
				}
				else if (c > 191 && c < 224 && (i + 1) < n)
				{
					// Example: bytes 0xC3 0xA9 give (195-192)<<6 + (169-128) = 192 + 41 = 233,
					// which is U+00E9.
					unicode = ((c - 192) << 6) 
							+ (bytes[i + 1] - 128);
					i++;
				}
				else
				{
					// Bytes below 192, and lead bytes too close to the end of the array, pass
					// through as their own value, so 65 gives 'A'.
					unicode = c;
				}

				ret += unicode > 0xFFFF && unicode <= 0x10FFFF ? char.ConvertFromUtf32(unicode) : CharFromInt(unicode).ToString();
			}
			return ret;
		}
	}
}
