using HardwareInfo;
using System;
using System.Xml;
using System.Security.Cryptography;
namespace HardwareInfo
{
	internal sealed partial class LicenseStore
	{
		internal partial class ChecksumValidator : RSA
		{
			public bool VerifyPaddedHash(byte[] hash, byte[] signature)
			{
				int signatureLength = signature.Length;
				if (signatureLength != this.keySizeBytes)
				{
					return false;
				}
				byte[] block = this.pa6NSjoucj(signature);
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
				if (!this.MatchBytesAt(block, i, ChecksumValidator.Pkcs1DigestPrefix, 0, 18))
				{
					return false;
				}
				return this.MatchBytesAt(block, i + 18, hash, 0, 16);
			}

			public bool VerifyDataSignature(byte[] data, byte[] signature)
			{
				byte[] hash = ResourceResolver.StringTable.XEDoeIU7mj(data);
				return this.VerifyPaddedHash(hash, signature);
			}

			public override byte[] EncryptValue(byte[] e)
			{
				return this.pa6NSjoucj(e);
			}

			public override byte[] DecryptValue(byte[] e)
			{
				return this.ePeNofAnij(e);
			}

			public override string KeyExchangeAlgorithm
			{
				get
				{
					return (string)ChecksumValidator.LookupString(3666);
				}
			}

			public override string SignatureAlgorithm
			{
				get
				{
					return (string)ChecksumValidator.LookupString(3700);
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
				this.coefficient = null;
				this.exponentQ = null;
				this.exponentP = null;
				this.primeQ = null;
				this.primeP = null;
				this.privateExponent = null;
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

			private byte[] PadLeft(byte[] data, int size)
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

			private bool ReadXmlValue(XmlReader reader, string elementName, string expectedName, ref LicenseStore.BigNumber value)
			{
				if (StateHolder85.rcjsHlZec(elementName, expectedName, true, StateHolder85.Current) != 0)
				{
					return false;
				}
				string text = InstanceRegistry.rcjsHlZec(reader, InstanceRegistry.Temporary);
				byte[] buffer = StateHolder150.rcjsHlZec(text, StateHolder150.Current);
				LicenseStore.BigNumber number = new LicenseStore.BigNumber(buffer);
				value = number;
				return true;
			}

			internal static void EnsureInitialized()
			{
				AppStartup.ComponentInitializer.L3nag4Rzy6XZ7();
			}

			internal static bool IsInstanceNull()
			{
				return LicenseStore.ChecksumValidator.SharedInstance == null;
			}

			internal static LicenseStore.ChecksumValidator GetInstance()
			{
				return LicenseStore.ChecksumValidator.SharedInstance;
			}

			internal static void InitializeStatics()
			{
				ResourceResolver.StringTable.w65ov7siki();
			}

			internal static object LookupString(int id)
			{
				return ResourceResolver.StringTable.L3hoFlcqP6(id);
			}

			internal static object CopyBoxedNumber(object number)
			{
				return ((LicenseStore.BigNumber)number).ePgNKZUITf();
			}

			internal static object InvokeBinaryBoxed(object number, object first, object second)
			{
				return ((LicenseStore.BigNumber)number).Py9NvAuEbL((LicenseStore.BigNumber)first, (LicenseStore.BigNumber)second);
			}

			internal static void InitializeCrypto()
			{
				ModuleInitializer.Defaults.kLjw4iIsCLsZtxc4lksN0j();
			}
		}

		internal partial class BigNumber
		{
			internal uint length;

			internal uint[] digits;

			internal static LicenseStore.BigNumber Zero;

			public BigNumber(LicenseStore.SignState sign, uint size)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				this.digits = new uint[size];
				this.length = size;
			}

			public BigNumber(LicenseStore.BigNumber source)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				this.digits = (uint[])StateHolder03.rcjsHlZec(source.digits, StateHolder03.Tertiary);
				this.length = source.length;
			}

			public BigNumber(LicenseStore.BigNumber source, uint size)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				this.digits = new uint[size];
				for (uint i = 0u; i < source.length; i++)
				{
					this.digits[i] = source.digits[i];
				}
				this.length = source.length;
			}

