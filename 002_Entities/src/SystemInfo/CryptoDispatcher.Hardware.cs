using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// The first non-empty value of the property among the instances of the WMI class. WMI
        /// exists on Windows only; elsewhere the query throws.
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

        // The call proxies of the machine-value readers, each to the reader the 004 copy's composites
        // read in the same place (BuildFullPath, BuildSearchKey and BuildStorageKey of CipherHelper.4).
        private static object GetSessionHandle() => ReadWmiModelName();

        private static object GetProviderHandle() => ReadFourthConfiguredValue();

        private static object GetCounterHandle() => ReadFirstWmiValue();

        private static object GetCursorHandle() => ReadNetworkAddress();

        private static object GetStreamHandle() => ReadWmiUuid();

        private static object GetBufferHandle() => BuildCombinedIdentifier();

        private static object GetQueueHandle() => LoadFallbackValue2();

        private static object GetTokenHandle() => ReadDeviceId();

        internal static class DiskSerialReader
        {
            internal static string ReadDiskSerial() => QueryWmi("Win32_DiskDrive", "SerialNumber");
        }

        /// <summary>
        /// The physical address of the first network adapter that is up and not a loopback, which
        /// ReadWmiUuid takes before it asks WMI for one.
        /// </summary>
        internal static class AdapterInfoReader
        {
            internal static string SoTpenvUap() =>
                NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .FirstOrDefault(a => a.Length > 0) ?? "";
        }

        /// <summary>
        /// This computer's inventory, in the record order a licence's snapshot is compared in:
        /// one record of machine values, read by the readers the licence check compares.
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
