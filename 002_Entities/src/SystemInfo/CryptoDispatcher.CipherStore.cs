using System;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Key bytes of a licence and the public key that checks its signature, read from the
        /// text "Base64 key|RSA key XML". Empty until a text is read: the program holds no key of
        /// its own.
        /// </summary>
        internal sealed class CipherStore
        {
            private byte[] data = new byte[0];
            private HashContext verifier;

            public void Parse(string text)
            {
                string[] parts = text.Trim().Split('|');
                data = Convert.FromBase64String(parts[0]);
                if (parts.Length > 1)
                    GetVerifier().FromXmlString(parts[1]);
            }

            public HashContext GetVerifier() => verifier ?? (verifier = new HashContext());

            public byte[] GetBytes() => data;

            public byte[] GetData() => data;
        }
    }
}
