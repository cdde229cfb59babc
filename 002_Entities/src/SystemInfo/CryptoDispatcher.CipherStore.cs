using System;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Key bytes of a licence, read from their Base64 text. Empty until a text is read: the
        /// program holds no key of its own.
        /// </summary>
        internal sealed class CipherStore
        {
            private byte[] data = new byte[0];

            public void Parse(string text)
            {
                data = Convert.FromBase64String(text);
            }

            public byte[] GetBytes() => data;

            public byte[] GetData() => data;
        }
    }
}
