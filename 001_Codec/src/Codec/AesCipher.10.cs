/*
 * Turns raw bytes, passed in or read whole from a file, into an AesCipher.ConfigContext and hands
 * it to the DataHelper's loading methods. Every path copies the input into a MemoryStream, runs it
 * through SaveStream with a new AesCipher, and wraps the resulting byte array in a rewound stream
 * for the context. ProcessFile then rewrites non-empty contact fields relative to the file name.
 * ProcessBytes can unwrap a named section whose payload must pass ConfigurationCache.Verify
 * against another helper's key before it is loaded. ReadAndProcessFile and TryProcessBytes catch
 * any failure and replace KeyHolder with a fresh ConfigurationCache.
 */
namespace Codec
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class DataHelper
        {
            /// <summary>
            /// Loads license settings from in-memory bytes through the same pipeline as
            /// ProcessFile, but leaves all fields as loaded afterwards.
            /// </summary>
            public void WriteCompressed(byte[] e)
            {
                System.IO.MemoryStream input = new System.IO.MemoryStream();
                input.Write(e, 0, e.Length);
                AesCipher cipher = new AesCipher();
                // The SaveStream result is cast to byte[], so any other return type throws
                // InvalidCastException here.
                byte[] array = (byte[])SaveStream(cipher, input, true);
                System.IO.MemoryStream stream = new System.IO.MemoryStream(array.Length);
                stream.Seek(0L, System.IO.SeekOrigin.Begin);
                stream.Write(array, 0, array.Length);
                // The new stream already starts at position 0. This second Seek rewinds after the
                // Write so the context reads from the first byte rather than from the end.
                stream.Seek(0L, System.IO.SeekOrigin.Begin);
                AesCipher.ConfigContext ps = new AesCipher.ConfigContext(stream);
                // The stream is closed right after the context is built and before
                // LoadLicenseSettings runs.
                stream.Close();
                LoadLicenseSettings(ps);
            }

            public void ProcessFile(string fileName)
            {
                byte[] array = null;
                // Opens the file read-only. A missing or locked file throws here, and this method
                // has no catch, so the exception reaches the caller.
                System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                fileStream.Seek(0L, System.IO.SeekOrigin.Begin);
                // The whole file is buffered at once in an array sized by the stream's length.
                array = new byte[fileStream.Length];
                fileStream.Read(array, 0, array.Length);
                fileStream.Close();
                System.IO.MemoryStream input = new System.IO.MemoryStream();
                input.Write(array, 0, array.Length);
                AesCipher cipher = new AesCipher();
                byte[] array2 = (byte[])SaveStream(cipher, input, true);
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(array2.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                memoryStream.Write(array2, 0, array2.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                AesCipher.ConfigContext ps = new AesCipher.ConfigContext(memoryStream);
                memoryStream.Close();
                LoadLicenseSettings(ps);
                // Only non-empty values are rewritten through ResolveBaseName with the file name.
                // Each field must be non-null, because Length is read directly. Address,
                // HersbEYvCp and ContactUrl are passed unchanged, while the next three are trimmed
                // first, so " x " is resolved as "x".
                if (Address.Length > 0)
                {
                    Address = ResolveBaseName(fileName, Address);
                }
                if (HersbEYvCp.Length > 0)
                {
                    HersbEYvCp = ResolveBaseName(fileName, HersbEYvCp);
                }
                if (CompanyName.Trim().Length > 0)
                {
                    CompanyName = ResolveBaseName(fileName, CompanyName.Trim());
                }
                if (SupportEmail.Trim().Length > 0)
                {
                    SupportEmail = ResolveBaseName(fileName, SupportEmail.Trim());
                }
                if (Email.Trim().Length > 0)
                {
                    Email = ResolveBaseName(fileName, Email.Trim());
                }
                if (ContactUrl.Length > 0)
                {
                    ContactUrl = ResolveBaseName(fileName, ContactUrl);
                }
            }

            /// <summary>
            /// Follows the same steps as WriteCompressed: the bytes go through SaveStream and the
            /// resulting context goes to LoadLicenseSettings.
            /// </summary>
            public void EncodeBytes(byte[] bytes)
            {
                byte[] bytes2 = bytes;
                System.IO.MemoryStream input = new System.IO.MemoryStream();
                input.Write(bytes2, 0, bytes2.Length);
                AesCipher cipher = new AesCipher();
                byte[] toProcess = (byte[])SaveStream(cipher, input, true);
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(toProcess.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                memoryStream.Write(toProcess, 0, toProcess.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                AesCipher.ConfigContext ps = new AesCipher.ConfigContext(memoryStream);
                memoryStream.Close();
                LoadLicenseSettings(ps);
            }

            /// <summary>
            /// When isProcessed is false, the bytes are loaded directly with LoadLicense. When it
            /// is true, they are treated as a wrapper holding a named section with two Base64
            /// values, and only a verified inner payload is loaded. baseOutput supplies the key for
            /// that check, so it must be non-null in that branch.
            /// </summary>
            public void ProcessBytes(byte[] bytes, bool isProcessed, DataHelper baseOutput)
            {
                if (!isProcessed)
                {
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                    memoryStream.Write(bytes, 0, bytes.Length);
                    AesCipher cipher = new AesCipher();
                    byte[] array2 = (byte[])SaveStream(cipher, memoryStream, true);
                    memoryStream = new System.IO.MemoryStream(array2.Length);
                    memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                    memoryStream.Write(array2, 0, array2.Length);
                    memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                    AesCipher.ConfigContext p = new AesCipher.ConfigContext(memoryStream);
                    memoryStream.Close();
                    LoadLicense(p);
                }
                else
                {
                    System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                    memoryStream.Write(bytes, 0, bytes.Length);
                    AesCipher cipher = new AesCipher();
                    byte[] array2 = (byte[])SaveStream(cipher, memoryStream, true);
                    memoryStream = new System.IO.MemoryStream(array2.Length);
                    memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                    memoryStream.Write(array2, 0, array2.Length);
                    memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                    AesCipher.ConfigContext p = new AesCipher.ConfigContext(memoryStream);
                    memoryStream.Close();
                    // Looks up the section by name. The two values read from it are decoded from
                    // Base64, so a missing or malformed value throws, and the catch in
                    // ReadAndProcessFile or TryProcessBytes turns that into a KeyHolder reset.
                    AesCipher.ConfigSection section = (AesCipher.ConfigSection)FindByName(GetSections(p), WrapValue(12948));
                    byte[] text = System.Convert.FromBase64String((string)Resolve(section, WrapValue(12996)));
                    byte[] text2 = System.Convert.FromBase64String((string)Resolve(section, AesProvider.StringTable.GetString(13026)));
                    // Verify receives the key context from baseOutput's KeyHolder, not this
                    // helper's, together with both decoded byte arrays.
                    if (AesCipher.ConfigurationCache.Verify((AesCipher.KeyContext)ReadToken(baseOutput.KeyHolder), text, text2))
                    {
                        // Recurses with isProcessed false, so the first decoded array is loaded
                        // through LoadLicense. Nesting stops after one level.
                        ProcessBytes(text, false, baseOutput);
                    }
                    else
                    {
                        // On a failed check, the current key holder's context, if any, is passed
                        // to InstanceHolder039.Invoke with Slot12 before KeyHolder is replaced
                        // with a new ConfigurationCache.
                        if (KeyHolder != null && ReadToken(KeyHolder) != null)
                        {
                            InstanceHolder039.Invoke(ReadToken(KeyHolder), InstanceHolder039.Slot12);
                        }
                        KeyHolder = new AesCipher.ConfigurationCache();
                    }
                }
                // Set last, so a verified call with isProcessed true ends with the flag true even
                // though the recursive call first set it to false.
                E4DsM3SUDY = isProcessed;
            }

            /// <summary>
            /// Builds the context without loading it and returns it to the caller.
            /// </summary>
            public AesCipher.ConfigContext CreateReader(byte[] bytes)
            {
                System.IO.MemoryStream input = new System.IO.MemoryStream();
                input.Write(bytes, 0, bytes.Length);
                AesCipher cipher = new AesCipher();
                byte[] array = (byte[])SaveStream(cipher, input, true);
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(array.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                memoryStream.Write(array, 0, array.Length);
                memoryStream.Seek(0L, System.IO.SeekOrigin.Begin);
                // Unlike the other paths, this stream is not closed, and it is handed over at
                // position 0.
                return new AesCipher.ConfigContext(memoryStream);
            }

            /// <summary>
            /// Reads the file fully and delegates to ProcessBytes. Any exception from opening,
            /// reading, decoding or verifying is swallowed.
            /// </summary>
            public void ReadAndProcessFile(string fileName, bool isProcessed, DataHelper baseOutput)
            {
                try
                {
                    System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    fileStream.Seek(0L, System.IO.SeekOrigin.Begin);
                    byte[] array = new byte[fileStream.Length];
                    fileStream.Read(array, 0, array.Length);
                    fileStream.Close();
                    ProcessBytes(array, isProcessed, baseOutput);
                }
                catch
                {
                    // The catch mirrors the failed-verification branch of ProcessBytes, but reads
                    // the context through GetContext instead of ReadToken.
                    if (KeyHolder != null && KeyHolder.GetContext() != null)
                    {
                        InstanceHolder039.Invoke(KeyHolder.GetContext(), InstanceHolder039.Slot12);
                    }
                    KeyHolder = new AesCipher.ConfigurationCache();
                }
            }

            /// <summary>
            /// Same recovery as ReadAndProcessFile for bytes already in memory, so callers never
            /// see an exception from ProcessBytes.
            /// </summary>
            public void TryProcessBytes(byte[] bytes, bool isProcessed, DataHelper baseOutput)
            {
                try
                {
                    ProcessBytes(bytes, isProcessed, baseOutput);
                }
                catch
                {
                    if (KeyHolder != null && KeyHolder.GetContext() != null)
                    {
                        InstanceHolder039.Invoke(KeyHolder.GetContext(), InstanceHolder039.Slot12);
                    }
                    KeyHolder = new AesCipher.ConfigurationCache();
                }
            }

            /// <summary>
            /// Reads the named file whole and returns the unloaded context from CreateReader.
            /// Errors opening the file propagate to the caller.
            /// </summary>
            public AesCipher.ConfigContext LoadFromFile(string gt)
            {
                System.IO.FileStream fstm = new System.IO.FileStream(gt, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                fstm.Seek(0L, System.IO.SeekOrigin.Begin);
                byte[] streamBytes = new byte[fstm.Length];
                fstm.Read(streamBytes, 0, streamBytes.Length);
                fstm.Close();
                return CreateReader(streamBytes);
            }
        }
    }
}
