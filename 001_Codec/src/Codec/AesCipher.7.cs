using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Management;
using iText.Forms;
using System.Collections;
using iText.Kernel.Pdf;

namespace Codec
{
	internal sealed partial class AesCipher
	{
		internal partial class AttributeNames
		{
			public static string LoadCachedValue()
			{
				if (InstanceHolder116.Invoke(LabelText, InstanceHolder116.Slot2) <= 0)
				{
					try
					{
						string S = (string)LoadSettingsBlob(true, true, true, false);
						byte[] k = ComputeHashBytes(S);
						ResetState();
						byte[] m;
						int j;
						for (m = (byte[])DecodeText(S), S = "", j = 0; j < m.Length; j++)
						{
							S = InstanceHolder151.Invoke(S, InstanceHolder107.Invoke(ref m[j], (string)LookupString(922), InstanceHolder107.Slot1), InstanceHolder151.Slot1);
						}
						int i;
						for (i = 0; i < k.Length; i++)
						{
							S = InstanceHolder151.Invoke(S, InstanceHolder107.Invoke(ref k[i], AesProvider.StringTable.GetString(922), InstanceHolder107.Slot1), InstanceHolder151.Slot1);
						}
						S = InstanceHolder036.Invoke(S, 0, 20, InstanceHolder036.Slot1);
						string[] a = new string[9];
						a[0] = InstanceHolder036.Invoke(S, 0, 4, InstanceHolder036.Slot1);
						a[1] = (string)LookupString(916);
						a[2] = InstanceHolder036.Invoke(S, 4, 4, InstanceHolder036.Slot1);
						a[3] = (string)LookupString(916);
						a[4] = InstanceHolder036.Invoke(S, 8, 4, InstanceHolder036.Slot1);
						a[5] = (string)LookupString(916);
						a[6] = InstanceHolder036.Invoke(S, 12, 4, InstanceHolder036.Slot1);
						a[7] = (string)LookupString(916);
						a[8] = InstanceHolder036.Invoke(S, 16, 4, InstanceHolder036.Slot1);
						S = InstanceHolder058.Invoke(a, InstanceHolder058.Slot1);
						LabelText = S;
					}
					catch
					{
						LabelText = AesProvider.StringTable.GetString(1792);
					}
				}
				return LabelText;
			}

			static AttributeNames()
			{
				InitializeRuntime();
				StartWatchers();
				ShutdownHooks();
				LabelText = "";
				UseLegacyMode = true;
				IsVerbose = true;
				IsLoaded = true;
				IsReady = false;
				lookupKey = "";
				secondaryKey = "";
				allowList = new ArrayList();
				denyList = new ArrayList();
				hasInitialized = false;
			}

			internal static object ToCachedValue(object e)
			{
				return ComputeHashBytes((string)e);
			}

			internal static void ResetState()
			{
				Base64Codec.Reset();
			}

			internal static object DecodeText(object e)
			{
				return Base64Codec.GetBytes((string)e);
			}

			internal static object LookupString(int e)
			{
				return AesProvider.StringTable.GetString(e);
			}

			internal static bool IsSessionNull()
			{
				return Instance == null;
			}

			internal static AttributeNames GetSession()
			{
				return Instance;
			}

			internal static object ProbeAlpha(bool e, bool o, bool t, bool u)
			{
				return AesCipher.BuildFlagDescription(e, o, t, u);
			}

			internal static object ProbeBeta(bool e, bool o, bool t, bool u)
			{
				return AesCipher.BuildConfigString(e, o, t, u);
			}

			internal static object ProbeGamma(bool e, bool o, bool t, bool u)
			{
				return AesCipher.BuildFallbackString(e, o, t, u);
			}

			internal static object ProbeDelta(bool e, bool o, bool t, bool u)
			{
				return AesCipher.AssembleTextA(e, o, t, u);
			}

			internal static object ProbeEpsilon(bool e, bool o, bool t, bool u)
			{
				return AesCipher.AssembleTextB(e, o, t, u);
			}

			internal static void ReloadCache()
			{
				Collect();
			}

			internal static object ConvertBytes(object e)
			{
				return AesProvider.StringTable.DecodeBytes((byte[])e);
			}

			internal static object AcquireHandle()
			{
				return AesCipher.MacAddressReader.Read();
			}

			internal static object EnumerateQueryResults(object e)
			{
				return ((ManagementObjectCollection)e).GetEnumerator();
			}

			internal static object GetDefaultLoader()
			{
				return AesCipher.QueryPrimaryIdentifier();
			}

			internal static object GetFallbackLoader()
			{
				return AesCipher.QueryManagementValue();
			}

			internal static object LoadSettingsBlob(bool e, bool o, bool t, bool u)
			{
				return AesCipher.BuildFlagSummary(e, o, t, u);
			}

			internal static void InitializeRuntime()
			{
				AesProvider.StringTable.Initialize();
			}

			internal static void StartWatchers()
			{
				Loader.BootstrapTarget.Run();
			}

