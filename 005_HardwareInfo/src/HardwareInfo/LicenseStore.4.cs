/*
 * Looks up a hardware identifier through WMI queries and stores the result in the static field
 * xnitUtTJ4x, with CacheReady03 as the done flag. The first query's objects are filtered on
 * several properties, and the first one with a usable serial value ends the lookup. Otherwise, one
 * property of each remaining object is collected and matched against the objects of a second
 * query, looking for a serial value there. If nothing matches, or any exception occurs, the method
 * returns an empty string.
 */
using System;
using System.Collections;
using System.Management;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        private static string ReadHardwareId()
        {
            // Once the flag is set, later calls return the stored field without querying again.
            if (CacheReady03)
            {
                return xnitUtTJ4x;
            }

            // The flag is set before the queries run, so a failed or fruitless lookup is not
            // retried on later calls.
            CacheReady03 = true;
            try
            {
                ArrayList mac = new ArrayList();
                ManagementObjectSearcher objSearcher = new ManagementObjectSearcher(ResourceResolver.StringTable.L3hoFlcqP6(2662));
                foreach (ManagementObject objMO in objSearcher.Get())
                {
                    if (objMO[(string)LookupResource(2724)] == null)
                    {
                        continue;
                    }

                    if (objMO[(string)LookupResource(2610)] == null)
                    {
                        continue;
                    }

                    string description = objMO[ResourceResolver.StringTable.L3hoFlcqP6(2610)].ToString();
                    if (description == (string)LookupResource(2640) || description == ResourceResolver.StringTable.L3hoFlcqP6(2650))
                    {
                        continue;
                    }

                    object service = objMO[(string)LookupResource(2566)];
                    if (service != null && service.ToString() == (string)LookupResource(2744))
                    {
                        continue;
                    }

                    object serial = objMO[(string)LookupResource(2778)];
                    // A value is usable when it is non-blank after trimming and its first
                    // character is not character code 31.
                    if (serial != null
                        && serial.ToString().Trim() != string.Empty
                        && serial.ToString()[0] != Convert.ToChar(31))
                    {
                        xnitUtTJ4x = serial.ToString().Trim();
                        return xnitUtTJ4x;
                    }

                    // An object that passes the filters but has no usable value adds the text of
                    // the property checked first (resource index 2724) for the second pass.
                    mac.Add(objMO[ResourceResolver.StringTable.L3hoFlcqP6(2724)].ToString());
                }

                objSearcher = new ManagementObjectSearcher(ResourceResolver.StringTable.L3hoFlcqP6(2806));
                ManagementObjectCollection objCollection = objSearcher.Get();
                // The second query's collection is scanned again for each collected string, in the
                // order the strings were added.
                foreach (string address in mac)
                {
                    foreach (ManagementObject adapter in objCollection)
                    {
                        if (adapter[(string)LookupResource(2876)] == null)
                        {
                            continue;
                        }

                        string adapterAddress = adapter[(string)LookupResource(2876)].ToString();
                        if (adapterAddress != address)
                        {
                            continue;
                        }

                        object serial = adapter[ResourceResolver.StringTable.L3hoFlcqP6(2778)];
                        if (serial == null)
                        {
                            continue;
                        }

                        // An empty or code-31 value stops the scan for this string and moves to
                        // the next one. A null value only skips the current object.
                        if (serial.ToString() == string.Empty)
                        {
                            break;
                        }

                        if (serial.ToString()[0] == Convert.ToChar(31))
                        {
                            break;
                        }

                        // Before storing, the value is trimmed and every occurrence of one
                        // looked-up substring is removed.
                        xnitUtTJ4x = serial.ToString().Trim().Replace((string)LookupResource(1668), "");
                        return xnitUtTJ4x;
                    }
                }
            }
            catch
            {
                // Any exception in either query clears the stored value, and the method then
                // returns an empty string.
                xnitUtTJ4x = "";
            }

            return "";
        }
    }
}
