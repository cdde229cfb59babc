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

            /// <summary>
            /// Decrypts the given payload and loads the license settings it holds.
            /// </summary>
            /// <param name="payload">the encrypted payload.</param>
            public void Compress(byte[] payload)
            {
                byte[] data = payload;
                MemoryStream source = new MemoryStream();
                source.Write(data, 0, data.Length);
                CryptoDispatcher cipher = new CryptoDispatcher();
                byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                MemoryStream target = new MemoryStream(decrypted.Length);
                target.Position = 0L;
                target.Write(decrypted, 0, decrypted.Length);
                target.Position = 0L;
                LicenseSource parser = new LicenseSource(target);
                target.Dispose();
                Load(parser);
            }

            /// <summary>
            /// Loads a license from the given buffer. A signed buffer is checked against
            /// the verifier of the given options before its content is loaded.
            /// </summary>
            /// <param name="buffer">the encrypted license buffer.</param>
            /// <param name="signed">whether the buffer holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void ProcessBytes(byte[] buffer, bool signed, LicenseLoader options)
            {
                if (signed)
                {
                    MemoryStream source = new MemoryStream();
                    source.Write(buffer, 0, buffer.Length);
                    CryptoDispatcher cipher = new CryptoDispatcher();
                    byte[] decrypted = (byte[])ReadCarrierFromStreamAlt(cipher, source, true);
                    MemoryStream target = new MemoryStream(decrypted.Length);
                    target.Position = 0L;
                    target.Write(decrypted, 0, decrypted.Length);
                    target.Position = 0L;
                    LicenseSource parser = new LicenseSource(target);
                    target.Dispose();

                    LicenseRecord node = ((LicenseRecordList)ReadEntryText(parser)).gY5hdOvaog((string)BoxInt(37680));
                    byte[] content = Convert.FromBase64String(node.GetChildValue(Localization.StringTable.hlkq7NtrdK(37728)));
                    byte[] signature = Convert.FromBase64String((string)ResolvePath(node, BoxInt(37758)));

                    if (MatchTextSource(CallTextSourceRead(options.LastError), content, signature))
                    {
                        ProcessBytes(content, false, options);
                    }
                    else
                    {
                        if (LastError != null && CallTextSourceRead(LastError) != null)
                        {
                            ((IDisposable)CallTextSourceRead(LastError)).Dispose();
                        }

                        LastError = new CipherStore();
                    }

                    Option02 = signed;
                    return;
                }

                MemoryStream input = new MemoryStream();
                input.Write(buffer, 0, buffer.Length);
                CryptoDispatcher helper = new CryptoDispatcher();
                byte[] plain = helper.DecryptStream(input, true);
                MemoryStream output = new MemoryStream(plain.Length);
                output.Position = 0L;
                output.Write(plain, 0, plain.Length);
                output.Position = 0L;
                LicenseSource licenseParser = new LicenseSource(output);
                output.Dispose();
                LoadLicense(licenseParser);
                Option02 = signed;
            }

            /// <summary>
            /// Loads a license file. When it can't be loaded the verification state is reset.
            /// </summary>
            /// <param name="path">path of the license file.</param>
            /// <param name="signed">whether the file holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void LoadFile(string path, bool signed, LicenseLoader options)
            {
                try
                {
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    file.Position = 0L;
                    byte[] content = new byte[file.Length];
                    file.Read(content, 0, content.Length);
                    file.Dispose();
                    ProcessBytes(content, signed, options);
                }
                catch
                {
                    if (LastError != null && CallTextSourceRead(LastError) != null)
                    {
                        ((IDisposable)CallTextSourceRead(LastError)).Dispose();
                    }

                    LastError = new CipherStore();
                }
            }

            /// <summary>
            /// Loads a license from the given buffer. When it can't be loaded the verification state is reset.
            /// </summary>
            /// <param name="buffer">the encrypted license buffer.</param>
            /// <param name="signed">whether the buffer holds signed license data.</param>
            /// <param name="options">options holding the verifier to check the signature with.</param>
            public void SaveFileSafe(byte[] buffer, bool signed, LicenseLoader options)
            {
                try
                {
                    ProcessBytes(buffer, signed, options);
                }
                catch
                {
                    if (LastError != null && ((CipherStore)LastError).GetVerifier() != null)
                    {
                        ((IDisposable)((CipherStore)LastError).GetVerifier()).Dispose();
                    }

                    LastError = new CipherStore();
                }
            }

			internal static object BoxInt(int index)
			{
				return Localization.StringTable.Lookup(index);
			}

			internal static object CallTextSourceRead(object holder)
			{
				return ((CryptoDispatcher.CipherStore)holder).GetVerifier();
			}

			internal static object ReadEntryText(object parser)
			{
				return ((CryptoDispatcher.LicenseSource)parser).GetTextSource();
			}

			internal static object ResolvePath(object node, object name)
			{
				return ((CryptoDispatcher.LicenseRecord)node).GetChildValue((string)name);
			}

			internal static object ReadCarrierFromStreamAlt(object helper, object stream, bool flag)
			{
				return ((CryptoDispatcher)helper).DecryptStream((MemoryStream)stream, flag);
			}

			internal static bool MatchTextSource(object first, object second, object third)
			{
				return CryptoDispatcher.CipherStore.VerifyKeyPair(first, second, third);
			}

      internal void Release() {
        if (LastError == null) {
          return;
        }
        if (CallTextSourceRead(LastError) == null) {
          return;
        }
        ResourceReleaser.ryXGpoxEI(((CipherStore)LastError).GetVerifier(), ResourceReleaser.ltVwnoy1V8);
      }
    }
  }
}