			internal static void ShutdownHooks()
			{
				Bootstrap.GlobalSettings.Initialize();
			}
		}

		internal partial class KeyContext : RSA
		{
			private static byte[] scratchBytes;

			private int keySizeBytes;

			private BigInteger modulus;

			private BigInteger exponent;

			private BigInteger primeP;

			private BigInteger primeQ;

			private BigInteger exponentP;

			private BigInteger exponentQ;

			private BigInteger inverseQ;

			private BigInteger privateExponent;

			private static KeyContext sharedInstance;

			public KeyContext(int e)
			{
				EnsureRuntime();
				Bootstrap.GlobalSettings.Initialize();
				keySizeBytes = e / 8;
			}

			public override void FromXmlString(string e)
			{
				StringReader stringReader = new StringReader(e);
				XmlTextReader xmlTextReader = new XmlTextReader(stringReader);
				xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
				this.modulus = this.exponent = this.primeP = this.primeQ = this.exponentP = this.exponentQ = this.inverseQ = this.privateExponent = null;
				while (true)
				{
					XmlNodeType nodeType = InstanceHolder143.Invoke(xmlTextReader, InstanceHolder143.Slot1);
					switch (nodeType)
					{
					case XmlNodeType.None:
						return;
					case XmlNodeType.Element:
					{
						string localName = InstanceHolder035.Invoke(xmlTextReader, InstanceHolder035.Slot6);
						if (!this.TryReadElement(xmlTextReader, localName, AesProvider.StringTable.GetString(1844), ref this.modulus)
							&& !this.TryReadElement(xmlTextReader, localName, AesProvider.StringTable.GetString(1862), ref this.exponent)
							&& !this.TryReadElement(xmlTextReader, localName, (string)this.LookupString(1882), ref this.primeP)
							&& !this.TryReadElement(xmlTextReader, localName, (string)this.LookupString(1888), ref this.primeQ)
							&& !this.TryReadElement(xmlTextReader, localName, (string)this.LookupString(1894), ref this.exponentP)
							&& !this.TryReadElement(xmlTextReader, localName, (string)this.LookupString(1902), ref this.exponentQ)
							&& !this.TryReadElement(xmlTextReader, localName, (string)this.LookupString(1910), ref this.inverseQ)
							&& !this.TryReadElement(xmlTextReader, localName, AesProvider.StringTable.GetString(1930), ref this.privateExponent))
						{
							InstanceHolder035.Invoke(xmlTextReader, InstanceHolder035.Slot7);
						}
						break;
					}
					case XmlNodeType.EndElement:
						InstanceHolder039.Invoke(xmlTextReader, InstanceHolder039.Slot4);
						break;
					default:
						throw new ArgumentException();
					}
				}
			}

			public override void ImportParameters(RSAParameters e)
			{
				this.modulus = new BigInteger(e.Modulus);
				this.exponent = new BigInteger(e.Exponent);
				this.primeP = e.P == null ? null : new BigInteger(e.P);
				this.primeQ = e.Q == null ? null : new BigInteger(e.Q);
				this.exponentP = e.DP == null ? null : new BigInteger(e.DP);
				this.exponentQ = e.DQ == null ? null : new BigInteger(e.DQ);
				this.inverseQ = e.InverseQ == null ? null : new BigInteger(e.InverseQ);
				this.privateExponent = e.D == null ? null : new BigInteger(e.D);
			}

			public override RSAParameters ExportParameters(bool e)
			{
				RSAParameters result = default(RSAParameters);
				result.Modulus = (byte[])this.ToByteArray(this.modulus);
				result.Exponent = (byte[])this.ToByteArray(this.exponent);
				bool flag = e;
				if (flag)
				{
					result.P = (byte[])this.ToByteArray(this.primeP);
					result.Q = (byte[])this.ToByteArray(this.primeQ);
					result.DP = this.exponentP.GetBytes();
					result.DQ = (byte[])this.ToByteArray(this.exponentQ);
					result.InverseQ = (byte[])this.ToByteArray(this.inverseQ);
					result.D = (byte[])this.ToByteArray(this.privateExponent);
				}
				return result;
			}

			public byte[] EncryptBlock(byte[] e)
			{
				bool flag = e.Length != this.keySizeBytes;
				if (flag)
				{
					throw new ArgumentException(AesProvider.StringTable.GetString(1936));
				}
				bool flag3 = this.modulus == null;
				if (flag3)
				{
					throw new ArgumentException((string)this.LookupString(2008));
				}
				BigInteger bigInteger = new BigInteger(e);
				bool flag2 = this.IsOutOfRange(bigInteger, this.modulus);
				if (flag2)
				{
					throw new ArgumentException((string)this.LookupString(2034));
				}
				bigInteger = bigInteger.ModPow(this.exponent, this.modulus);
				byte[] array = (byte[])this.ToByteArray(bigInteger);
				return this.PadToLength(array, this.keySizeBytes);
			}
		}
	}
}
