using System;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using MiriVio.Properties;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        //Functions:
        public byte[] EncryptToBytes(MemoryStream a, byte[] c, bool d)
        {
            byte[] b;
            try
            {
                //Convert Varibles to Strings
                string str1 = (string)PrimaryKey;
                //If d is true, use the alternate IV string.
                if (d)
                    str1 = (string)zt2Top7wHg;

                //Key
                b = c;

                //Init IVData
                byte[] IVData = new byte[str1.Length];

                //Init SymmetricAlgorithm
                SymmetricAlgorithm SA;

                //Loop through all varibles
                for (int i = 0; i < str1.Length; i++)
                    //Set byte to character.
                    IVData[i] = Convert.ToByte(str1[i]);

                //Create SymmetricAlgorithm
                SA = (SymmetricAlgorithm)GetDefaultValue();
                //Set CipherMode to CBC
                SA.Mode = CipherMode.CBC;
                //Init ICryptoTransform
                ICryptoTransform ICT = SA.CreateEncryptor(b, IVData);

                //Init MemoryStream
                MemoryStream MS = new MemoryStream();

                //Init CryptoStream
                CryptoStream cs = new CryptoStream(MS, ICT, CryptoStreamMode.Write);

                //Convert FileData to Bytes
                byte[] Data = a.ToArray();

                //Write FileData to CryptoStream.
                cs.Write(Data, 0, Data.Length);
                cs.Close();

                //Convert Bytes to Bytes
                byte[] Output = MS.ToArray();

                //Return File Output
                MS.Close();
                return Output;
            }
            catch (Exception)
            {
                return new byte[1];
            }
        }
        public byte[] ReadEncryptedFile(string a, bool c)
        {
            //Init FileData
            byte[] FileData;
            //Init stream
            MemoryStream stream;
            //Init fStream
            FileStream fStream = new FileStream(a, FileMode.Open, FileAccess.Read, FileShare.Read);
            //Read Bytes into FileData
            FileData = new byte[fStream.Length];
            //Read File into FileData
            fStream.Read(FileData, 0, FileData.Length);
            //Write FileData into MemoryStream
            stream = new MemoryStream();
            stream.Write(FileData, 0, FileData.Length);
            //Close FileStream
            fStream.Close();

            //Return
            return DecryptStream(stream, c);
        }
        public byte[] DecryptStream(MemoryStream a, bool c)
        {
            try
            {
                //Convert Varibles to Strings
                string str1 = (string)FallbackKey;
                string str2 = (string)PrimaryKey;

                //If c is true, use the alternate key strings.
                if (c)
                {
                    str1 = (string)AltKey;
                    str2 = (string)zt2Top7wHg;
                }

                //Init KeyData
                byte[] KeyData = new byte[str1.Length];

                //Loop through all varibles
                for (int i = 0; i < str1.Length; i++)
                    //Set byte to character.
                    KeyData[i] = Convert.ToByte(str1[i]);

                //Init IVData
                byte[] IVData = new byte[str2.Length];

                for (int i = 0; i < str2.Length; i++)
                    IVData[i] = Convert.ToByte(str2[i]);

                //Init SymmetricAlgorithm
                SymmetricAlgorithm SA;

                //Init MemoryStream
                MemoryStream MS = new MemoryStream();
                //Init CryptoStream
                CryptoStream cs;

                //Create SymmetricAlgorithm
                SA = (SymmetricAlgorithm)GetDefaultValue();
                //Set CipherMode to CBC
                SA.Mode = CipherMode.CBC;
                //Init ICryptoTransform
                ICryptoTransform ICT = SA.CreateDecryptor(KeyData, IVData);

                //Init CryptoStream
                cs = new CryptoStream(MS, ICT, CryptoStreamMode.Write);

                //Convert FileData to Bytes
                byte[] Data = a.ToArray();

                //Write FileData to CryptoStream.
                cs.Write(Data, 0, Data.Length);
                cs.Close();

                //Convert Bytes to Bytes
                byte[] Output = MS.ToArray();

                //Return File Output
                MS.Close();
                return Output;
            }
            catch
            {
                return new byte[1];
            }
        }
        public byte[] EncryptWithKey(MemoryStream a, byte[] c, bool d)
        {
            byte[] b;
            try
            {
                //Convert Varibles to Strings
                string str1 = (string)PrimaryKey;
                //If d is true, use the alternate IV string.
                if (d)
                    str1 = (string)zt2Top7wHg;

                //Key
                b = c;

                //Init IVData
                byte[] IVData = new byte[str1.Length];

                //Init SymmetricAlgorithm
                SymmetricAlgorithm SA;

                //Loop through all varibles
                for (int i = 0; i < str1.Length; i++)
                    //Set byte to character.
                    IVData[i] = Convert.ToByte(str1[i]);

                //Create SymmetricAlgorithm
                SA = (SymmetricAlgorithm)GetDefaultValue();
                //Set CipherMode to CBC
                SA.Mode = CipherMode.CBC;
                //Init ICryptoTransform
                ICryptoTransform ICT = SA.CreateDecryptor(b, IVData);

                //Init MemoryStream
                MemoryStream MS = new MemoryStream();

                //Init CryptoStream
                CryptoStream cs = new CryptoStream(MS, ICT, CryptoStreamMode.Write);

                //Convert FileData to Bytes
                byte[] Data = a.ToArray();

                //Write FileData to CryptoStream.
                cs.Write(Data, 0, Data.Length);
                cs.Close();

                //Convert Bytes to Bytes
                byte[] Output = MS.ToArray();

                //Return File Output
                MS.Close();
                return Output;
            }
            catch (Exception)
            {
                return new byte[1];
            }
        }
        public byte[] EncryptBytes(byte[] a, byte[] c)
        {
            try
            {
                //Convert Varibles to Strings
                string str1 = (string)PrimaryKey;
                //Init FileOutput
                byte[] FileOutput = new byte[str1.Length];

                //Loop through all varibles
                for (int i = 0; i < str1.Length; i++)
                    //Set byte to character.
                    FileOutput[i] = Convert.ToByte(str1[i]);


                //Init SymmetricAlgorithm
                SymmetricAlgorithm SA;

                //Init MemoryStream
                MemoryStream MS = new MemoryStream();

                //Create SymmetricAlgorithm
                SA = (SymmetricAlgorithm)GetDefaultValue();
                //Set CipherMode to CBC
                SA.Mode = CipherMode.CBC;
                //Init ICryptoTransform
                ICryptoTransform ICT = SA.CreateEncryptor(c, FileOutput);

                //Init CryptoStream
                CryptoStream cs = new CryptoStream(MS, ICT, CryptoStreamMode.Write);

                //Convert FileData to Bytes
                byte[] Data = a;

                //Write FileData to CryptoStream.
                cs.Write(Data, 0, Data.Length);
                cs.Close();

                //Convert Bytes to Bytes
                byte[] Output = MS.ToArray();

                //Return File Output
                MS.Close();
                return Output;
            }
            catch
            {
                return new byte[1];
            }
        }
    }
}
