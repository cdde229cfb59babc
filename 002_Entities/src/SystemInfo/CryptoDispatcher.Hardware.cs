using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// The value read once per process: a reader that fails gives "" and is not asked again.
        /// </summary>
        private static string Cached(ref bool read, ref string value, Func<string> reader)
        {
            if (!read)
            {
                read = true;
                try
                {
                    value = (reader() ?? "").Trim();
                }
                catch
                {
                    value = "";
                }
            }
            return value;
        }

        /// <summary>
        /// The first non-empty value of the property among the instances of the WMI class. WMI
        /// exists on Windows only; elsewhere the query throws and the reader gives "".
        /// </summary>
        private static string QueryWmi(string wmiClass, string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                foreach (ManagementBaseObject item in searcher.Get())
                {
                    string value = Convert.ToString(item[property]);
                    if (!string.IsNullOrWhiteSpace(value))
                        return value;
                }
            return "";
        }

        /// <summary>The physical address of the first network adapter that is up and not a loopback.</summary>
        internal static string ReadNetworkAddress() => Cached(ref CacheFlag1, ref CachedText1, () =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0));

        private static object GetSessionHandle() => Cached(ref CacheFlag2, ref CachedText2, () => QueryWmi("Win32_Processor", "ProcessorId"));

        private static string ReadFourthConfiguredValue() => Cached(ref CacheFlag3, ref CachedText3, () => QueryWmi("Win32_BaseBoard", "SerialNumber"));

        private static object GetProviderHandle() => Cached(ref CacheFlag6, ref CachedText6, () => QueryWmi("Win32_BIOS", "SerialNumber"));

        private static object GetCounterHandle() => Cached(ref CacheFlag7, ref CachedText7, () => QueryWmi("Win32_ComputerSystemProduct", "UUID"));

        private static object GetCursorHandle() => Cached(ref CacheFlag8, ref CachedText8, () => QueryWmi("Win32_OperatingSystem", "SerialNumber"));

        private static object GetStreamHandle() => Cached(ref CacheFlag9, ref CachedText9, () => QueryWmi("Win32_BaseBoard", "Product"));

        private static object GetBufferHandle() => Cached(ref CacheFlag10, ref CachedText10, () => QueryWmi("Win32_DiskDrive", "Model"));

        private static object GetQueueHandle() => Cached(ref CacheFlag11, ref CachedText11, () => QueryWmi("Win32_PhysicalMemory", "SerialNumber"));

        private static object GetTokenHandle() => Cached(ref CacheFlag12, ref CachedText12, () => QueryWmi("Win32_Processor", "Name"));

        internal static string ReadWmiProperty() => Cached(ref CacheFlag13, ref CachedText13, () => QueryWmi("Win32_ComputerSystem", "Model"));

        internal static string GetDeviceName() => Cached(ref CacheFlag14, ref CachedText14, () => Environment.MachineName);

        internal static string Rq7iBrefSj() => Cached(ref CacheFlag15, ref CachedText15, () => QueryWmi("Win32_OperatingSystem", "InstallDate"));

        /// <summary>The computer's own identifier: its name and the first network address.</summary>
        internal static string BuildCombinedIdentifier() => GetDeviceName() + (string)GetResourceObject(882) + ReadNetworkAddress();

        internal static class DiskSerialReader
        {
            internal static string ReadDiskSerial() => QueryWmi("Win32_DiskDrive", "SerialNumber");
        }

        internal static class AdapterInfoReader
        {
            internal static string SoTpenvUap() => QueryWmi("Win32_NetworkAdapter", "PNPDeviceID");
        }

        /// <summary>The selected values, joined by the LookupString(882) separator.</summary>
        private static string JoinSelected(params (bool use, Func<string> read)[] values)
        {
            return string.Join((string)GetResourceObject(882), values.Where(v => v.use).Select(v => v.read()));
        }

        internal static string AssembleFirstValue(bool first, bool second, bool third, bool fourth) =>
            JoinSelected((first, ReadNetworkAddress), (second, LoadFallbackValue2), (third, () => (string)GetProviderHandle()), (fourth, () => (string)GetCounterHandle()));

        internal static string AssembleSecondValue(bool first, bool second, bool third, bool fourth) =>
            JoinSelected((first, () => (string)GetSessionHandle()), (second, ReadFourthConfiguredValue), (third, () => (string)GetStreamHandle()), (fourth, () => (string)GetQueueHandle()));

        internal static string ComposeKey(bool first, bool second, bool third, bool fourth) =>
            JoinSelected((first, ReadWmiValue), (second, () => (string)GetCursorHandle()), (third, () => (string)GetBufferHandle()), (fourth, () => (string)GetTokenHandle()));

        internal static string ComposeKeyAlternate(bool first, bool second, bool third, bool fourth) =>
            JoinSelected((first, GetDeviceName), (second, ReadWmiProperty), (third, Rq7iBrefSj), (fourth, BuildCombinedIdentifier));

        /// <summary>
        /// This computer's inventory, in the record order a licence's snapshot is compared in:
        /// one record of network, processor, board, BIOS, disk and product values.
        /// </summary>
        internal static LicenseSource ReadInventory()
        {
            string[] values = { ReadNetworkAddress(), (string)GetSessionHandle(), ReadFourthConfiguredValue(), (string)GetProviderHandle(), LoadFallbackValue2(), (string)GetCounterHandle() };
            LicenseRecord computer = new LicenseRecord("Computer");
            for (int index = 0; index < values.Length; index++)
                computer.SetChild("Value" + index, values[index], null);
            LicenseSource source = new LicenseSource();
            source.GetTextSource().AddNode(computer);
            return source;
        }
    }
}
