using System;
using System.Numerics;

namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		/// <summary>
		/// A non-negative integer of any size for the licence signature check: 005
		/// ChecksumValidator.cs BigNumber, its digits and its constructor from big-endian bytes. No
		/// copy holds the members the check calls on it; they are written here, and the modular
		/// power is handed on to System.Numerics.
		/// </summary>
		internal partial class BigNumber
		{
			internal uint length;

			internal uint[] digits;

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

			private BigNumber(BigInteger value) : this(Reversed(value.ToByteArray()))
			{
			}

			internal static void InitializeLayout()
			{
				Localization.StringTable.FIhqKk7tvL();
			}

			internal static void InitializeState()
			{
				Bootstrap.Initializer.kLjw4iIsCLsZtxc4lksN0j();
			}

			/// <summary>Drops the zero digits at the top.</summary>
			private void Normalize()
			{
				while (this.length > 1 && this.digits[this.length - 1] == 0)
					this.length--;
			}

			/// <summary>The big-endian bytes, without leading zero bytes.</summary>
			public byte[] ePgNKZUITf()
			{
				byte[] bytes = new byte[this.length * 4];
				for (int i = 0; i < this.length; i++)
				{
					uint digit = this.digits[i];
					for (int b = 0; b < 4; b++)
						bytes[bytes.Length - 1 - (i * 4 + b)] = (byte)(digit >> (8 * b));
				}
				int start = 0;
				while (start < bytes.Length - 1 && bytes[start] == 0)
					start++;
				byte[] result = new byte[bytes.Length - start];
				Array.Copy(bytes, start, result, 0, result.Length);
				return result;
			}

			/// <summary>This number to the power of exponent, modulo modulus.</summary>
			public BigNumber Py9NvAuEbL(BigNumber exponent, BigNumber modulus)
			{
				return new BigNumber(BigInteger.ModPow(ToInteger(), exponent.ToInteger(), modulus.ToInteger()));
			}

			public int CompareTo(BigNumber other)
			{
				return ToInteger().CompareTo(other.ToInteger());
			}

			private BigInteger ToInteger()
			{
				byte[] littleEndian = new byte[this.length * 4 + 1];
				Buffer.BlockCopy(this.digits, 0, littleEndian, 0, (int)this.length * 4);
				return new BigInteger(littleEndian);
			}

			/// <summary>The bytes in reverse order.</summary>
			private static byte[] Reversed(byte[] bytes)
			{
				byte[] reversed = (byte[])bytes.Clone();
				Array.Reverse(reversed);
				return reversed;
			}
		}
	}
}
