using System.Numerics;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// A non-negative integer of any size for the licence signature check, read from and
        /// written to big-endian bytes as RSA parameters hold them.
        /// </summary>
        internal sealed class BigNumber
        {
            private readonly BigInteger value;

            private BigNumber(BigInteger value)
            {
                this.value = value;
            }

            public BigNumber(byte[] bigEndian)
            {
                byte[] littleEndian = new byte[bigEndian.Length + 1];
                for (int i = 0; i < bigEndian.Length; i++)
                    littleEndian[i] = bigEndian[bigEndian.Length - 1 - i];
                value = new BigInteger(littleEndian);
            }

            /// <summary>The big-endian bytes, without leading zero bytes.</summary>
            public byte[] ePgNKZUITf()
            {
                byte[] littleEndian = value.ToByteArray();
                int length = littleEndian.Length;
                while (length > 1 && littleEndian[length - 1] == 0)
                    length--;
                byte[] result = new byte[length];
                for (int i = 0; i < length; i++)
                    result[i] = littleEndian[length - 1 - i];
                return result;
            }

            /// <summary>This number to the power of exponent, modulo modulus.</summary>
            public BigNumber Py9NvAuEbL(BigNumber exponent, BigNumber modulus)
            {
                return new BigNumber(BigInteger.ModPow(value, exponent.value, modulus.value));
            }

            public int CompareTo(BigNumber other) => value.CompareTo(other.value);
        }
    }
}
