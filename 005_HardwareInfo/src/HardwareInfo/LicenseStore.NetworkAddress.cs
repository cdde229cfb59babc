/*
 * Reads an address string from WMI objects and caches it in static fields, with a second getter
 * that caches the string result of another call. QueryNetworkAddress walks the first query's
 * results and returns the first usable address from an entry that passes every filter. Entries
 * that pass but have no usable address have their index saved, and a second query's results are
 * then matched against those indexes. Both methods set their ready flag before doing the work, so
 * later calls return the cached field and never query again.
 */
using System;
using System.Collections;
using System.Management;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        private static string QueryNetworkAddress()
        {
            // After the first call, the cached field is returned as it is, even if the first call
            // found nothing.
            if (LicenseStore.CacheReady04)
            {
                return LicenseStore.CacheValue04;
            }
            // The flag is set before querying, so a call that throws or finds nothing is still not
            // repeated.
            LicenseStore.CacheReady04 = true;
            try
            {
                // Collects index values, as strings, of adapters that passed every filter but had
                // no usable address, for matching against the second query.
                ArrayList pendingIndexes = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(ResourceResolver.StringTable.L3hoFlcqP6(2662));
                foreach (ManagementObject adapter in searcher.Get())
                {
                    // Both the index property and the device-id property must be present, because
                    // the index is used later and the device id is tested next.
                    if (adapter[(string)LicenseStore.LookupResource(2724)] == null)
                    {
                        continue;
                    }
                    if (adapter[ResourceResolver.StringTable.L3hoFlcqP6(2610)] == null)
                    {
                        continue;
                    }
                    string deviceId = adapter[(string)LicenseStore.LookupResource(2610)].ToString();
                    // Both substrings must appear in the device id, or the adapter is skipped.
                    if (!deviceId.Contains((string)LicenseStore.LookupResource(2640)) || !deviceId.Contains((string)LicenseStore.LookupResource(2650)))
                    {
                        continue;
                    }
                    bool physical = true;
                    // An adapter is excluded when this property equals a fixed value, or when its
                    // upper-cased text contains either of two substrings; if the property is
                    // missing, the adapter is kept.
                    if (adapter[(string)LicenseStore.LookupResource(2566)] != null && adapter[(string)LicenseStore.LookupResource(2566)].ToString() == ResourceResolver.StringTable.L3hoFlcqP6(2744))
                    {
                        physical = false;
                    }
                    if (physical && adapter[(string)LicenseStore.LookupResource(2566)] != null)
                    {
                        string vendor = adapter[(string)LicenseStore.LookupResource(2566)].ToString().ToUpper();
                        if (vendor.IndexOf((string)LicenseStore.LookupResource(2886)) >= 0 || vendor.IndexOf((string)LicenseStore.LookupResource(2910)) >= 0)
                        {
                            physical = false;
                        }
                    }
                    if (!physical)
                    {
                        continue;
                    }
                    object address = adapter[(string)LicenseStore.LookupResource(2778)];
                    // A null or blank value, or one whose first character is code 31, counts as no
                    // address, so the adapter's index is queued instead.
                    if (address == null || address.ToString().Trim() == string.Empty || address.ToString()[0] == Convert.ToChar(31))
                    {
                        pendingIndexes.Add(adapter[(string)LicenseStore.LookupResource(2724)].ToString());
                        continue;
                    }
                    LicenseStore.CacheValue04 = address.ToString().Trim();
                    return LicenseStore.CacheValue04;
                }
                // The second query runs once, and its collection is reused for each pending index.
                searcher = new ManagementObjectSearcher(ResourceResolver.StringTable.L3hoFlcqP6(2806));
                ManagementObjectCollection configurations = searcher.Get();
                // Indexes are tried in the order their adapters were seen, and the first usable
                // match is returned.
                foreach (object pending in pendingIndexes)
                {
                    string index = (string)pending;
                    foreach (ManagementObject configuration in configurations)
                    {
                        if (configuration[(string)LicenseStore.LookupResource(2876)] == null)
                        {
                            continue;
                        }
                        string configurationIndex = configuration[ResourceResolver.StringTable.L3hoFlcqP6(2876)].ToString();
                        if (configurationIndex != index)
                        {
                            continue;
                        }
                        if (configuration[(string)LicenseStore.LookupResource(2778)] == null)
                        {
                            continue;
                        }
                        object configuredAddress = configuration[(string)LicenseStore.LookupResource(2778)];
                        // An unusable address on the matching entry ends the inner loop, so the
                        // search moves on to the next pending index.
                        if (configuredAddress == null || configuredAddress.ToString() == string.Empty || configuredAddress.ToString()[0] == Convert.ToChar(31))
                        {
                            break;
                        }
                        // The address is trimmed, and every occurrence of the looked-up string is
                        // removed before caching.
                        LicenseStore.CacheValue04 = configuredAddress.ToString().Trim().Replace((string)LicenseStore.LookupResource(1668), "");
                        return LicenseStore.CacheValue04;
                    }
                }
            }
            catch
            {
                // On any exception the cache holds an empty string, and the method returns an
                // empty string.
                LicenseStore.CacheValue04 = "";
            }
            return "";
        }

        /// <summary>
        /// The identifier comes from CreateEighthObject cast to string; if the call or the cast
        /// throws, a fixed resource string is cached in its place.
        /// </summary>
        private static string GetCachedIdentifier()
        {
            if (!LicenseStore.cgktoROWWS)
            {
                LicenseStore.cgktoROWWS = true;
                try
                {
                    LicenseStore.CacheValue05 = (string)LicenseStore.CreateEighthObject();
                }
                catch
                {
                    LicenseStore.CacheValue05 = (string)LicenseStore.LookupResource(2932);
                }
            }
            return LicenseStore.CacheValue05;
        }
    }
}
