/*
 * Reads identifying values through System.Management and caches some of them for the rest of the
 * router. Three query methods each walk the instances of a management class and read one named
 * property from each instance. Each returns the first string value that passes a nonzero check, or
 * an empty string when none does or when the query throws. Two getters fill a value once through
 * payload helpers and then return the stored copy, with a flag recording that the cache is filled.
 */
using System.Management;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        /// <summary>
        /// Each instance is read inside its own try, so an instance that throws only moves the loop
        /// on to the next one. The outer catch turns any failure in creating or enumerating the
        /// class into an empty result.
        /// </summary>
        private static string QueryManagementValue()
        {
            try
            {
                string text = string.Empty;
                foreach (ManagementObject item in new ManagementClass((string)qB4OdbnwNNtoZJs1Ook(1078)).GetInstances())
                {
                    try
                    {
                        // The property lookup and value read are rebuilt in full at each step, so
                        // both the property and its value are checked for null before the
                        // conversion reads them again.
                        if (InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(2094), InstanceHolder022.Instance) != null)
                        {
                            if (CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(2094), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null)
                            {
                                // An instance is only tried while no value has been kept yet.
                                if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                                {
                                    text = StringConverter.ih7QxneH7(CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), StringLookup.Strings.gcp35EjFS(2094), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);

                                    // A nonzero result keeps this value and ends the loop, and
                                    // otherwise the value is discarded so the next instance is
                                    // tried. For example, if the first instance gives a value that
                                    // fails the check and the second gives one that passes, the
                                    // second is returned.
                                    if (InstanceHolder014.ih7QxneH7(text, InstanceHolder014.Instance3) != 0)
                                    {
                                        break;
                                    }

                                    text = string.Empty;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                {
                    text = "";
                }

                // Empty when no instance produced an accepted value.
                return text;
            }
            catch
            {
                string result = "";
                return result;
            }
        }
        /// <summary>
        /// The payload helper runs only on the first call, and the flag is set after its result is
        /// stored. Later calls go straight to returning the stored object cast to string.
        /// </summary>
        private static string GetMachineId()
        {
            if (!cacheReady14)
            {
                cachedMachineId = GetChecksumPayload();
                cacheReady14 = true;
            }

            return (string)cachedMachineId;
        }
        /// <summary>
        /// Follows the same accept-or-discard scheme as the query above but reads a different
        /// property. The emptiness test comes before the property lookup, so once a value is kept,
        /// later instances are not read.
        /// </summary>
        private static string QueryBiosSerial()
        {
            try
            {
                string text = string.Empty;
                foreach (ManagementObject item in new ManagementClass(StringLookup.Strings.gcp35EjFS(1078)).GetInstances())
                {
                    try
                    {
                        if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                        {
                            if (InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(994), InstanceHolder022.Instance) != null)
                            {
                                if (CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(994), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null)
                                {
                                    text = StringConverter.ih7QxneH7(CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(item, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(994), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);

                                    // The same nonzero rule decides whether this value is kept or
                                    // cleared.
                                    if (InstanceHolder014.ih7QxneH7(text, InstanceHolder014.Instance3) != 0)
                                    {
                                        break;
                                    }

                                    text = string.Empty;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                {
                    text = "";
                }

                return text;
            }
            catch
            {
                string result = "";
                return result;
            }
        }
        /// <summary>
        /// Uses the same one-time cache as the machine id getter, with its own flag and field.
        /// </summary>
        private static string GetBiosSerial()
        {
            if (!biosSerialCached)
            {
                cachedBiosSerial = GetBodyPayload();
                biosSerialCached = true;
            }

            return (string)cachedBiosSerial;
        }
        /// <summary>
        /// Drives the enumerator by hand instead of with foreach, so the finally block has to
        /// dispose it. This happens whether the loop ends by break, by running out of instances or
        /// by an exception.
        /// </summary>
        private static string QueryBaseboardSerial()
        {
            try
            {
                string text = string.Empty;
                ManagementObjectCollection instances = new ManagementClass((string)qB4OdbnwNNtoZJs1Ook(1078)).GetInstances();
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)m7wxaFn4GXjCpiOprfX(instances);
                try
                {
                    // Each pass advances the enumerator and reads the current instance before
                    // entering the per-instance try.
                    while (EnumeratorOps.ih7QxneH7(enumerator, EnumeratorOps.Instance3))
                    {
                        ManagementObject managementObject = (ManagementObject)EnumeratorCurrentReader.ih7QxneH7(enumerator, EnumeratorCurrentReader.Instance);
                        try
                        {
                            if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                            {
                                if (InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(managementObject, InstanceHolder042.Instance), (string)qB4OdbnwNNtoZJs1Ook(1660), InstanceHolder022.Instance) != null)
                                {
                                    if (CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(managementObject, InstanceHolder042.Instance), StringLookup.Strings.gcp35EjFS(1660), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null)
                                    {
                                        text = StringConverter.ih7QxneH7(CurrentValueReader.ih7QxneH7(InstanceHolder022.ih7QxneH7(InstanceHolder042.ih7QxneH7(managementObject, InstanceHolder042.Instance), StringLookup.Strings.gcp35EjFS(1660), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);

                                        // A nonzero result breaks out of the loop, and otherwise
                                        // the value is cleared so the next instance can supply
                                        // one.
                                        if (InstanceHolder014.ih7QxneH7(text, InstanceHolder014.Instance3) != 0)
                                        {
                                            break;
                                        }

                                        text = string.Empty;
                                    }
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
                    // The guard skips disposal when the enumerator obtained from the helper is
                    // null.
                    if (enumerator != null)
                    {
                        DisposeHelper.ih7QxneH7(enumerator, DisposeHelper.Instance1);
                    }
                }

                if (TextComparer.ih7QxneH7(text, string.Empty, TextComparer.Instance1))
                {
                    text = "";
                }

                return text;
            }
            catch
            {
                // Any failure outside the per-instance handlers, including in creating the
                // management class, yields an empty string.
                string result = "";
                return result;
            }
        }
    }
}
