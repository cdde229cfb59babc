/*
 * Arbitrary-size unsigned integer arithmetic for LicenseStore, holding a value as an array of
 * 32-bit words with the low word first and a separate count of words in use. Constructors build
 * values from words, another number or 64-bit input, and implicit conversions let plain integers
 * stand in as operands. The operators handle simple cases inline and pass the rest to static
 * helpers.
 */
using HardwareInfo;
using System;
using System.Xml;
using System.Security.Cryptography;
namespace HardwareInfo
{
	internal sealed partial class LicenseStore
	{
		internal partial class BigNumber
		{
			/// <summary>
			/// Static instance that no code here assigns.
			/// </summary>
			internal static LicenseStore.BigNumber Zero;

			/// <summary>
			/// Allocates size zeroed words and counts all of them as in use; the sign argument is
			/// not read.
			/// </summary>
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
				// The word count comes from the source regardless of what the array helper
				// returns.
				this.length = source.length;
			}

			/// <summary>
			/// Copies the source's used words into a larger zeroed buffer, so size must be at least
			/// source.length or the loop throws IndexOutOfRangeException.
			/// </summary>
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

			/// <summary>
			/// Despite its name, the argument is stored as the value itself: 7 gives digits {7} and
			/// length 1.
			/// </summary>
			public BigNumber(uint size)
			{
				BigNumber.InitializeLayout();
				BigNumber.InitializeState();
				this.length = 1;
				uint[] array = new uint[1];
				array[0] = size;
				this.digits = array;
			}

			/// <summary>
			/// Splits the value into two words, so 0x100000002 gives {2, 1}, then calls Normalize
			/// on the result.
			/// </summary>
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
				// Negative input throws before the cast, because a cast to uint would wrap it into
				// a large positive value.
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
				// If either operand passes the check against 0, a new copy of the other operand is
				// returned.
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
				// Subtracting 0 returns a copy of e, and this check runs before the check on e, so
				// a zero e with a zero o still succeeds.
				if (o == 0u)
				{
					return new LicenseStore.BigNumber(e);
				}
				if (LicenseStore.BigNumber.MyApNhgng4R2dihFpfU(e, 0U))
				{
					throw new ArithmeticException();
				}
				LicenseStore.SignState comparison = LicenseStore.BigNumber.tMjTwJg9p8YNtlhaAnU(e, o);
				// A Negative comparison throws, Zero builds its result from 0, and Positive passes
				// the operands to the subtraction helper.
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
				// A non-positive divisor is negated before the helper call and the result is
				// negated after, so a remainder of 3 for e % -5 comes back as -3.
				return -(int)LicenseStore.BigNumber.xa0UkigccZJhgQO4Fpq(e, (uint)(-o));
			}

			public static uint operator %(LicenseStore.BigNumber e, uint o)
			{
				return LicenseStore.BigNumber.xa0UkigccZJhgQO4Fpq(e, o);
			}

			public static LicenseStore.BigNumber operator %(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				// Takes the second element of the helper's result array.
				return LicenseStore.JhPqNdUsnbXHXB6Rwt.buKW8YIYTi(e, o)[1];
			}

			public static LicenseStore.BigNumber operator /(LicenseStore.BigNumber e, int o)
			{
				// Only positive divisors reach the helper.
				if (o <= 0)
				{
					throw new ArithmeticException();
				}
				return (LicenseStore.BigNumber)LicenseStore.BigNumber.jnU1tCgkpwXM36tppEJ(e, (uint)o);
			}

			public static LicenseStore.BigNumber operator /(LicenseStore.BigNumber e, LicenseStore.BigNumber o)
			{
				// Takes the first element of the object array that the helper returns.
				return (LicenseStore.BigNumber)((object[])LicenseStore.BigNumber.H0dqgAgV5JAwofTA5Ss(e, o))[0];
			}
		}
	}
}
