/*
 * Two lazily cached lookups query the instances of a management class through WMI, pick the first
 * instance whose path property passes a set of filters, and return only the last
 * backslash-separated segment of that path. The property names, class name and filter values all
 * come from LookupResource. Each method owns one ready flag and value pair, so each query runs at
 * most once per process. The second method applies the same filters as the first, except the check
 * on the name property.
 */
using System.Management;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
        /// <summary>
        /// Returns the cached value after the first call. The flag is set before the query runs, so
        /// a failed first attempt leaves "" cached and is never retried.
        /// </summary>
        private static string ReadFirstPath()
        {
            if (CacheReady01)
            {
                return CacheValue01;
            }
            CacheReady01 = true;
            try
            {
                string path = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)LookupResource(2488));
                ManagementObjectCollection instances = managementClass.GetInstances();
                // The enumerator is disposed by the using block, even when the loop exits through
                // break.
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances))
                {
                    while (enumerator.MoveNext())
                    {
                        ManagementObject item = (ManagementObject)enumerator.Current;
                        // Exceptions for one instance are swallowed and the loop moves on. If one
                        // is thrown after path was assigned but before it was cleared, that value
                        // stays, and the empty check below then skips every later instance.
                        try
                        {
                            // A rejected instance resets path to empty, so this holds for each
                            // instance until one is accepted.
                            if (path == string.Empty)
                            {
                                PropertyDataCollection properties = item.Properties;
                                string pathKey = (string)LookupResource(2522);
                                // Instances that lack the property, or whose value is null, leave
                                // path empty and are passed over.
                                if (properties[pathKey] != null && properties[pathKey].Value != null)
                                {
                                    path = properties[pathKey].Value.ToString();
                                    // This is a case-sensitive substring test on the raw path; a
                                    // match rejects the instance.
                                    if (path.Length > 0 && path.IndexOf((string)LookupResource(2548)) >= 0)
                                    {
                                        path = "";
                                    }

                                    string nameKey = (string)LookupResource(2566);
                                    // The name value is uppercased before the search, so its
                                    // casing does not affect the match.
                                    if (properties[nameKey] != null && properties[nameKey].Value != null
                                        && properties[nameKey].Value.ToString().ToUpper().IndexOf((string)LookupResource(2588)) >= 0)
                                    {
                                        path = "";
                                    }

                                    // The instance is rejected if its type equals either of the
                                    // two looked-up values.
                                    string typeKey = (string)LookupResource(2610);
                                    if (properties[typeKey] != null && properties[typeKey].Value != null)
                                    {
                                        string type = properties[typeKey].Value.ToString();
                                        if (type == (string)LookupResource(2640))
                                        {
                                            path = "";
                                        }
                                        if (type == (string)LookupResource(2650))
                                        {
                                            path = "";
                                        }
                                    }

                                    // A path that survives every filter is the result; break keeps
                                    // the first such instance in enumeration order.
                                    if (path.Length != 0)
                                    {
                                        break;
                                    }
                                    path = string.Empty;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Keeps only the final segment: "A\B\C" splits into three parts and yields "C",
                // while a path with no backslash is returned whole.
                CacheValue01 = path;
                if (CacheValue01.Length > 0)
                {
                    string[] parts = CacheValue01.Split(new char[] { '\\' });
                    CacheValue01 = parts[parts.Length - 1];
                }
            }
            catch
            {
                // Failure to create the class or to enumerate its instances caches and returns "".
                CacheValue01 = "";
            }
            return CacheValue01;
        }

        /// <summary>
        /// Same cached lookup as ReadFirstPath, but with its own flag and value and without the
        /// name filter, so the two results can differ for the same instances.
        /// </summary>
        private static string ReadSecondPath()
        {
            if (CacheReady02)
            {
                return CacheValue02;
            }
            CacheReady02 = true;
            try
            {
                string path = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)LookupResource(2488));
                ManagementObjectCollection instances = managementClass.GetInstances();
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances))
                {
                    while (enumerator.MoveNext())
                    {
                        ManagementObject item = (ManagementObject)enumerator.Current;
                        try
                        {
                            if (path == string.Empty)
                            {
                                PropertyDataCollection properties = item.Properties;
                                string pathKey = (string)LookupResource(2522);
                                if (properties[pathKey] != null && properties[pathKey].Value != null)
                                {
                                    path = properties[pathKey].Value.ToString();
                                    if (path.Length > 0 && path.IndexOf((string)LookupResource(2548)) >= 0)
                                    {
                                        path = "";
                                    }

                                    // Only the path substring test and the two type values filter
                                    // instances here.
                                    string typeKey = (string)LookupResource(2610);
                                    if (properties[typeKey] != null && properties[typeKey].Value != null)
                                    {
                                        string type = properties[typeKey].Value.ToString();
                                        if (type == (string)LookupResource(2640))
                                        {
                                            path = "";
                                        }
                                        if (type == (string)LookupResource(2650))
                                        {
                                            path = "";
                                        }
                                    }

                                    if (path.Length != 0)
                                    {
                                        break;
                                    }
                                    path = string.Empty;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Reduced to the last backslash-separated segment, in the same way as the first
                // method's result.
                CacheValue02 = path;
                if (CacheValue02.Length > 0)
                {
                    string[] parts = CacheValue02.Split(new char[] { '\\' });
                    CacheValue02 = parts[parts.Length - 1];
                }
            }
            catch
            {
                CacheValue02 = "";
            }
            return CacheValue02;
        }
    }
}
