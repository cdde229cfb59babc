using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace SystemInfo
{
  internal sealed partial class CryptoDispatcher
  {
    /// <summary>
    /// The licence's settings, as Load reads them from the licence record.
    /// </summary>
    internal sealed partial class LicenseLoader
    {
      public bool Option01;
      public bool Option02;
      public bool Option03;
      public bool Option04;
      public bool Option05;
      public bool Option06;
      public string Text01;
      public string Artist;
      public string Album;
      public string Text02;
      public string Text03;
      public bool Option07;
      public bool Option08;
      public bool Option09;
      public bool Option10;
      public bool Option11;
      public bool Option12;
      public bool Option13;
      public bool Option14;
      public bool Option15;
      public bool Option16;
      public bool Option17;
      public bool Option18;
      public bool Option19;
      public bool Option20;
      public bool Option21;
      public bool Option22;
      public bool Option23;
      public bool Option24;
      public bool Option25;
      public bool Option26;
      public bool Option27;
      public bool Option28;
      public bool Option29;
      public bool Option30;
      public bool Option31;
      public bool Option32;
      public bool Option33;
      public bool Option34;
      public bool Option35;
      public bool Option36;
      public bool Option37;
      public bool Option38;
      public bool Option39;
      public bool Option40;
      public bool Option41;
      public bool Option42;
      public int Number01;
      public bool Option43;
      public bool Option44;
      public bool Option45;
      public bool Option46;
      public bool Option47;
      public bool Option48;
      public string Text04;
      public string Text05;
      public string Genre;
      public string Text06;
      public string Text07;
      public string Text08;
      public string Text09;
      public string Text10;
      public string Prefix;
      public string Comment;
      public string Text11;
      public bool Option49;
      public bool Option50;
      public string Text12;
      public bool Option51;
      public bool Option52;
      public string Text13;
      public bool Option53;
      public bool DefaultOption;
      public bool Option54;
      public bool Option55;
      public bool Option56;
      public bool Option57;
      public bool Option58;
      public bool Option59;
      public bool Option60;
      public bool Option61;
      public bool Option62;
      public bool IsMachineBound;
      public bool Option64;
      public bool Option65;
      public License.EvaluationType EvaluationTypeSetting;
      public bool Option66;
      public bool UseFourthFactor;
      public bool UseSecondFactor;
      public bool UseThirdFactor;
      public bool UseFirstFactor;
      public bool Option71;
      public bool Option72;
      public bool Option73;
      public bool Option74;
      public bool Encrypted;
      public License.EvaluationType EvaluationMode;
      public int Number02;
      public int Number03;
      public int Number04;
      public int Number05;
      public int Number06;
      public int Number07;
      public int Number08;
      public DateTime Date1;
      public DateTime Date2;
      public string Text14;
      public string BoundKey;
      public string Text16;
      public string Text17;
      public string FileName;
      public string Text19;
      public string Text20;
      public string Text21;
      public string Text22;
      public Color Color1;
      public Color Color2;
      public List<string> Items = new List<string>();
      public IDictionary Pairs = new Hashtable();
      public LicenseSource SystemSnapshot;
      public CipherStore LastError = new CipherStore();
      public DateTime EQWWtJHDvK;
      public byte[] oW7W4NarKl;

      /// <summary>A licence document from bytes encrypted with the runtime's key.</summary>
      private static LicenseSource ReadSource(byte[] bytes)
      {
        return new LicenseSource(new MemoryStream(new CryptoDispatcher().DecryptBytes(bytes, true)));
      }

      /// <summary>Reads the program's licence settings (Load) from encrypted bytes.</summary>
      public void Compress(byte[] bytes)
      {
        Load(ReadSource(bytes));
      }

      /// <summary>
      /// Reads a licence (LoadLicense) from encrypted bytes. A signed licence holds the encrypted
      /// licence and its signature in Base64 (the record and field names the 001 copy of this
      /// runtime reads them under); it is read only when the reference's public key verifies
      /// the signature, else its key is released.
      /// </summary>
      public void ProcessBytes(byte[] bytes, bool signed, LicenseLoader reference)
      {
        LicenseSource source = ReadSource(bytes);
        if (!signed)
        {
          LoadLicense(source);
          return;
        }
        LicenseRecord record = source.GetTextSource().GetRecord(AlgorithmProvider.Base64Codec.L3hoFlcqP6(12948));
        byte[] licence = Convert.FromBase64String(record.GetValue(AlgorithmProvider.Base64Codec.L3hoFlcqP6(12996)));
        byte[] signature = Convert.FromBase64String(record.GetValue(AlgorithmProvider.Base64Codec.L3hoFlcqP6(13026)));
        if (reference.LastError.GetVerifier().VerifyData(licence, signature))
          ProcessBytes(licence, false, reference);
        else
          Release();
      }

      /// <summary>ProcessBytes; a licence that cannot be read leaves no key.</summary>
      public void SaveFileSafe(byte[] bytes, bool signed, LicenseLoader reference)
      {
        try
        {
          ProcessBytes(bytes, signed, reference);
        }
        catch
        {
          Release();
        }
      }

      /// <summary>ProcessBytes on a file's bytes; a file that cannot be read leaves no key.</summary>
      public void LoadFile(string path, bool signed, LicenseLoader reference)
      {
        try
        {
          ProcessBytes(File.ReadAllBytes(path), signed, reference);
        }
        catch
        {
          Release();
        }
      }

      /// <summary>Drops the licence's key and public key.</summary>
      public void Release()
      {
        LastError.GetVerifier().Clear();
        LastError = new CipherStore();
      }
    }
  }
}