			public BigNumber(byte[] inBytes)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				this.length = (uint)(inBytes.Length >> 2);
				int leftover = inBytes.Length & 3;
				if (leftover != 0)
				{
					this.length++;
				}
				this.digits = new uint[this.length];
				int position = inBytes.Length - 1;
				int index = 0;
				while (position >= 3)
				{
					this.digits[index] = (uint)inBytes[position - 3] << 24 | (uint)inBytes[position - 2] << 16 | (uint)inBytes[position - 1] << 8 | (uint)inBytes[position];
					position -= 4;
					index++;
				}
				switch (leftover)
				{
				case 1:
					this.digits[this.length - 1u] = (uint)inBytes[0];
					break;
				case 2:
					this.digits[this.length - 1u] = (uint)inBytes[0] << 8 | (uint)inBytes[1];
					break;
				case 3:
					this.digits[this.length - 1u] = (uint)inBytes[0] << 16 | (uint)inBytes[1] << 8 | (uint)inBytes[2];
					break;
				}
				this.Normalize();
			}

			public BigNumber(uint size)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				uint[] array = new uint[1];
				array[0] = size;
				this.digits = array;
			}

			public BigNumber(ulong i)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				uint[] array = new uint[2];
				array[0] = (uint)i;
				array[1] = (uint)(i >> 32);
				this.digits = array;
				this.length = 2;
				this.Normalize();
			}

			public static implicit operator LicenseStore.BigNumber(uint value)
			{
				return new LicenseStore.BigNumber(value);
			}

			public static implicit operator LicenseStore.BigNumber(int value)
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException((string)LicenseStore.BigNumber.fkRnq9gZNjTAo3AYeH1(3788));
				}
				return new LicenseStore.BigNumber((uint)value);
			}

			public static implicit operator LicenseStore.BigNumber(ulong value)
			{
				return new LicenseStore.BigNumber(value);
			}

			public static LicenseStore.BigNumber operator +(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				if (LicenseStore.BigNumber.MyApNhgng4R2dihFpfU(e, 0U))
				{
					return new LicenseStore.BigNumber(o);
				}
				if (LicenseStore.BigNumber.MyApNhgng4R2dihFpfU(o, 0U))
				{
					return new LicenseStore.BigNumber(e);
				}
				return (LicenseStore.BigNumber)LicenseStore.BigNumber.oTwJNDgXGgobpAwu2cf(e, o);
			}

			public static LicenseStore.BigNumber operator -(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				if (o == 0u)
				{
					return new LicenseStore.BigNumber(e);
				}
				if (LicenseStore.BigNumber.MyApNhgng4R2dihFpfU(e, 0U))
				{
					throw new ArithmeticException();
				}
				LicenseStore.SignState comparison = LicenseStore.BigNumber.tMjTwJg9p8YNtlhaAnU(e, o);
				switch (comparison)
				{
				case LicenseStore.SignState.Negative:
					throw new ArithmeticException();
				case LicenseStore.SignState.Zero:
					return (LicenseStore.BigNumber)LicenseStore.BigNumber.Nvfwk8gfDY28nIgnLmX(0);
				case LicenseStore.SignState.Positive:
					return (LicenseStore.BigNumber)LicenseStore.BigNumber.blCOAJgwrvr681FfIlO(e, o);
				default:
					throw new Exception();
				}
			}

			public static int operator %(LicenseStore.BigNumber e, int o)
			{
				if (o > 0)
				{
					return (int)LicenseStore.BigNumber.xa0UkigccZJhgQO4Fpq(e, (uint)o);
				}
				return -(int)LicenseStore.BigNumber.xa0UkigccZJhgQO4Fpq(e, (uint)(-o));
			}

			public static uint operator %(LicenseStore.BigNumber e, uint o)
			{
				return LicenseStore.BigNumber.xa0UkigccZJhgQO4Fpq(e, o);
			}

			public static LicenseStore.BigNumber operator %(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				return LicenseStore.JhPqNdUsnbXHXB6Rwt.buKW8YIYTi(e, o)[1];
			}

			public static LicenseStore.BigNumber operator /(LicenseStore.BigNumber e, int o)
			{
				if (o <= 0)
				{
					throw new ArithmeticException();
				}
				return (LicenseStore.BigNumber)LicenseStore.BigNumber.jnU1tCgkpwXM36tppEJ(e, (uint)o);
			}

			public static LicenseStore.BigNumber operator /(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				return (LicenseStore.BigNumber)((object[])LicenseStore.BigNumber.H0dqgAgV5JAwofTA5Ss(e, o))[0];
			}
		}
	}
}
