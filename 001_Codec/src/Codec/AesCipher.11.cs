using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Codec
{
    internal sealed partial class AesCipher
    {
        internal sealed partial class DataHelper
        {
            public void ParseFields(string text)
            {
                LoadLicenseSettings(new AesCipher.ConfigContext(text));
                if (InstanceHolder116.RLWHL8tkB(Address, InstanceHolder116.Slot2) > 0)
                {
                    Address = ResolveBaseName(text, Address);
                }
                if (InstanceHolder116.RLWHL8tkB(HersbEYvCp, InstanceHolder116.Slot2) > 0)
                {
                    HersbEYvCp = ResolveBaseName(text, HersbEYvCp);
                }
                if (InstanceHolder116.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(CompanyName,
                    InstanceHolder035.Slot2), InstanceHolder116.Slot2) > 0)
                {
                    CompanyName = ResolveBaseName(text, InstanceHolder035.RLWHL8tkB(CompanyName,
                        InstanceHolder035.Slot2));
                }
                if (InstanceHolder116.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(SupportEmail,
                    InstanceHolder035.Slot2), InstanceHolder116.Slot2) > 0)
                {
                    SupportEmail = ResolveBaseName(text, InstanceHolder035.RLWHL8tkB(SupportEmail,
                        InstanceHolder035.Slot2));
                }
                if (InstanceHolder116.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(Email,
                    InstanceHolder035.Slot2), InstanceHolder116.Slot2) > 0)
                {
                    Email = ResolveBaseName(text, InstanceHolder035.RLWHL8tkB(Email,
                        InstanceHolder035.Slot2));
                }
                if (InstanceHolder116.RLWHL8tkB(ContactUrl, InstanceHolder116.Slot2) > 0)
                {
                    ContactUrl = ResolveBaseName(text, ContactUrl);
                }
            }
            static DataHelper()
            {
                InitializeCore();
                InitializeStatics();
            }
            internal static void InitializeHost()
            {
                Bootstrap.GlobalSettings.Bs1B4FyzuRXcS();
            }
            internal static object WrapValue(int value)
            {
                return AesProvider.StringTable.L3hoFlcqP6(value);
            }
            internal static bool IsUnset() => instance == null;
            internal static AesCipher.DataHelper GetInstance() =>
                instance;
            internal static object ReadToken(object cache) =>
                ((AesCipher.ConfigurationCache)cache).GetContext();
            internal static void SetThreeStrings(object section, object first, object second, object third) =>
                ((AesCipher.ConfigSection)section).NafDcWZXfE((string)first, (string)second, (string)third);
            internal static int GetListCount(object list) => ((List<string>)list).Count;
            internal static object ReadEntries(object cache) =>
                ((AesCipher.ConfigurationCache)cache).GetKeyBytes();
            internal static object GetNodes(object context) =>
                ((AesCipher.ConfigContext)context).Nodes();
            internal static void AddItem(object visitor, object section) =>
                ((AesCipher.DocumentVisitor)visitor).OKDhDA8UJX(
                    (AesCipher.ConfigSection)section);
            internal static void WriteTo(object context, object writer) =>
                ((AesCipher.ConfigContext)context).WriteTo((TextWriter)writer);
            internal static object LoadStream(object cipher, object stream, bool flag) =>
                ((AesCipher)cipher).DecryptStream((MemoryStream)stream, flag);
            internal static object FindByName(object visitor, object name) =>
                ((AesCipher.DocumentVisitor)visitor).gY5hdOvaog((string)name);
            internal static object Resolve(object section, object name) =>
                ((AesCipher.ConfigSection)section).zFvDHt5PjE((string)name);
            internal static void ClearList(object list) => ((List<string>)list).Clear();
            internal static void SetName(object cache, object key) =>
                ((AesCipher.ConfigurationCache)cache).ParseEncodedKey((string)key);
            internal static System.Drawing.Color ParseColor(object value) =>
                AesCipher.AttributeNames.ParseColor((string)value);
            internal static object SaveStream(object cipher, object stream, bool flag) =>
                ((AesCipher)cipher).O8m0jLibDl((MemoryStream)stream, flag);
            internal static void InitializeCore()
            {
                AesProvider.StringTable.w65ov7siki();
            }
            internal static void InitializeStatics()
            {
                Loader.BootstrapTarget.kLjw4iIsCLsZtxc4lksN0j();
            }
        }
        private struct NativeRecord
        {
            public uint Version;
            public uint Length;
            public char DeviceType;
            public char DeviceTypeModifier;
            public byte RemovableMedia;
            public byte CommandQueueing;
            public uint VendorIdOffset;
            public uint ProductIdOffset;
            public uint ProductRevisionOffset;
            public uint Size;
            public AesCipher.ItemFlags BusType;
            public uint RawPropertiesLength;
            public nint RawDeviceProperties;
        }
        private struct StorageQuery
        {
            public AesCipher.NodeId QueryType;
            public AesCipher.ItemOffset DataProtocol;
            public nint AdditionalParameters;
        }
        internal struct FixedNameBuffer
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Value;
        }
        internal struct NativeStringPair
        {
            public nint Next;
            public AesCipher.FixedNameBuffer IpAddress;
            public AesCipher.FixedNameBuffer IpMask;
            public int Context;
        }
        internal struct AdapterInfo
        {
            public nint Next;
            public int ComboIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string Description;
            public uint AddressLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Address;
            public int Index;
            public uint Type;
            public uint DhcpEnabled;
            public nint CurrentIpAddress;
            public AesCipher.NativeStringPair IpAddressList;
            public AesCipher.NativeStringPair GatewayList;
            public AesCipher.NativeStringPair DhcpServer;
            public bool HaveWins;
            public AesCipher.NativeStringPair PrimaryWinsServer;
            public AesCipher.NativeStringPair SecondaryWinsServer;
            public int LeaseObtained;
            public int LeaseExpires;
        }
    }
}
