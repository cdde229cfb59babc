using System;
using System.IO;
using System.Security.Cryptography;

namespace SystemInfo {
    internal sealed partial class CryptoDispatcher {
        /// <summary>
        ///   Holds the licence key bytes together with the key verifier
        ///   and its XML key text.
        /// </summary>
        internal sealed partial class CipherStore {
            private object keyBytes;
            private object secretText;
            private object verifier;
            private bool loaded;

            /// <summary>
            ///   Creates a holder with a freshly generated random key.
            /// </summary>
            public CipherStore() {
                keyBytes = new byte[0];
                secretText = "";
                try {
                    RNGCryptoServiceProvider rcsp = new RNGCryptoServiceProvider();
                    keyBytes = new byte[32];

                    rcsp.GetBytes((byte[])keyBytes);

                    verifier = new HashContext();

                    loaded = false;
                } catch {
                }
            }

            /// <summary>
            ///   Load the key from file
            /// </summary>
            /// <param name="fnm">File name</param>
            internal void LoadFromFile(string fnm) {
                BinaryReader br = default(BinaryReader);
                StreamReader keyFile = default(StreamReader);
                bool isBinary = false;
                Stream str = default(Stream);
                try {
                    str = new FileStream(fnm, FileMode.Open, FileAccess.Read, FileShare.Read);

                    br = new BinaryReader(str);

                    isBinary = false;

                    if (br.BaseStream.Length == 32L) {
                        SetKeyBytes(new byte[br.BaseStream.Length]);
                        SetKeyBytes(br.ReadBytes((int)br.BaseStream.Length));

                        isBinary = true;
                        loaded = true;
                    }

                    br.Close();
                    str.Close();

                    if (isBinary)
                        return;

                    loaded = false;

                    keyFile = new StreamReader(fnm);

                    try {
                        string text = keyFile.ReadToEnd();

                        string[] strs = text.Split(new char[] { '|' });

                        keyBytes = Convert.FromBase64String(strs[0]);

                        secretText = strs[1];

                        verifier = new HashContext();

                        GetVerifier().FromXmlString((string)secretText);

                        if (((string)secretText).Length != GetVerifier().ToXmlString(false).Length)
                            secretText = GetVerifier().ToXmlString(true);
                    } finally {
                        if (keyFile != null)
                            keyFile.Dispose();
                    }
                } catch {
                }
            }

            /// <summary>
            ///   Read the key from the text the user entered
            /// </summary>
            /// <param name="keyText">Key text</param>
            internal void Parse(string keyText) {
                try {
                    keyText = keyText.Trim();

                    try {
                        if (keyText.Length == 0) {
                            RNGCryptoServiceProvider rcsp = new RNGCryptoServiceProvider();
                            keyBytes = new byte[32];

                            rcsp.GetBytes((byte[])keyBytes);

                            verifier = new HashContext();

                            loaded = false;
                        } else if (keyText.Length == 32) {
                            keyBytes = new byte[32];

                            for (int i = 0; i < 32; i++)
                                ((byte[])keyBytes)[i] = (byte)keyText.ToCharArray()[i];
                        } else if (keyText.Length == 96) {
                            keyBytes = new byte[32];

                            for (int i = 0; i < 32; i++)
                                ((byte[])keyBytes)[i] = Convert.ToByte(keyText.Substring(i * 3, 3));

                            loaded = true;
                        } else {
                            loaded = false;

                            string[] strs = keyText.Split(new char[] { '|' });

                            keyBytes = Convert.FromBase64String(strs[0]);

                            secretText = strs[1];

                            verifier = new HashContext();

                            GetVerifier().FromXmlString((string)secretText);

                            if (((string)secretText).Length != GetVerifier().ToXmlString(false).Length)
                                secretText = GetVerifier().ToXmlString(true);
                        }
                    } catch {
                        RNGCryptoServiceProvider rcsp = new RNGCryptoServiceProvider();
                        keyBytes = new byte[32];

                        rcsp.GetBytes((byte[])keyBytes);

                        verifier = new HashContext();

                        GetVerifier().FromXmlString((string)secretText);

                        loaded = false;
                    }
                } catch {
                }
            }

            /// <summary>
            ///   Save the key to file
            /// </summary>
            /// <param name="fnm">File name</param>
            internal void SaveToFile(string fnm) {
                try {
                    using (StreamWriter writer = new StreamWriter(fnm)) {
                        writer.Write(Convert.ToBase64String((byte[])keyBytes) + Localization.StringTable.GetString(27274) + (string)secretText);
                    }
                } catch {
                }
            }

            /// <summary>
            ///   Write the structure to text
            /// </summary>
            public override string ToString() =>
                Convert.ToBase64String((byte[])keyBytes) + Localization.StringTable.GetString(27274) + (string)secretText;

            /// <returns>The key with the public key text</returns>
            public string ReadKeyText() {
                string retText = default(string);

                try {
                    retText = Convert.ToBase64String((byte[])keyBytes) + (string)GetResourceObject(27274) + GetVerifier().ToXmlString(false);
                } catch {
                    retText = Convert.ToBase64String((byte[])keyBytes);
                }
                return retText;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public byte[] GetData() => (byte[])keyBytes;

            public byte[] GetBytes() => GetData();

            [System.Runtime.CompilerServices.SpecialName]
            public void SetKeyBytes(byte[] a) {
                keyBytes = a;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public bool GetLoaded() => loaded;

            [System.Runtime.CompilerServices.SpecialName]
            public void SetLoaded(bool a) {
                loaded = a;
            }

            private static byte[] ReadFileBytes(object fnm) {
                byte[] ret = default(byte[]);

                try {
                    byte[] data = null;

                    FileStream filestream = new FileStream((string)fnm, FileMode.Open, FileAccess.Read, FileShare.Read);

                    try {
                        data = new byte[filestream.Length];

                        filestream.Read(data, 0, data.Length);
                    } finally {
                        filestream.Close();
                    }

                    ret = data;
                } catch {
                    ret = new byte[0];
                }
                return ret;
            }

            public CipherStore(HashContext a) {
                keyBytes = new byte[0];
                secretText = "";

                try {
                    if (a == null)
                        throw new ArgumentNullException((string)GetResourceObject(27280));

                    SetVerifier(a);

                    loaded = false;
                } catch {
                }
            }

            /// <summary>
            /// Get the key verifier, creating it when missing
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public HashContext GetVerifier() {
                try {
                    if (verifier == null)
                        verifier = new HashContext();
                } catch {
                }
                return (HashContext)verifier;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public void SetVerifier(HashContext a) {
                verifier = a;
            }

            /// <summary>
            /// Checks the signature against the data with the given verifier
            /// </summary>
            /// <param name="keyVerifier">The verifier</param>
            /// <param name="data">The data</param>
            /// <param name="signature">The signature</param>
            /// <returns>True when the signature matches</returns>
            internal static bool VerifyKeyPair(object keyVerifier, object data, object signature) {
                bool ret = default(bool);

                try {
                    ret = ((HashContext)keyVerifier).VerifyHash((byte[])data, (byte[])signature);
                } catch {
                    ret = false;
                }
                return ret;
            }
        }
    }
}
