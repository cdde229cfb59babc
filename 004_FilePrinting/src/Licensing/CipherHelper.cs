/*
 * Encrypts data with a CBC-mode symmetric cipher. The algorithm object comes from GetDefaultValue,
 * and the key and IV come from string fields or from caller byte arrays. The file methods read an
 * input file whole into a MemoryStream or byte array and hand it to a transform method.
 * EncryptFile goes the other way: it turns text into UTF-8 bytes and writes the cipher output to
 * disk. A boolean argument picks between two key/IV pairs held in instance fields, and transform
 * failures are reported as a one-byte array.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		/// <summary>
		/// FallbackKey and PrimaryKey are the key and IV used when the selector flag is false;
		/// AltKey and AltVector replace them when it is true. Each is cast to a string whose
		/// characters become single bytes.
		/// </summary>
		private object FallbackKey;

		private object AltKey;

		private object PrimaryKey;

		private object AltVector;

		private static object ScratchText1;

		private static bool ScratchFlag1;

		private static object ScratchText2;

		private static bool ScratchFlag2;

		private static object ScratchText3;

		private static bool ScratchFlag3;

		private static object ScratchText4;

		private static bool ScratchFlag4;

		private static object ScratchText5;

		private static bool ScratchFlag5;

		private static object ScratchText6;

		private static bool ScratchFlag6;

		private static object ScratchText7;

		private static bool ScratchFlag7;

		private static object ScratchText8;

		private static bool ScratchFlag8;

		private static object ScratchText9;

		private static bool ScratchFlag9;

		private static object ScratchText10;

		private static bool ScratchFlag10;

		private static object ScratchText11;

		private static bool ScratchFlag11;

		private static object ScratchText12;

		private static bool ScratchFlag12;

		private static object ScratchText13;

		private static bool ScratchFlag13;

		private static object ScratchText14;

		private static bool ScratchFlag14;

		private static object ScratchText15;

		private static bool ScratchFlag15;

		internal static object CurrentState;

		internal void VerifyTokenLength()
		{
			string text = (string)GetLiteral(25044);
			// Only a literal of exactly 12 characters goes on to be joined with a second literal;
			// any other length returns at once.
			if (text.Length != 12)
			{
				return;
			}
			text = string.Concat(text, (string)GetLiteral(25096));
		}

		public byte[] DecryptFileToBytes(string a, bool c)
		{
			// FileShare.Read lets other readers keep the file open meanwhile; the contents are
			// buffered into a MemoryStream and c chooses the key pair.
			FileStream val = new FileStream(a, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] array = new byte[val.Length];
			val.Read(array, 0, array.Length);
			MemoryStream val2 = new MemoryStream();
			val2.Write(array, 0, array.Length);
			val.Close();
			return TransformMemoryStream(val2, c);
		}

		public void EncryptFile(string a, string c)
		{
			// a is the text to encrypt, not a path, and c is the output path; the alt key pair is
			// used by passing true.
			byte[] array2 = Encoding.UTF8.GetBytes(a);
			MemoryStream val = new MemoryStream();
			val.Write(array2, 0, array2.Length);
			byte[] array = TransformMemoryStream(val, true);
			string directory = Path.GetDirectoryName(c);
			// A bare file name has no directory part, so creation is skipped; FileMode.Create then
			// overwrites any existing file.
			if (!string.IsNullOrEmpty(directory))
			{
				Directory.CreateDirectory(directory);
			}
			FileStream val2 = new FileStream(c, FileMode.Create, FileAccess.ReadWrite);
			val2.Write(array, 0, array.Length);
			val2.Close();
		}

		public string DecryptFileToText(string a)
		{
			FileStream val = new FileStream(a, FileMode.Open, FileAccess.Read);
			byte[] array = new byte[val.Length];
			val.Read(array, 0, array.Length);
			val.Close();
			MemoryStream val2 = new MemoryStream();
			val2.Write(array, 0, array.Length);
			// DecryptStream receives the buffered contents with the flag set to true.
			byte[] array2 = DecryptStream(val2, true);
			return Encoding.UTF8.GetString(array2, 0, array2.Length);
		}

		public byte[] DecryptFileWithKey(string a, byte[] c)
		{
			FileStream val = new FileStream(a, FileMode.Open, FileAccess.Read, FileShare.Read);
			byte[] array = new byte[val.Length];
			val.Read(array, 0, array.Length);
			val.Close();
			// The file bytes go to a two-argument EncryptBytes overload together with the caller's
			// array c.
			return EncryptBytes(array, c);
		}

		public byte[] TransformMemoryStream(MemoryStream a, bool c)
		{
			try
			{
				string text2 = (string)FallbackKey;
				string text = (string)PrimaryKey;
				if (c)
				{
					text2 = (string)AltKey;
					text = (string)AltVector;
				}
				// Each character goes through Convert.ToByte, so a character above 255 throws
				// OverflowException and ends in the catch; a 16-character string yields a 16-byte
				// key.
				byte[] array = new byte[text2.Length];
				for (int num = 0; num < text2.Length; num++)
				{
					array[num] = Convert.ToByte(text2[num]);
				}
				byte[] array5 = new byte[text.Length];
				for (int num2 = 0; num2 < text.Length; num2++)
				{
					array5[num2] = Convert.ToByte(text[num2]);
				}
				// CreateEncryptor throws if the key or IV length is not one the algorithm accepts,
				// which also lands in the catch.
				SymmetricAlgorithm val = (SymmetricAlgorithm)GetDefaultValue();
				val.Mode = CipherMode.CBC;
				ICryptoTransform val2 = val.CreateEncryptor(array, array5);
				MemoryStream val4 = new MemoryStream();
				CryptoStream val3 = new CryptoStream(val4, val2, CryptoStreamMode.Write);
				byte[] array2 = a.ToArray();
				val3.Write(array2, 0, array2.Length);
				// FlushFinalBlock writes the last padded block; reading val4 before it would miss
				// that block.
				val3.FlushFinalBlock();
				byte[] array3 = val4.ToArray();
				val4.Close();
				val3.Close();
				return array3;
			}
			catch (Exception)
			{
				// Any failure returns a one-element zero array instead of throwing, including a
				// null key field, where the Length read throws.
				return new byte[1];
			}
		}

		public byte[] EncryptBytes(byte[] a, byte[] c, byte[] d)
		{
			try
			{
				byte[] key = c;
				byte[] array = d;
				SymmetricAlgorithm val = (SymmetricAlgorithm)GetDefaultValue();
				val.Mode = CipherMode.CBC;
				// array holds d and key holds c, so d is passed as the key and c as the IV.
				ICryptoTransform val4 = val.CreateEncryptor(array, key);
				MemoryStream val2 = new MemoryStream();
				CryptoStream val3 = new CryptoStream(val2, val4, CryptoStreamMode.Write);
				byte[] array2 = a;
				val3.Write(array2, 0, array2.Length);
				val3.FlushFinalBlock();
				byte[] array3 = val2.ToArray();
				val2.Close();
				val3.Close();
				return array3;
			}
			catch (Exception)
			{
				return new byte[1];
			}
		}

		/// <summary>
		/// Uses the same key selection and steps as TransformMemoryStream, but takes a byte array
		/// directly; it also builds its transform with CreateEncryptor.
		/// </summary>
		public byte[] DecryptBytes(byte[] a, bool c)
		{
			try
			{
				string text2 = (string)FallbackKey;
				string text = (string)PrimaryKey;
				if (c)
				{
					text2 = (string)AltKey;
					text = (string)AltVector;
				}
				byte[] array = new byte[text2.Length];
				for (int num = 0; num < text2.Length; num++)
				{
					array[num] = Convert.ToByte(text2[num]);
				}
				byte[] array6 = new byte[text.Length];
				for (int num2 = 0; num2 < text.Length; num2++)
				{
					array6[num2] = Convert.ToByte(text[num2]);
				}
				SymmetricAlgorithm val = (SymmetricAlgorithm)GetDefaultValue();
				val.Mode = CipherMode.CBC;
				ICryptoTransform val4 = val.CreateEncryptor(array, array6);
				MemoryStream val2 = new MemoryStream();
				CryptoStream val3 = new CryptoStream(val2, val4, CryptoStreamMode.Write);
				byte[] array4 = a;
				val3.Write(array4, 0, array4.Length);
				val3.FlushFinalBlock();
				byte[] array2 = val2.ToArray();
				val2.Close();
				val3.Close();
				return array2;
			}
			catch (Exception)
			{
				return new byte[1];
			}
		}
	}
}
