using System;
using System.Collections;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Xml;
namespace SystemInfo {
    internal sealed partial class CryptoDispatcher {
        internal partial class ColorConverter {
            static ColorConverter() {
                AlgorithmProvider.Base64Codec.w65ov7siki();
                ResetCounters();
                InitializeProvider();
                CachedXml = "";
                CacheEnabled = true;
                IsEnabled = true;
                IsInitialized = true;
                IsDebugMode = false;
                pendingText = "";
                lastError = "";
                allowedEntries = new ArrayList();
                SaPyTPjoma = new ArrayList();
                IsClosed = false;
            }
            public static String LoadKeyXml ()
            {
                if (Holder104.dtwh8Fb7o(CachedXml, Holder104.InstanceB) > 0)
                    return CachedXml;
                try
                {
                    String text = (String)InvokeTransform(true, true, true, false);
                    Byte[] hashBytes = CryptoDispatcher.ComputeHashBytes(text);
                    ResetProvider();
                    Byte[] protectedBytes = (Byte[])UnprotectData(text);
                    text = "";
                    for (int index = 0; index < protectedBytes.Length; index++)
                    {
                        text = Holder130.dtwh8Fb7o(text, Holder33.dtwh8Fb7o(ref protectedBytes[index], (String)GetResourceString(1706), Holder33.Instance), Holder130.InstanceA);
                    }
                    for (int index = 0; index < hashBytes.Length; index++)
                    {
                        text = Holder130.dtwh8Fb7o(text, Holder33.dtwh8Fb7o(ref hashBytes[index], (String)GetResourceString(1706), Holder33.Instance), Holder130.InstanceA);
                    }
                    text = Holder161.dtwh8Fb7o(text, 0, 20, Holder161.Instance);
                    String[] parts = new String[9];
                    parts[0] = Holder161.dtwh8Fb7o(text, 0, 4, Holder161.Instance);
                    parts[1] = AlgorithmProvider.Base64Codec.L3hoFlcqP6(882);
                    parts[2] = Holder161.dtwh8Fb7o(text, 4, 4, Holder161.Instance);
                    parts[3] = (String)GetResourceString(882);
                    parts[4] = Holder161.dtwh8Fb7o(text, 8, 4, Holder161.Instance);
                    parts[5] = (String)GetResourceString(882);
                    parts[6] = Holder161.dtwh8Fb7o(text, 12, 4, Holder161.Instance);
                    parts[7] = (String)GetResourceString(882);
                    parts[8] = Holder161.dtwh8Fb7o(text, 16, 4, Holder161.Instance);
                    text = Holder13.dtwh8Fb7o(parts, Holder13.Instance);
                    CachedXml = text;
                }
                catch
                {
                    CachedXml = AlgorithmProvider.Base64Codec.L3hoFlcqP6(2576);
                }
                return CachedXml;
            }
            internal static Object GetResourceString (int index)
            {
                return AlgorithmProvider.Base64Codec.L3hoFlcqP6 ( index ) ;
            }
            internal static Object InvokeTransform (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.BuildFullDescription ( first , second , third , fourth ) ;
            }
            internal static Object ConvertStringToBytes (Object value)
            {
                return CryptoDispatcher.ComputeHashBytes ( ( String ) value ) ;
            }
            internal static void ResetProvider ()
            {
                HardwareInfo.LicenseStore.Crc32.UseDefaultPolynomial ( ) ;
            }
            internal static Object UnprotectData (Object value)
            {
                return HardwareInfo.LicenseStore.Crc32.ToBytes ( ( String ) value ) ;
            }
            internal static bool IsInstanceNull () => ActiveInstance == null;
            internal static CryptoDispatcher.ColorConverter GetInstance () => ActiveInstance;
            internal static Object InvokeSignature (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.BuildShortDescription ( first , second , third , fourth ) ;
            }
            internal static Object InvokeVerify (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.BuildLongDescription ( first , second , third , fourth ) ;
            }
            internal static Object InvokeWrap (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.AssembleFirstValue ( first , second , third , fourth ) ;
            }
            internal static Object InvokeUnwrap (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.AssembleSecondValue ( first , second , third , fourth ) ;
            }
            internal static Object InvokeHash (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.ComposeKey ( first , second , third , fourth ) ;
            }
            internal static Object InvokeMac (bool first, bool second, bool third, bool fourth)
            {
                return CryptoDispatcher.ComposeKeyAlternate ( first , second , third , fourth ) ;
            }
            internal static void InitializeProvider ()
            {
                Bootstrap2.Startup.ujyGiSVzQ1XCl ( ) ;
            }
            internal static void ResetState ()
            {
                gJcxJLgMKK ( ) ;
            }
            internal static Object CreateKeyContainer ()
            {
                return CryptoDispatcher.ReadNetworkAddress ( ) ;
            }
            internal static Object ProtectData (Object value)
            {
                return AlgorithmProvider.Base64Codec.XEDoeIU7mj ( ( Byte[] ) value ) ;
            }
            internal static Object CreateSignatureProvider ()
            {
                return CryptoDispatcher.BuildCombinedIdentifier ( ) ;
            }
            internal static Object CreateHashAlgorithm ()
            {
                return CryptoDispatcher.AdapterInfoReader.SoTpenvUap ( ) ;
            }
            internal static Object GetManagementEnumerator (Object collection)
            {
                ManagementObjectCollection managementObjectCollection = ( ManagementObjectCollection ) collection ;
                return managementObjectCollection.GetEnumerator ( ) ;
            }
            internal static Object CreateRandom ()
            {
                return CryptoDispatcher.Rq7iBrefSj ( ) ;
            }
            internal static Object CreateCipher ()
            {
                return CryptoDispatcher.GetDeviceName ( ) ;
            }
            internal static Object CreateKeyStore ()
            {
                return CryptoDispatcher.ReadWmiProperty ( ) ;
            }
            internal static void ResetCounters ()
            {
                Bootstrap.Initializer.kLjw4iIsCLsZtxc4lksN0j ( ) ;
            }
        }
        internal partial class HashContext : RSA {
            private static byte[] scratchBuffer;
            private int keySizeBytes;
            private BigNumber modulus;
            private BigNumber exponent;
            private BigNumber primeP;
            private BigNumber primeQ;
            private BigNumber dmP;
            private BigNumber dmQ;
            private BigNumber inverseQ;
            private BigNumber privateD;
            internal static HashContext DefaultInstance;
            public HashContext () {
                AlgorithmProvider.Base64Codec.w65ov7siki();
                Vs5qWvJqGcnPlfnRaEi();
                keySizeBytes = 128;
            }
            public HashContext (Int32 bitLength)
            {
                fJHVZMJm5Vk4CJccsSL();
                Vs5qWvJqGcnPlfnRaEi();
                keySizeBytes = bitLength / 8;
            }
            public override void FromXmlString (String xmlString)
            {
                StringReader stringReader = new StringReader ( xmlString ) ;
                XmlTextReader xmlTextReader = new XmlTextReader ( stringReader ) ;
                this.privateD = null;
                this.inverseQ = null;
                this.dmQ = null;
                this.dmP = null;
                this.primeQ = null;
                this.primeP = null;
                this.exponent = null;
                this.modulus = null;
                while (true)
                {
                    XmlNodeType xmlNodeType = Holder138.dtwh8Fb7o ( xmlTextReader , Holder138.Instance ) ;
                    if (xmlNodeType == XmlNodeType.None)
                        return;
                    if (xmlNodeType != XmlNodeType.Element)
                    {
                        if (xmlNodeType != XmlNodeType.EndElement)
                            throw new ArgumentException();
                        Holder135.dtwh8Fb7o ( xmlTextReader , Holder135.InstanceD ) ;
                        continue;
                    }
                    String elementName = Holder126.dtwh8Fb7o ( xmlTextReader , Holder126.InstanceF ) ;
                    if (N5VytNSYAX ( xmlTextReader , elementName , (String)KiQirQJd0H0bwUNxfWn(2628) , ref this.modulus ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , AlgorithmProvider.Base64Codec.L3hoFlcqP6(2646) , ref this.exponent ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , (String)KiQirQJd0H0bwUNxfWn(2666) , ref this.primeP ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , AlgorithmProvider.Base64Codec.L3hoFlcqP6(2672) , ref this.primeQ ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , AlgorithmProvider.Base64Codec.L3hoFlcqP6(2678) , ref this.dmP ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , (String)KiQirQJd0H0bwUNxfWn(2686) , ref this.dmQ ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , (String)KiQirQJd0H0bwUNxfWn(2694) , ref this.inverseQ ))
                        continue;
                    if (N5VytNSYAX ( xmlTextReader , elementName , (String)KiQirQJd0H0bwUNxfWn(2714) , ref this.privateD ))
                        continue;
                    Holder126.dtwh8Fb7o ( xmlTextReader , Holder126.InstanceG ) ;
                }
            }
            public override void ImportParameters (RSAParameters parameters)
            {
                this.modulus = new BigNumber ( parameters.Modulus ) ;
                this.exponent = new BigNumber ( parameters.Exponent ) ;
                this.primeP = !Holder67.dtwh8Fb7o ( parameters.P , null , Holder67.Instance ) ? new BigNumber ( parameters.P ) : null;
                this.primeQ = !Holder67.dtwh8Fb7o ( parameters.Q , null , Holder67.Instance ) ? new BigNumber ( parameters.Q ) : null;
                this.dmP = !Holder67.dtwh8Fb7o ( parameters.DP , null , Holder67.Instance ) ? new BigNumber ( parameters.DP ) : null;
                this.dmQ = !Holder67.dtwh8Fb7o ( parameters.DQ , null , Holder67.Instance ) ? new BigNumber ( parameters.DQ ) : null;
                this.inverseQ = !Holder67.dtwh8Fb7o ( parameters.InverseQ , null , Holder67.Instance ) ? new BigNumber ( parameters.InverseQ ) : null;
                this.privateD = !Holder67.dtwh8Fb7o ( parameters.D , null , Holder67.Instance ) ? new BigNumber ( parameters.D ) : null;
            }
            public override RSAParameters ExportParameters (Boolean includePrivateParameters)
            {
                RSAParameters parameters = new RSAParameters();
                parameters.Modulus = this.modulus.ePgNKZUITf();
                parameters.Exponent = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.exponent ) ;
                if ( ! includePrivateParameters )
                    return parameters;
                parameters.P = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.primeP ) ;
                parameters.Q = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.primeQ ) ;
                parameters.DP = this.dmP.ePgNKZUITf ( ) ;
                parameters.DQ = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.dmQ ) ;
                parameters.InverseQ = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.inverseQ ) ;
                parameters.D = (Byte[]) FfYBWAJiOHAksF4GtW2 ( this.privateD ) ;
                return parameters;
            }
            public Byte[] EncryptBlock (Byte[] rgb)
            {
                if (rgb.Length != this.keySizeBytes)
                    throw new ArgumentException(AlgorithmProvider.Base64Codec.L3hoFlcqP6(2720));
                if (Holder67.dtwh8Fb7o ( this.modulus , null , Holder67.Instance ))
                    throw new ArgumentException((String)KiQirQJd0H0bwUNxfWn(2792));
                BigNumber value = new BigNumber ( rgb ) ;
                if (VTU9nLJkHsB0ZxXMi2D ( value , this.modulus ))
                    throw new ArgumentException((String)KiQirQJd0H0bwUNxfWn(2818));
                value = value.Py9NvAuEbL ( this.exponent , this.modulus ) ;
                Byte[] result = (Byte[]) FfYBWAJiOHAksF4GtW2 ( value ) ;
                return IKZyDJoQ3I(result, this.keySizeBytes);
            }
        }
    }
}
