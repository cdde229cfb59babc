using System;
using System.Xml;
using System.Security.Cryptography;
namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		internal partial class HashContext
		{
			// DigestInfo of MD5 (RFC 8017, 9.2) with the algorithm byte at 13 left zero.
			private static readonly byte[] Pkcs1DigestPrefix = { 0x30, 0x20, 0x30, 0x0c, 0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };

			private static bool VTU9nLJkHsB0ZxXMi2D(BigNumber value, BigNumber modulus) => value.CompareTo(modulus) >= 0;

			public bool VerifyHash(byte[] hash, byte[] signature)
			{
				int signatureLength = signature.Length;
				if (signatureLength != this.keySizeBytes)
				{
					return false;
				}
				byte[] block = this.EncryptBlock(signature);
				if (block[0] != 0)
				{
					return false;
				}
				if (block[1] != 1)
				{
					return false;
				}
				int blockLength = block.Length;
				int i = 2;
				for (;;)
				{
					if (i >= blockLength - 1)
					{
						return false;
					}
					byte b = block[i];
					if (b == 0)
					{
						break;
					}
					if (b != 255)
					{
						return false;
					}
					i++;
				}
				i++;
				int remaining = blockLength - i;
				if (remaining != 34)
				{
					return false;
				}
				if (block[i + 13] != 5)
				{
					return false;
				}
				block[i + 13] = 0;
				if (!this.MatchBytesAt(block, i, HashContext.Pkcs1DigestPrefix, 0, 18))
				{
					return false;
				}
				return this.MatchBytesAt(block, i + 18, hash, 0, 16);
			}

			public bool VerifyData(byte[] data, byte[] signature)
			{
				byte[] hash = AlgorithmProvider.Base64Codec.XEDoeIU7mj(data);
				return this.VerifyHash(hash, signature);
			}

			public override byte[] EncryptValue(byte[] e)
			{
				return this.EncryptBlock(e);
			}

			public override string KeyExchangeAlgorithm
			{
				get
				{
					return (string)HashContext.KiQirQJd0H0bwUNxfWn(3666);
				}
			}

			public override string SignatureAlgorithm
			{
				get
				{
					return (string)HashContext.KiQirQJd0H0bwUNxfWn(3700);
				}
			}

			public override int KeySize
			{
				get
				{
					return this.keySizeBytes * 8;
				}
				set
				{
					throw new ArgumentException();
				}
			}

			protected override void Dispose(bool disposing)
			{
				this.modulus = null;
				this.inverseQ = null;
				this.dmQ = null;
				this.dmP = null;
				this.primeQ = null;
				this.primeP = null;
				this.privateD = null;
				this.exponent = null;
			}

			private bool MatchBytesAt(byte[] source, int sourceOffset, byte[] other, int otherOffset, int count)
			{
				for (int i = 0; i < count; i++)
				{
					if (source[i + sourceOffset] != other[i + otherOffset])
					{
						return false;
					}
				}
				return true;
			}

			private byte[] IKZyDJoQ3I(byte[] data, int size)
			{
				int length = data.Length;
				if (length >= size)
				{
					return data;
				}
				byte[] result = new byte[size];
				int padding = size - length;
				for (int i = 0; i < padding; i++)
				{
					result[i] = 0;
				}
				StateHolder135.rcjsHlZec(data, 0, result, padding, length, StateHolder135.Primary);
				return result;
			}

			private bool N5VytNSYAX(XmlReader reader, string elementName, string expectedName, ref BigNumber value)
			{
				if (StateHolder85.rcjsHlZec(elementName, expectedName, true, StateHolder85.Current) != 0)
				{
					return false;
				}
				string text = InstanceRegistry.rcjsHlZec(reader, InstanceRegistry.Temporary);
				byte[] buffer = StateHolder150.rcjsHlZec(text, StateHolder150.Current);
				BigNumber number = new BigNumber(buffer);
				value = number;
				return true;
			}

			internal static void EnsureInitialized()
			{
				AppStartup.ComponentInitializer.Initialize();
			}

			internal static bool IsInstanceNull()
			{
				return HashContext.DefaultInstance == null;
			}

			internal static HashContext GetInstance()
			{
				return HashContext.DefaultInstance;
			}

			internal static void fJHVZMJm5Vk4CJccsSL()
			{
				AlgorithmProvider.Base64Codec.w65ov7siki();
			}

			internal static object KiQirQJd0H0bwUNxfWn(int id)
			{
				return AlgorithmProvider.Base64Codec.L3hoFlcqP6(id);
			}

			internal static object FfYBWAJiOHAksF4GtW2(object number)
			{
				return ((BigNumber)number).ePgNKZUITf();
			}

			internal static object InvokeBinaryBoxed(object number, object first, object second)
			{
				return ((BigNumber)number).Py9NvAuEbL((BigNumber)first, (BigNumber)second);
			}

			internal static void Vs5qWvJqGcnPlfnRaEi()
			{
				Bootstrap.Initializer.kLjw4iIsCLsZtxc4lksN0j();
			}
		}
	}
}
