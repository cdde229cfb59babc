/*
 * Derives a cached identifier string and checks RSA PKCS#1 signatures using custom big-number
 * arithmetic. DecodeConfigText takes text from BuildPaddingState and hashes it through
 * ConvertToBytes. It formats the bytes of that text and then of the hash, keeps the first 20
 * characters and splits them into five groups of four, then caches the result in CachedHandle.
 * KeyVerifier stores RSA key parts as big numbers and applies the public exponent to a signature.
 * It then parses the resulting block as PKCS#1 type 1 padding followed by an 18-byte prefix and a
 * 16-byte hash. The other ColorConverter members forward one call each to CipherHelper or other
 * helpers.
 */
using System;
using System.Security.Cryptography;

namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		internal partial class ColorConverter
		{
			public static string DecodeConfigText()
			{
				// When the comparison of CachedHandle reports a positive result, the stored string
				// is returned without rebuilding it.
				if (ServiceRegistry.ryXGpoxEI(CachedHandle, ServiceRegistry.MetricsService) > 0)
				{
					return (string)CachedHandle;
				}

				try
				{
					// The same source text feeds both the hash and the byte conversion, so both
					// halves of the identifier come from one input.
					string text = (string)BuildPaddingState(true, true, true, false);
					byte[] hash = (byte[])ConvertToBytes(text);
					Flush();
					byte[] bytes = (byte[])ToByteArray(text);
					// The text is emptied so it can gather the formatted bytes: first every byte
					// of the text itself, then every byte of the hash.
					text = "";

					for (int index = 0; index < bytes.Length; index++)
					{
						text = global::StringJoiner.ryXGpoxEI(text, ArrayElementAccess.ryXGpoxEI(ref bytes[index],
                            (string)LookupString(25682),
                            ArrayElementAccess.VIxxca49ot), global::StringJoiner.SXOdwOOXkN);
					}

					for (int index = 0; index < hash.Length; index++)
					{
						text = global::StringJoiner.ryXGpoxEI(text, ArrayElementAccess.ryXGpoxEI(ref hash[index],
                            (string)LookupString(25682),
                            ArrayElementAccess.VIxxca49ot), global::StringJoiner.SXOdwOOXkN);
					}

					// Only the first 20 characters are kept, enough for exactly five
					// four-character groups.
					text = SingletonHolder059.ryXGpoxEI(text, 0, 20, SingletonHolder059.Instance);

					// Parts alternate group and separator: groups come from offsets 0, 4, 8, 12
					// and 16, and the same table string sits at each of the four odd slots.
					string[] parts = new string[9];
					parts[0] = SingletonHolder059.ryXGpoxEI(text, 0, 4, SingletonHolder059.Instance);
					parts[1] = (string)LookupString(8392);
					parts[2] = SingletonHolder059.ryXGpoxEI(text, 4, 4, SingletonHolder059.Instance);
					parts[3] = (string)LookupString(8392);
					parts[4] = SingletonHolder059.ryXGpoxEI(text, 8, 4, SingletonHolder059.Instance);
					parts[5] = (string)LookupString(8392);
					parts[6] = SingletonHolder059.ryXGpoxEI(text, 12, 4, SingletonHolder059.Instance);
					parts[7] = (string)LookupString(8392);
					parts[8] = SingletonHolder059.ryXGpoxEI(text, 16, 4, SingletonHolder059.Instance);

					text = ArrayJoiner.ryXGpoxEI(parts, ArrayJoiner.WY1dxPlN7U);
					CachedHandle = text;
				}
				catch
				{
					// Any exception while building the identifier leaves a table string in
					// CachedHandle, so callers still receive a string.
					CachedHandle = Localization.StringTable.hlkq7NtrdK(26552);
				}

				return (string)CachedHandle;
			}

			static ColorConverter()
			{
				// Both initializers run before any field is set.
				InitializeRuntime();
				InitializeSecurity();
				CachedHandle = xuXAcZaajqqS8Q78DLD.EGoUL3sh6lwwhG15xNC;
				IsReady = true;
				IsInitialized = true;
				IsEnabled = true;
				IsDisposed = false;
				domBrAQV6f = false;
				keyBuffer = 264553867;
				lookupTable = new System.Collections.ArrayList();
				cachedItems = new System.Collections.ArrayList();
				hasError = false;
			}

			/// <summary>
			/// Returns the table entry for a numeric id; DecodeConfigText uses it for its format
			/// string and group separator.
			/// </summary>
			internal static object LookupString(int id)
			{
				return Localization.StringTable.hlkq7NtrdK(id);
			}

			internal static void Flush()
			{
				CipherHelper.RuntimeHelper.hGO5tvxuIf();
			}

			internal static object ToByteArray(object value)
			{
				return CipherHelper.RuntimeHelper.UlN5DaDEJM(value);
			}

			internal static bool IsStateEmpty()
			{
				// Reports whether currentState is null; GetState casts the same field and returns
				// null while this is true.
				return currentState == null;
			}

			internal static CipherHelper.ColorConverter GetState()
			{
				return (CipherHelper.ColorConverter)currentState;
			}

			internal static object BuildFlagsObject(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.BuildFullPath(flag1, flag2, flag3, flag4);
			}

			internal static object ConvertToBytes(object value)
			{
				return CipherHelper.ComputeSha256(value);
			}

			internal static object BuildStateObject(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.BuildSearchKey(flag1, flag2, flag3, flag4);
			}

			internal static object BuildKeyBlob(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.ComposeFirstText(flag1, flag2, flag3, flag4);
			}

			internal static object BuildRawKey(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.ComposeSecondText(flag1, flag2, flag3, flag4);
			}

			internal static object BuildCipherState(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.BuildPrimaryPayload(flag1, flag2, flag3, flag4);
			}

			internal static void InitializeRuntime()
			{
				Localization.StringTable.FIhqKk7tvL();
			}

			internal static void InitializeSecurity()
			{
				Bootstrapper.Initializer.k998bJqzh5uKx();
			}

			internal static void ResetState()
			{
				CollectSystemInfo();
			}

			internal static object CreateHashObject()
			{
				return CipherHelper.ReadClassProperties();
			}

			internal static object ConvertValue(object value)
			{
				return Localization.StringTable.ibkqSCS7Og(value);
			}

			internal static object CreateEnumerator()
			{
				return CipherHelper.BuildCombinedId();
			}

			internal static object CreateCollectionEnumerator()
			{
				return CipherHelper.ObjectFactory.wpV5IAWlGs();
			}

			internal static object GetManagementEnumerator(object collection)
			{
				// The cast throws InvalidCastException when the argument is not a
				// ManagementObjectCollection.
				return ((System.Management.ManagementObjectCollection)collection).GetEnumerator();
			}

			internal static object CreateSequence()
			{
				return CipherHelper.ReadHardwareId();
			}

			internal static object CreateIterator()
			{
				return CipherHelper.ReadWmiIdentifier();
			}

			/// <summary>
			/// Supplies the source text that DecodeConfigText hashes and formats.
			/// </summary>
			internal static object BuildPaddingState(bool flag1,
                bool flag2,
                bool flag3,
                bool flag4)
			{
				return CipherHelper.BuildDisplayName(flag1, flag2, flag3, flag4);
			}
		}

		internal partial class KeyVerifier : System.Security.Cryptography.RSA
		{
			/// <summary>
			/// Holds the 18 bytes that VerifyPkcs1Signature expects right after the padding
			/// separator.
			/// </summary>
			private static object digestInfoPrefix;

			/// <summary>
			/// Key length in bytes; every input to PublicEncrypt and PrivateDecrypt, and every
			/// signature, must be exactly this long.
			/// </summary>
			private int modulusBytes;

			private object modulus;

			private object exponent;

			private object primeP;

			private object primeQ;

			private object exponentP;

			private object exponentQ;

			private object coefficient;

			private object privateExponent;

			private static object SharedState;

			public KeyVerifier()
			{
				oP5ZfW62ML3QqVd2w6L();
				AiEUsL6GQu2WPOhWsH1();
				// The parameterless constructor assumes a 128-byte key, which KeySize reports as
				// 1024 bits.
				modulusBytes = 128;
			}

			public KeyVerifier(int keySize)
			{
				Localization.StringTable.FIhqKk7tvL();
				AiEUsL6GQu2WPOhWsH1();
				// Integer division truncates, so a keySize of 1020 gives 127 bytes and KeySize
				// then reports 1016.
				modulusBytes = keySize / 8;
			}

			public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
			{
				// Modulus and exponent are always wrapped. Each private component stays null when
				// its array is null, which is how PrivateDecrypt detects a public-only key.
				modulus = new CipherHelper.BigNumber(parameters.Modulus);
				exponent = new CipherHelper.BigNumber(parameters.Exponent);
				primeP = !SingletonHolder005.ryXGpoxEI(parameters.P, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.P) : null;
				primeQ = !SingletonHolder005.ryXGpoxEI(parameters.Q, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.Q) : null;
				exponentP = !SingletonHolder005.ryXGpoxEI(parameters.DP, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.DP) : null;
				exponentQ = !SingletonHolder005.ryXGpoxEI(parameters.DQ, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.DQ) : null;
				coefficient = !SingletonHolder005.ryXGpoxEI(parameters.InverseQ, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.InverseQ) : null;
				privateExponent = !SingletonHolder005.ryXGpoxEI(parameters.D, null, SingletonHolder005.Instance) ? new CipherHelper.BigNumber(parameters.D) : null;
			}

			public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
			{
				System.Security.Cryptography.RSAParameters result = default(System.Security.Cryptography.RSAParameters);
				result.Modulus = (byte[])StPbWF6bLnTsyY6lt4B(modulus);
				result.Exponent = (byte[])StPbWF6bLnTsyY6lt4B(exponent);

				// Without private parameters only modulus and exponent are filled; the remaining
				// fields keep their default nulls.
				if (!includePrivateParameters)
				{
					return result;
				}

				// These calls go straight to the stored objects, so the private components must
				// have been imported before private export is requested.
				result.P = ((CipherHelper.BigNumber)primeP).hAHBhJYKUY();
				result.Q = ((CipherHelper.BigNumber)primeQ).hAHBhJYKUY();
				result.DP = (byte[])StPbWF6bLnTsyY6lt4B(exponentP);
				result.DQ = (byte[])StPbWF6bLnTsyY6lt4B(exponentQ);
				result.InverseQ = ((CipherHelper.BigNumber)coefficient).hAHBhJYKUY();
				result.D = (byte[])StPbWF6bLnTsyY6lt4B(privateExponent);
				return result;
			}

			public byte[] PublicEncrypt(byte[] data)
			{
				// Input must already be key-sized; shorter data is not padded here.
				if (data.Length != modulusBytes)
				{
					throw new System.ArgumentException(Localization.StringTable.hlkq7NtrdK(26696));
				}

				if (SingletonHolder005.ryXGpoxEI(modulus, null, SingletonHolder005.Instance))
				{
					throw new System.ArgumentException((string)Jb0dCU6fra4CBMWQ3nA(26768));
				}

				CipherHelper.BigNumber value = new CipherHelper.BigNumber(data);
				// The value is tested against the modulus before exponentiation, and the call
				// throws when that test reports true.
				if (haFfpD6IQOXOI6wYC6V(value, modulus))
				{
					throw new System.ArgumentException((string)Jb0dCU6fra4CBMWQ3nA(26794));
				}

				// Public exponent and modulus are applied, and the result is converted back to
				// bytes together with modulusBytes.
				value = (CipherHelper.BigNumber)r6T7sj65v2QrB8xnpsF(value, exponent, modulus);
				byte[] result = (byte[])StPbWF6bLnTsyY6lt4B(value);
				return EPQBAexsZD(result, modulusBytes);
			}

			public byte[] PrivateDecrypt(byte[] data)
			{
				if (data.Length != modulusBytes)
				{
					throw new System.ArgumentException((string)Jb0dCU6fra4CBMWQ3nA(26696));
				}

				// Refuses when no private exponent was imported, for example after importing a
				// public key only.
				if (SingletonHolder005.ryXGpoxEI(privateExponent, null, SingletonHolder005.Instance))
				{
					throw new System.ArgumentException((string)Jb0dCU6fra4CBMWQ3nA(26840));
				}

				CipherHelper.BigNumber value = new CipherHelper.BigNumber(data);
				if (haFfpD6IQOXOI6wYC6V(value, modulus))
				{
					throw new System.ArgumentException(Localization.StringTable.hlkq7NtrdK(26794));
				}

				value = value.apZBVS89Ic((CipherHelper.BigNumber)privateExponent, (CipherHelper.BigNumber)modulus);
				byte[] result = (byte[])StPbWF6bLnTsyY6lt4B(value);
				return EPQBAexsZD(result, modulusBytes);
			}

			public bool VerifyPkcs1Signature(byte[] hash,
                byte[] signature)
			{
				// A wrong-length signature returns false instead of the exception PublicEncrypt
				// would throw.
				if (signature.Length != modulusBytes)
				{
					return false;
				}

				byte[] block = PublicEncrypt(signature);
				// The recovered block must begin with bytes 0 and 1, the PKCS#1 signature padding
				// header.
				if (block[0] != 0)
				{
					return false;
				}

				if (block[1] != 1)
				{
					return false;
				}

				int length = block.Length;
				int index = 2;
				// The loop walks 255 padding bytes from index 2 until it finds a zero. Any other
				// byte, or reaching the last position without a zero, fails.
				while (true)
				{
					if (index >= length - 1)
					{
						return false;
					}

					byte value = block[index];
					if (value == 0)
					{
						break;
					}

					if (value != 255)
					{
						return false;
					}

					index++;
				}

				index++;
				// Exactly 34 bytes must follow the zero separator. With a 128-byte key the
				// separator must sit at index 93, leaving 91 padding bytes at indices 2 to 92.
				if (length - index != 34)
				{
					return false;
				}

				if (block[index + 13] != 5)
				{
					return false;
				}

				// Byte 13 after the separator must be 5. It is then zeroed before the first 18
				// bytes are compared with digestInfoPrefix, so the stored prefix is matched with
				// zero at that position. This also modifies the block in place.
				block[index + 13] = 0;
				if (!H4FB470ZKy(block,
                    index,
                    (byte[])digestInfoPrefix,
                    0,
                    18))
				{
					return false;
				}

				// The final 16 bytes must match the first 16 bytes of the supplied hash.
				return H4FB470ZKy(block,
                    index + 18,
                    hash,
                    0,
                    16);
			}

			public bool VerifyHash(byte[] data,
               byte[] signature)
			{
				// The hash is computed from data here, so callers pass raw data rather than a
				// digest.
				byte[] hash = (byte[])wDGawk600DfHf5V4Sqr(data);
				return VerifyPkcs1Signature(hash, signature);
			}

			/// <summary>
			/// The RSA base-class hooks map to the raw public and private operations, with the same
			/// length checks and exceptions.
			/// </summary>
			public override byte[] EncryptValue(byte[] rgb)
			{
				return PublicEncrypt(rgb);
			}

			public override byte[] DecryptValue(byte[] rgb)
			{
				return PrivateDecrypt(rgb);
			}

			public override string KeyExchangeAlgorithm
			{
				get => (string)Jb0dCU6fra4CBMWQ3nA(26882);
			}

			public override string SignatureAlgorithm
			{
				get => Localization.StringTable.hlkq7NtrdK(26916);
			}

			public override int KeySize
			{
				get => modulusBytes * 8;

				// The key size is fixed by the constructor, so any attempt to set it throws.
				set => throw new System.ArgumentException();
			}
		}
	}
}
