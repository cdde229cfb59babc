/*
 * Holds a 32-byte key, a companion text string, a ChecksumValidator and a flag exposed as IsValid.
 * The key is filled in one of three ways: with random bytes (the parameterless constructor, an
 * empty Parse input, or a failed Parse), from a file by Load, or from a string by Parse. Load and
 * Parse share one text format: the part before '|' is turned into the key by StateHolder150, and
 * the part after it is kept as text and checked against the Validator. Save, ToString and
 * ToValidatorString write the key encoded by StateHolder73, followed by the separator from
 * LookupString(4058) and the text. Every public entry point swallows its exceptions, so a failure
 * leaves whatever state was already assigned.
 */
using System;
using System.IO;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        internal sealed partial class ChecksumVerifier
        {
            public ChecksumVerifier()
            {
                // Both fields start empty so that if the try block fails, Key and the text are
                // still non-null.
                hP2W1WqZYb = new byte[0];
                J1oWRINxl6 = "";
                try
                {
                    // The default key is 32 random bytes. IsValid stays false because the key was
                    // generated here and not loaded.
                    System.Security.Cryptography.RNGCryptoServiceProvider rNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
                    hP2W1WqZYb = new byte[32];
                    rNGCryptoServiceProvider.GetBytes(hP2W1WqZYb);
                    ey6W5l7Uiq = new ChecksumValidator();
                    GvcWnCQWab = false;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Tries two formats in order. A file of exactly 32 bytes is taken as the raw key. Any
            /// other file is read as text.
            /// </summary>
            internal void Load(string path)
            {
                try
                {
                    Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    bool flag = false;
                    BinaryReader binaryReader = new BinaryReader(stream);
                    // Only an exact length of 32 counts as a raw key, and it sets IsValid to true.
                    // A 33-byte file, for example, falls through to the text branch.
                    if (binaryReader.BaseStream.Length == 32L)
                    {
                        Key = new byte[binaryReader.BaseStream.Length];
                        Key = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
                        flag = true;
                        GvcWnCQWab = true;
                    }
                    // The binary reader and its stream are closed before the text branch opens the
                    // same path again.
                    binaryReader.Dispose();
                    stream.Dispose();
                    if (!flag)
                    {
                        GvcWnCQWab = false;
                        StreamReader streamReader = new StreamReader(path);
                        try
                        {
                            // Only the first line is read. An empty file makes ReadLine return
                            // null, so Split throws and the outer catch leaves the state as it
                            // was. A line with no '|' fails at array[1] after the key has already
                            // been replaced, so only the key changes.
                            string line = streamReader.ReadLine();
                            string[] array = line.Split('|');
                            hP2W1WqZYb = StateHolder150.rcjsHlZec(array[0], StateHolder150.Current);
                            J1oWRINxl6 = array[1];
                            ey6W5l7Uiq = new ChecksumValidator();
                            // The text is passed with a fresh Validator to StateHolder144. If its
                            // length differs from what StateHolder98 derives from the Validator
                            // with false, it is replaced by the form derived with true.
                            StateHolder144.rcjsHlZec(Validator, J1oWRINxl6, StateHolder144.Slot01);
                            if (J1oWRINxl6.Length != StateHolder98.rcjsHlZec(Validator, false, StateHolder98.Current).Length)
                            {
                                J1oWRINxl6 = StateHolder98.rcjsHlZec(Validator, true, StateHolder98.Current);
                            }
                        }
                        finally
                        {
                            if (streamReader != null)
                            {
                                streamReader.Dispose();
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Chooses a format by the trimmed length. Length 0 gives a random key. Length 32
            /// copies each character's code into a byte. Length 96 reads 32 three-digit decimal
            /// groups. Any other length uses the '|' format. A null input throws at Trim and
            /// changes nothing.
            /// </summary>
            internal void Parse(string text)
            {
                try
                {
                    text = text.Trim();
                    try
                    {
                        if (text == string.Empty || text.Length == 0)
                        {
                            System.Security.Cryptography.RNGCryptoServiceProvider rNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
                            hP2W1WqZYb = new byte[32];
                            rNGCryptoServiceProvider.GetBytes(hP2W1WqZYb);
                            ey6W5l7Uiq = new ChecksumValidator();
                            GvcWnCQWab = false;
                        }
                        else if (text.Length == 32)
                        {
                            hP2W1WqZYb = new byte[32];
                            for (int i = 0; i < 32; i++)
                            {
                                // The cast keeps only the low 8 bits of each character; for
                                // example, 'A' becomes 65. This branch leaves IsValid unchanged.
                                hP2W1WqZYb[i] = (byte)text.ToCharArray()[i];
                            }
                        }
                        else if (text.Length == 96)
                        {
                            hP2W1WqZYb = new byte[32];
                            for (int i = 0; i < 32; i++)
                            {
                                // Each group is parsed as a decimal byte, so "065" becomes 65. A
                                // group such as "256" or "0x1" throws, and control goes to the
                                // fallback below.
                                hP2W1WqZYb[i] = Convert.ToByte(text.Substring(i * 3, 3));
                            }
                            GvcWnCQWab = true;
                        }
                        else
                        {
                            // IsValid is cleared before the split, so it stays false if any later
                            // step throws.
                            GvcWnCQWab = false;
                            string[] array = text.Split('|');
                            hP2W1WqZYb = StateHolder150.rcjsHlZec(array[0], StateHolder150.Current);
                            J1oWRINxl6 = array[1];
                            ey6W5l7Uiq = new ChecksumValidator();
                            StateHolder144.rcjsHlZec(Validator, J1oWRINxl6, StateHolder144.Slot01);
                            if (J1oWRINxl6.Length != StateHolder98.rcjsHlZec(Validator, false, StateHolder98.Current).Length)
                            {
                                J1oWRINxl6 = StateHolder98.rcjsHlZec(Validator, true, StateHolder98.Current);
                            }
                        }
                    }
                    catch
                    {
                        // The fallback replaces the key with random bytes but keeps the previous
                        // text. That text is passed again to StateHolder144 with a new validator.
                        System.Security.Cryptography.RNGCryptoServiceProvider rNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
                        hP2W1WqZYb = new byte[32];
                        rNGCryptoServiceProvider.GetBytes(hP2W1WqZYb);
                        ey6W5l7Uiq = new ChecksumValidator();
                        StateHolder144.rcjsHlZec(Validator, J1oWRINxl6, StateHolder144.Slot01);
                        GvcWnCQWab = false;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Passes the writer and the same string that ToString builds to StateHolder144 with
            /// Slot02. The writer is disposed even if that call throws.
            /// </summary>
            internal void Save(string path)
            {
                try
                {
                    StreamWriter streamWriter = new StreamWriter(path);
                    try
                    {
                        StateHolder144.rcjsHlZec(streamWriter, StateHolder73.rcjsHlZec(hP2W1WqZYb, StateHolder73.OmMf2lbey9) + LookupString(4058) + J1oWRINxl6, StateHolder144.Slot02);
                    }
                    finally
                    {
                        if (streamWriter != null)
                        {
                            streamWriter.Dispose();
                        }
                    }
                }
                catch
                {
                }
            }

            public override string ToString()
            {
                return StateHolder73.rcjsHlZec(hP2W1WqZYb, StateHolder73.OmMf2lbey9) + LookupString(4058) + J1oWRINxl6;
            }

            /// <summary>
            /// Unlike ToString, this uses the text derived from the Validator rather than the
            /// stored one. If that step throws, it returns the encoded key alone, with no
            /// separator.
            /// </summary>
            public string ToValidatorString()
            {
                try
                {
                    return StateHolder73.rcjsHlZec(hP2W1WqZYb, StateHolder73.OmMf2lbey9) + LookupString(4058) + StateHolder98.rcjsHlZec(Validator, false, StateHolder98.Current);
                }
                catch
                {
                }
                return StateHolder73.rcjsHlZec(hP2W1WqZYb, StateHolder73.OmMf2lbey9);
            }

            /// <summary>
            /// The setter stores the given array reference without checking its length.
            /// </summary>
            public byte[] Key
            {
                get
                {
                    return hP2W1WqZYb;
                }
                set
                {
                    hP2W1WqZYb = value;
                }
            }

            /// <summary>
            /// Becomes true only after Load reads a raw 32-byte file or Parse reads a 96-character
            /// string. Callers can also set it directly.
            /// </summary>
            public bool IsValid
            {
                get
                {
                    return GvcWnCQWab;
                }
                set
                {
                    GvcWnCQWab = value;
                }
            }

            /// <summary>
            /// Reads the whole file into an array sized to the file's length. Any exception yields
            /// an empty array rather than null.
            /// </summary>
            private static byte[] ReadFileBytes(object path)
            {
                byte[] array = null;
                try
                {
                    FileStream fileStream;
                    fileStream = new FileStream((string)path, FileMode.Open, FileAccess.Read, FileShare.Read);
                    try
                    {
                        array = new byte[fileStream.Length];
                        fileStream.Read(array, 0, array.Length);
                    }
                    finally
                    {
                        fileStream.Dispose();
                    }
                }
                catch
                {
                    array = new byte[0];
                }
                return array;
            }

            /// <summary>
            /// Unlike the parameterless constructor, this one leaves the key empty instead of
            /// random. A null validator throws, and the exception is caught at once, so the field
            /// stays null until the Validator getter creates one.
            /// </summary>
            public ChecksumVerifier(ChecksumValidator validator)
            {
                hP2W1WqZYb = new byte[0];
                J1oWRINxl6 = "";
                try
                {
                    if (validator == null)
                    {
                        // The message text comes from
                        // ResourceResolver.StringTable.L3hoFlcqP6(4064).
                        throw new ArgumentNullException(ResourceResolver.StringTable.L3hoFlcqP6(4064));
                    }
                    Validator = validator;
                    GvcWnCQWab = false;
                }
                catch
                {
                }
            }

            /// <summary>
            /// The getter creates a ChecksumValidator on first access when none is set. If creating
            /// one throws, the error is swallowed and the getter can return null.
            /// </summary>
            public ChecksumValidator Validator
            {
                get
                {
                    try
                    {
                        if (ey6W5l7Uiq == null)
                        {
                            ey6W5l7Uiq = new ChecksumValidator();
                        }
                    }
                    catch
                    {
                    }
                    return ey6W5l7Uiq;
                }
                set
                {
                    ey6W5l7Uiq = value;
                }
            }
        }
    }
}
