/*
 * Reads one identifier string from the first instance of a system management class whose
 * properties pass several rejection checks, keeps only the part after its last backslash, and
 * stores it in shared static fields. CacheFlag1 records that a read was attempted and CachedText1
 * holds the result, so this method queries once and afterwards returns the stored value, which is
 * an empty string after a failure.
 */
using System;
using System.Management;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Returns the cached identifier, or an empty string when no instance qualified or the
        /// query threw.
        /// </summary>
        private static string ReadDeviceId()
        {
            if (!CryptoDispatcher.CacheFlag1)
            {
                // The flag is set before the query runs, so a failed query is not retried and its
                // empty result stays cached.
                CryptoDispatcher.CacheFlag1 = true;
                try
                {
                    string text = string.Empty;
                    ManagementClass managementClass = new ManagementClass((string)GetLiteral(25704));
                    ManagementObjectCollection instances = managementClass.GetInstances();
                    ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            ManagementObject managementObject = (ManagementObject)enumerator.Current;
                            // Exceptions raised while reading one instance are swallowed, so a bad
                            // instance does not stop the search over the rest.
                            try
                            {
                                // Instances are only read while no value is held, since a
                                // qualifying value ends the loop.
                                if (text == string.Empty)
                                {
                                    PropertyData idProperty = managementObject.Properties[(string)GetLiteral(25738)];
                                    if (idProperty != null && idProperty.Value != null)
                                    {
                                        text = idProperty.Value.ToString();
                                        // A value is discarded if its ID contains a given
                                        // substring, its trimmed name contains another, or its
                                        // vendor equals either of two exact strings; each later
                                        // check still runs after an earlier one has cleared the
                                        // value.
                                        if (text.Length > 0 && text.IndexOf((string)GetLiteral(25764)) >= 0)
                                        {
                                            text = "";
                                        }
                                        PropertyData nameProperty = managementObject.Properties[(string)GetLiteral(25782)];
                                        if (nameProperty != null && nameProperty.Value != null)
                                        {
                                            if (nameProperty.Value.ToString().Trim().IndexOf((string)GetLiteral(25804)) >= 0)
                                            {
                                                text = "";
                                            }
                                        }
                                        PropertyData vendorProperty = managementObject.Properties[(string)GetLiteral(25826)];
                                        if (vendorProperty != null && vendorProperty.Value != null)
                                        {
                                            if (vendorProperty.Value.ToString() == (string)GetLiteral(25856))
                                            {
                                                text = "";
                                            }
                                            if (vendorProperty.Value.ToString() == (string)GetLiteral(25866))
                                            {
                                                text = "";
                                            }
                                        }
                                        // A value that survived every check ends the search;
                                        // otherwise the next instance is tried.
                                        if (text.Length != 0)
                                        {
                                            break;
                                        }
                                        text = string.Empty;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        // Releases the enumerator, the instance collection and the class whether
                        // the loop finished, broke early or threw.
                        if (enumerator != null)
                        {
                            enumerator.Dispose();
                        }
                        instances.Dispose();
                        managementClass.Dispose();
                    }
                    CryptoDispatcher.CachedText1 = text;
                    if (((string)CryptoDispatcher.CachedText1).Length > 0)
                    {
                        // Keeps only the last backslash-separated segment; for example "X\Y\Z"
                        // becomes "Z", and a value with no backslash is kept whole.
                        char[] anyOf = new char[1] { '\\' };
                        string[] array = CryptoDispatcher.CachedText1.ToString().Split(anyOf);
                        CryptoDispatcher.CachedText1 = array[array.Length - 1];
                    }
                }
                catch
                {
                    // Any exception from creating the class, enumerating or splitting leaves an
                    // empty cached value.
                    CryptoDispatcher.CachedText1 = "";
                }
            }
            return (string)CryptoDispatcher.CachedText1;
        }
    }
}
