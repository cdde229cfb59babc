/*
 * Looks up a string identifier through two WMI queries and computes it at most once, caching it in
 * the static fields cacheReady03 and cachedObject03. The first query's devices are filtered on
 * several properties. A device whose value property is usable returns that value at once;
 * otherwise the device's key property is saved as a candidate. The second query then scans its
 * entries for each candidate in turn and returns the first usable value. Any exception gives an
 * empty string.
 */
using System.Collections;
using System.Management;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        private static string QueryHardwareId2()
        {
            if (cacheReady03)
            {
                return (string)cachedObject03;
            }
            // The flag is set before querying, so later calls return the cached field without
            // running WMI again, even if this call throws or finds nothing.
            cacheReady03 = true;

            try
            {
                ArrayList candidates = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)DecodeString(1544));

                foreach (ManagementObject device in searcher.Get())
                {
                    if (device[(string)DecodeString(1606)] == null)
                    {
                        continue;
                    }
                    if (device[(string)DecodeString(1492)] == null)
                    {
                        continue;
                    }
                    // A device is kept only if both comparisons on this same property succeed.
                    if (!TextComparer.Invoke(device[StringLookup.Strings.Get(1492)].ToString(), (string)DecodeString(1522), TextComparer.Instance2))
                    {
                        continue;
                    }
                    if (!TextComparer.Invoke(device[StringLookup.Strings.Get(1492)].ToString(), (string)DecodeString(1532), TextComparer.Instance2))
                    {
                        continue;
                    }
                    if (device[(string)DecodeString(1448)] != null
                        && device[(string)DecodeString(1448)].ToString() == (string)DecodeString(1626))
                    {
                        continue;
                    }

                    if (device[(string)DecodeString(1660)] != null)
                    {
                        object value = device[(string)DecodeString(1660)];
                        // A value counts as usable only if its converted text is not empty and the
                        // IndexMatcher result at position 0 differs from IntegerOps of 31.
                        if (value != null
                            && StringConverter.Invoke(value.ToString(), StringConverter.Instance7) != string.Empty
                            && IndexMatcher.Invoke(value.ToString(), 0, IndexMatcher.Instance) != IntegerOps.Invoke(31, IntegerOps.Instance))
                        {
                            cachedObject03 = StringConverter.Invoke(value.ToString(), StringConverter.Instance7);
                            string result = (string)cachedObject03;
                            return result;
                        }
                    }

                    // Devices that pass the filters but have no usable value add their key here,
                    // in enumeration order, for the second pass.
                    candidates.Add(device[(string)DecodeString(1606)].ToString());
                }

                searcher = new ManagementObjectSearcher(StringLookup.Strings.Get(1688));
                // The collection is fetched once and enumerated again for each candidate.
                ManagementObjectCollection entries = searcher.Get();

                foreach (string candidate in candidates)
                {
                    foreach (ManagementObject entry in entries)
                    {
                        if (entry[(string)DecodeString(1758)] == null)
                        {
                            continue;
                        }
                        string entryKey = entry[(string)DecodeString(1758)].ToString();
                        if (!(entryKey == candidate))
                        {
                            continue;
                        }
                        if (entry[StringLookup.Strings.Get(1660)] == null)
                        {
                            continue;
                        }

                        object value = entry[(string)DecodeString(1660)];
                        // Unlike the missing-property check above, which keeps scanning, an
                        // unusable value on a matching entry abandons this candidate and moves to
                        // the next.
                        if (value == null)
                        {
                            break;
                        }
                        if (value.ToString() == string.Empty)
                        {
                            break;
                        }
                        if (IndexMatcher.Invoke(value.ToString(), 0, IndexMatcher.Instance) == IntegerOps.Invoke(31, IntegerOps.Instance))
                        {
                            break;
                        }

                        // Unlike the first pass, this result also has the lookup string 544
                        // removed.
                        cachedObject03 = StringConverter.Invoke(value.ToString(), StringConverter.Instance7).Replace(StringLookup.Strings.Get(544), "");
                        string result = (string)cachedObject03;
                        return result;
                    }
                }
            }
            catch
            {
                // The failure is cached as an empty string, so later calls return it without
                // retrying.
                cachedObject03 = "";
            }
            return "";
        }
    }
}
