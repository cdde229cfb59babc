using System;
using System.IO;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class ClientOptions
        {
            /// <summary>
            /// Decrypts the given payload and loads the license settings it holds.
            /// </summary>
            /// <param name="payload">the encrypted payload.</param>
            public void EncodePayload(byte[] payload)
            {
                MemoryStream source = new MemoryStream();
                source.Write(payload, 0, payload.Length);
                CipherHelper cipher = new CipherHelper();
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                target.Position = 0L;
                ConfigParser parser = new ConfigParser(target);
                target.Dispose();
                LoadLicenseSettings(parser);
            }

            /// <summary>
            /// Reads an encrypted license package from disk, loads its settings and
            /// resolves the texts it refers to relative to the file.
            /// </summary>
            /// <param name="path">path of the license package.</param>
            public void ReadPackedFile(string path)
            {
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                file.Position = 0L;
                byte[] content = new byte[file.Length];
                file.Read(content, 0, content.Length);
                file.Dispose();

                byte[] payload = content;
                MemoryStream source = new MemoryStream();
                source.Write(payload, 0, payload.Length);
                CipherHelper cipher = new CipherHelper();
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                target.Position = 0L;
                ConfigParser parser = new ConfigParser(target);
                target.Dispose();
                LoadLicenseSettings(parser);

                if (((string)Description).Length > 0)
                {
                    Description = WWInlof7nx(path, (string)Description);
                }

                if (((string)HeadValue).Length > 0)
                {
                    HeadValue = WWInlof7nx(path, (string)HeadValue);
                }

                if (FooterText.ToString().Length > 0)
                {
                    FooterText = WWInlof7nx(path, FooterText.ToString());
                }

                if (BodyText.ToString().Length > 0)
                {
                    BodyText = WWInlof7nx(path, BodyText.ToString());
                }

                if (Caption.ToString().Length > 0)
                {
                    Caption = WWInlof7nx(path, Caption.ToString());
                }

                if (((string)DateFormat).Length > 0)
                {
                    DateFormat = WWInlof7nx(path, (string)DateFormat);
                }
            }

            /// <summary>
            /// Decrypts the given payload and loads the license settings it holds.
            /// </summary>
            /// <param name="payload">the encrypted payload.</param>
            public void DecodePayload(byte[] payload)
            {
                byte[] data = payload;
                MemoryStream source = new MemoryStream();
                source.Write(data, 0, data.Length);
                CipherHelper cipher = new CipherHelper();
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                target.Position = 0L;
                ConfigParser parser = new ConfigParser(target);
                target.Dispose();
                LoadLicenseSettings(parser);
            }

            /// <summary>
            /// Loads a license from the given buffer. A signed buffer is checked against
            /// the verifier of the given options before its content is loaded.
            /// </summary>
            /// <param name="buffer">the encrypted license buffer.</param>
            /// <param name="signed">whether the buffer holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void InitializeFromBuffer(byte[] buffer, bool signed, ClientOptions options)
            {
                if (signed)
                {
                    MemoryStream source = new MemoryStream();
                    source.Write(buffer, 0, buffer.Length);
                    CipherHelper cipher = new CipherHelper();
                    byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                    MemoryStream target = new MemoryStream(decrypted.Length);
                    target.Position = 0L;
                    target.Write(decrypted, 0, decrypted.Length);
                    target.Position = 0L;
                    ConfigParser parser = new ConfigParser(target);
                    target.Dispose();

                    ConfigNode node = ((ConfigCollection)ReadEntryText(parser)).gY5hdOvaog((string)BoxInt(37680));
                    byte[] content = Convert.FromBase64String(node.GetChildValue(Localization.StringTable.hlkq7NtrdK(37728)));
                    byte[] signature = Convert.FromBase64String((string)ResolvePath(node, BoxInt(37758)));

                    if (MatchTextSource(CallTextSourceRead(options.ActiveReaderState), content, signature))
                    {
                        InitializeFromBuffer(content, false, options);
                    }
                    else
                    {
                        if (ActiveReaderState != null && CallTextSourceRead(ActiveReaderState) != null)
                        {
                            ((IDisposable)CallTextSourceRead(ActiveReaderState)).Dispose();
                        }

                        ActiveReaderState = new BufferHolder();
                    }

                    ConfirmOnExit = signed;
                    return;
                }

                MemoryStream input = new MemoryStream();
                input.Write(buffer, 0, buffer.Length);
                CipherHelper helper = new CipherHelper();
                byte[] plain = helper.DecryptStream(input, true);
                MemoryStream output = new MemoryStream(plain.Length);
                output.Position = 0L;
                output.Write(plain, 0, plain.Length);
                output.Position = 0L;
                ConfigParser licenseParser = new ConfigParser(output);
                output.Dispose();
                LoadLicense(licenseParser);
                ConfirmOnExit = signed;
            }

            /// <summary>
            /// Decrypts the given payload and returns a parser over its content.
            /// </summary>
            /// <param name="payload">the encrypted payload.</param>
            public ConfigParser CreateStreamWrapper(byte[] payload)
            {
                MemoryStream source = new MemoryStream();
                source.Write(payload, 0, payload.Length);
                CipherHelper cipher = new CipherHelper();
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                target.Position = 0L;
                return new ConfigParser(target);
            }

            /// <summary>
            /// Loads a license file. When it can't be loaded the verification state is reset.
            /// </summary>
            /// <param name="path">path of the license file.</param>
            /// <param name="signed">whether the file holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void LoadFile(string path, bool signed, ClientOptions options)
            {
                try
                {
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    file.Position = 0L;
                    byte[] content = new byte[file.Length];
                    file.Read(content, 0, content.Length);
                    file.Dispose();
                    InitializeFromBuffer(content, signed, options);
                }
                catch
                {
                    if (ActiveReaderState != null && CallTextSourceRead(ActiveReaderState) != null)
                    {
                        ((IDisposable)CallTextSourceRead(ActiveReaderState)).Dispose();
                    }

                    ActiveReaderState = new BufferHolder();
                }
            }

            /// <summary>
            /// Loads a license from the given buffer. When it can't be loaded the verification state is reset.
            /// </summary>
            /// <param name="buffer">the encrypted license buffer.</param>
            /// <param name="signed">whether the buffer holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void TryInitializeFromBuffer(byte[] buffer, bool signed, ClientOptions options)
            {
                try
                {
                    InitializeFromBuffer(buffer, signed, options);
                }
                catch
                {
                    if (ActiveReaderState != null && ((BufferHolder)ActiveReaderState).GetVerifier() != null)
                    {
                        ((IDisposable)((BufferHolder)ActiveReaderState).GetVerifier()).Dispose();
                    }

                    ActiveReaderState = new BufferHolder();
                }
            }
        }
    }
}
