using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        #region Public Methods

        #region EncryptStream
        public MemoryStream EncryptStream(MemoryStream e, bool f)
        {
            try
            {
                string g = (string)g2EVpShioY;
                string j = (string)IvHex;
                if (f == true)
                {
                    g = (string)AltKeyHex;
                    j = (string)AltIvHex;
                }

                byte[] h = new byte[g.Length];
                for (int i = 0; i < h.Length; i++)
                {
                    h[i] = Convert.ToByte(g[i]);
                }

                byte[] m = new byte[j.Length];
                for (int i = 0; i < m.Length; i++)
                {
                    m[i] = Convert.ToByte(j[i]);
                }

                System.Security.Cryptography.RijndaelManaged n = new System.Security.Cryptography.RijndaelManaged();
                n.Mode = CipherMode.CBC;

                ICryptoTransform v = n.CreateEncryptor(h, m);

                MemoryStream x = new MemoryStream();
                CryptoStream y = new CryptoStream(x, v, CryptoStreamMode.Write);

                byte[] w = e.ToArray();

                y.Write(w, 0, w.Length);
                y.FlushFinalBlock();

                x.Close();
                y.Close();

                return x;
            }
            catch
            {
                return null;
            }
        }
        #endregion
        
        #region GetEncoded
        public byte[] DecryptBytes(MemoryStream e, byte[] f)
        {
            byte[] g = new byte[1];

            try
            {
                string k = (string)IvHex;

                byte[] p = new byte[k.Length];
                for (int j = 0; j < p.Length; j++)
                {
                    p[j] = Convert.ToByte(k[j]);
                }

                RijndaelManaged s = new RijndaelManaged();
                s.Mode = CipherMode.CBC;

                ICryptoTransform t = s.CreateEncryptor(f, p);

                MemoryStream u = new MemoryStream();
                CryptoStream v = new CryptoStream(u, t, CryptoStreamMode.Write);

                byte[] r = e.ToArray();

                v.Write(r, 0, r.Length);
                v.FlushFinalBlock();

                byte[] y = u.ToArray();

                u.Close();
                v.Close();

                g = y;

            }
            
            catch
            {

            }

            return g;
        }
        #endregion
        
        #endregion
    }
}
