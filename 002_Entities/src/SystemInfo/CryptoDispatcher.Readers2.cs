/*
 * Looks up a device identifier from the SerialNumber of the Win32_ComputerSystemProduct instances
 * via WMI and caches it in CacheFlag2 and CachedText2, so only the first call runs the query. A
 * serial is discarded if it contains one looked-up text or if the instance's Model equals either
 * of two others. The first instance with a kept serial wins. The result is the part after the last
 * backslash, or an empty string when nothing qualifies or the query throws.
 */
using System;
using System.Management;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        private static string GetDeviceName()
        {
            if (CacheFlag2)
            {
                return (string)CachedText2;
            }
            // The flag is set before the query, so a failed first call still caches "" and later
            // calls return that without querying again.
            CacheFlag2 = true;
            try
            {
                string id = string.Empty;

                ManagementClass productClass = new ManagementClass("Win32_ComputerSystemProduct");
                ManagementObjectCollection instances = productClass.GetInstances();
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ManagementObject product = (ManagementObject)enumerator.Current;
                        // Errors reading one instance are swallowed, so the loop moves on to the
                        // next instance.
                        try
                        {
                            if (id == string.Empty)
                            {
                                if (product.Properties["SerialNumber"] != null && product.Properties["SerialNumber"].Value != null)
                                {
                                    id = product.Properties["SerialNumber"].Value.ToString();
                                    // A serial containing the text from GetLiteral(25764) is
                                    // cleared.
                                    if (id.Length > 0 && id.IndexOf((string)GetLiteral(25764)) >= 0)
                                    {
                                        id = "";
                                    }
                                }
                                // The Model check runs even after the serial was cleared, and a
                                // match on either value clears it.
                                if (product.Properties["Model"] != null && product.Properties["Model"].Value != null)
                                {
                                    if (product.Properties["Model"].Value.ToString() == (string)GetLiteral(25856))
                                    {
                                        id = "";
                                    }
                                    if (product.Properties["Model"].Value.ToString() == (string)GetLiteral(25866))
                                    {
                                        id = "";
                                    }
                                }
                                // The first kept serial ends the search; otherwise the next
                                // instance is tried.
                                if (id.Length != 0)
                                {
                                    break;
                                }
                                id = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // This runs even when the loop leaves early through break.
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                    instances.Dispose();
                    productClass.Dispose();
                }

                CachedText2 = id;
                if (((string)CachedText2).Length > 0)
                {
                    // For example, "ABC\XYZ" becomes "XYZ", while a value without a backslash
                    // stays whole.
                    string[] parts = ((string)CachedText2).Split(new char[] { '\\' });
                    CachedText2 = parts[parts.Length - 1];
                }
            }
            catch
            {
                CachedText2 = "";
            }
            return (string)CachedText2;
        }
    }
}
