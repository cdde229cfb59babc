/*
 * Runs whole buffers through a CBC-mode symmetric cipher in five variants that differ in direction
 * and in where the key comes from. Each builds its IV, and DecryptStream also its key, by keeping
 * the low byte of every character of a string field, taking the alternate field when the bool flag
 * is set. It then writes the input through a CryptoStream into a MemoryStream and returns that
 * stream's bytes. DecryptFile loads a file into memory and passes it to DecryptStream. An
 * exception inside any of the five cipher methods yields a one-byte array instead of being thrown.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;

namespace Codec
{
    internal sealed partial class AesCipher
    {
        public byte[] EncryptData(MemoryStream e, byte[] o, bool t)
        {
            try
            {
                String i = ivHex;
                byte[] d;
                byte[] salt;
                // Flag t swaps only the IV source; the key is always the caller's array o, so its
                // length must suit the algorithm or the catch path returns the one-byte result.
                if (t) { i = altIvHex; }
                d = new byte[i.Length];
                // Example: character 'A' (code 65) becomes byte 65, and a character above 255
                // loses its high bits, so the IV has exactly as many bytes as the string has
                // characters.
                for (int u = 0; u < i.Length; u++) { d[u] = (byte)i.Substring(u, 1)[0]; }
                salt = o;
                SymmetricAlgorithm r = (SymmetricAlgorithm)CreateRecord();
                r.Mode = CipherMode.CBC;
                ICryptoTransform c = r.CreateEncryptor(salt, d);
                MemoryStream m = new MemoryStream();
                CryptoStream cs = new CryptoStream(m, c, CryptoStreamMode.Write);
                byte[] comp = e.ToArray();
                // Closing the CryptoStream flushes the final block into m; reading m before the
                // close would miss it.
                cs.Write(comp, 0, comp.Length); cs.Close();
                byte[] res = m.ToArray();
                m.Close();
                return res;
            }
            catch
            {
            }
            // Failure result is a single zero byte, so callers can tell it from real output only
            // by its content or length.
            return new byte[1];
        }

        public byte[] DecryptFile(string e, bool o)
        {
            // The file is read with one Read call into a buffer sized to its length, then copied
            // into a MemoryStream because DecryptStream takes one.
            FileStream f = new FileStream(e, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] comp = new byte[f.Length];
            f.Read(comp, 0, comp.Length);
            MemoryStream c = new MemoryStream();
            c.Write(comp, 0, comp.Length); f.Close();
            return DecryptStream(c, o);
        }

        public byte[] DecryptStream(MemoryStream e, bool o)
        {

            try
            {
                String p = keyHex;
                string q = ivHex;
                // With o set, key and IV both switch to the alternate fields together.
                if (o) { p = altKeyHex; q = altIvHex; }
                byte[] key = new byte[p.Length];
                for (int j = 0; j < p.Length; j++) { key[j] = (byte)p.Substring(j, 1)[0]; }
                byte[] iv = new byte[q.Length];
                for (int j = 0; j < q.Length; j++) { iv[j] = (byte)q.Substring(j, 1)[0]; }
                SymmetricAlgorithm r = (SymmetricAlgorithm)CreateRecord();
                r.Mode = CipherMode.CBC;
                ICryptoTransform c = r.CreateDecryptor(key, iv);
                MemoryStream m = new MemoryStream();
                CryptoStream ds = new CryptoStream(m, c, CryptoStreamMode.Write);
                byte[] comp = e.ToArray();
                ds.Write(comp, 0, comp.Length); ds.Close();
                byte[] ret = m.ToArray();
                m.Close();
                return ret;
            }
            catch
            {
            }
            return new byte[1];

        }

        /// <summary>
        /// Despite its name, this creates a decryptor: with the same o and t it reverses
        /// EncryptData when both algorithm objects are of the same kind.
        /// </summary>
        public byte[] EncryptBytes(MemoryStream e, byte[] o, bool t)
        {
            try
            {
                byte[] salt;
                String i = ivHex;
                byte[] d;
                if (t) { i = altIvHex; }
                d = new byte[i.Length];
                for (int u = 0; u < i.Length; u++) { d[u] = (byte)i.Substring(u, 1)[0]; }
                salt = o;
                SymmetricAlgorithm r = AesProvider.StringTable.PEXoCqmS4w();
                r.Mode = System.Security.Cryptography.CipherMode.CBC;
                ICryptoTransform c = r.CreateDecryptor(salt, d);
                MemoryStream m = new MemoryStream();
                CryptoStream cs = new CryptoStream(m, c, CryptoStreamMode.Write);
                byte[] comp = e.ToArray();
                cs.Write(comp, 0, comp.Length);
                cs.Close();
                byte[] res = m.ToArray();
                m.Close();
                return res;
            }
            catch
            {
            }
            return new byte[1];
        }

        /// <summary>
        /// Despite its name, this encrypts a raw byte array, using o as the key and always the
        /// ivHex IV; it matches EncryptData with the flag cleared.
        /// </summary>
        public byte[] DecryptBuffer(byte[] e, byte[] o)
        {
            SymmetricAlgorithm sa;
            try
            {
                ICryptoTransform c;
                String p = ivHex;
                byte[] salt = new byte[p.Length];
                byte[] key;
                for (int j = 0; j < p.Length; j++) { salt[j] = (byte)p.Substring(j, 1)[0]; }
                key = o;
                sa = (SymmetricAlgorithm)CreateRecord();
                sa.Mode = CipherMode.CBC;
                c = sa.CreateEncryptor(key, salt);
                MemoryStream m = new MemoryStream();
                CryptoStream cs = new CryptoStream(m, c, CryptoStreamMode.Write);
                byte[] comp = e;
                cs.Write(comp, 0, comp.Length); cs.Close();
                byte[] ret = m.ToArray();
                m.Close();
                return ret;
            }
            catch
            {
            }
            return new byte[1];
        }

        /// <summary>
        /// Despite its name, this decrypts with key o and the ivHex IV, reversing DecryptBuffer for
        /// the same key.
        /// </summary>
        public byte[] EncryptStream(MemoryStream e, byte[] o)
        {
            try
            {
                String p = ivHex;
                byte[] iv = new byte[p.Length];
                for (int j = 0; j < p.Length; j++) { iv[j] = (byte)p.Substring(j, 1)[0]; }
                SymmetricAlgorithm sa = (SymmetricAlgorithm)CreateRecord();
                sa.Mode = CipherMode.CBC;
                ICryptoTransform c = sa.CreateDecryptor(o, iv);
                MemoryStream m = new MemoryStream();
                CryptoStream ds = new CryptoStream(m, c, CryptoStreamMode.Write);
                byte[] comp = e.ToArray();
                ds.Write(comp, 0, comp.Length); ds.Close();
                byte[] ret = m.ToArray();
                m.Close();
                return ret;
            }
            catch
            {
            }
            return new byte[1];
        }
    }
}
