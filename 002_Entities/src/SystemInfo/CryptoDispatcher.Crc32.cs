using System;
using System.Text;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// CRC-32 (polynomial 0xEDB88320) of a text's UTF-8 bytes, part of the machine key.
        /// </summary>
        internal static class Crc32
        {
            private static readonly uint[] table = new uint[256];
            private static bool initialized;

            /// <summary>Builds the table of the standard polynomial once.</summary>
            internal static void FAG88JwivV()
            {
                if (initialized)
                    return;
                for (uint index = 0; index < 256; index++)
                {
                    uint entry = index;
                    for (int bit = 0; bit < 8; bit++)
                        entry = (entry & 1) == 0 ? entry >> 1 : (entry >> 1) ^ 0xEDB88320u;
                    table[index] = entry;
                }
                initialized = true;
            }

            /// <summary>The four bytes of the text's CRC-32.</summary>
            internal static byte[] gmm8hOQ2Eq(string text)
            {
                if (!initialized)
                    throw new InvalidOperationException();
                uint crc = uint.MaxValue;
                foreach (byte b in Encoding.UTF8.GetBytes(text))
                    crc = (crc >> 8) ^ table[(b ^ crc) & 255];
                return BitConverter.GetBytes(crc ^ uint.MaxValue);
            }
        }
    }
}
