/*
 * Turns an encoded byte payload into license settings or into a settings parser. The bytes are
 * copied into a memory stream and passed with a fresh CipherHelper to ReadCarrierFromStreamAlt.
 * The byte array it returns is copied into a second stream, rewound, and handed to a ConfigParser.
 * EncodePayload and ReadPackedFile pass that parser to LoadLicenseSettings, while
 * CreateStreamWrapper returns it to the caller. ReadPackedFile first reads the whole file into
 * memory, and afterwards rewrites its non-empty text settings with WWInlof7nx against the file
 * path.
 */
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
                // The call returns an object that is cast here, so any result that is not a byte
                // array makes the cast throw InvalidCastException.
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                // Writing leaves the position at the end of the stream, so without this rewind the
                // parser would start reading past all the content.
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
                // The buffer is sized from the file length, so the whole package is held in memory
                // at once before any processing.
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

                // Each setting is replaced only when it is non-empty, so an empty value stays as
                // loaded and WWInlof7nx is called only with real text and the package path.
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
                // Unlike the other two methods, this one does not dispose the stream, so the
                // returned parser gets it still open.
                return new ConfigParser(target);
            }

        }
    }
}
