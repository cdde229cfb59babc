/*
 * Reads a string property from the first usable instance of a WMI management class and caches it.
 * Two methods do this; they differ only in one extra rejection test and in which cache they use.
 * Each method walks the class's instances and reads one property as text. It clears that text when
 * checks against other properties or looked-up strings match, then moves on until a value
 * survives. The result is reduced to the last element Dispatcher returns for a backslash
 * separator. It is stored in a static field guarded by its own ready flag and returned on every
 * later call.
 */
using System.Management;
using System;

namespace App.Crypto
{
    internal sealed partial class CallRouter
    {
        private static string GetSerial()
        {
            // Once the flag is set, the cached field is returned as it is, whether it holds a
            // found value or the "" written by the outer catch.
            if (cacheReady02)
            {
                return (string)cachedObject02;
            }
            // The flag is raised before the query runs, so a query that throws is never retried
            // and later calls get "" from the cache.
            cacheReady02 = true;
            try
            {
                string text = string.Empty;
                // All three WMI objects are disposed when the block ends, including on the early
                // break out of the loop.
                using (ManagementClass managementClass = new ManagementClass((string)GetString(1370)))
                using (ManagementObjectCollection instances = managementClass.GetInstances())
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = instances.GetEnumerator())
                {
                    while (managementObjectEnumerator.MoveNext())
                    {
                        ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
                        // Errors from one instance are swallowed here, so a single unreadable
                        // instance does not abort the whole enumeration.
                        try
                        {
                            // Text is reset to empty after each rejected instance, so this guard
                            // only skips when an exception left a value in text after assignment;
                            // that value is then kept and every remaining instance is passed over.
                            if (!TextComparer.Invoke(text, string.Empty, TextComparer.Instance1))
                            {
                                continue;
                            }
                            // The property named by string 1404 is fetched again for each use; the
                            // two null checks keep the conversion from running on a missing
                            // property or a null value.
                            if (InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance) == null)
                            {
                                continue;
                            }
                            if (CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance), CurrentValueReader.Instance1) == null)
                            {
                                continue;
                            }
                            text = StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);
                            // A value is discarded when the InstanceHolder014 result is positive
                            // and the OrdinalComparer result against string 1430 is non-negative;
                            // discarding only empties text, and the test below then moves on to
                            // the next instance.
                            if (InstanceHolder014.Invoke(text, InstanceHolder014.Instance3) > 0 && OrdinalComparer.Invoke(text, StringLookup.Strings.Get(1430), OrdinalComparer.Instance) >= 0)
                            {
                                text = "";
                            }
                            // The property named by string 1492 is tested only when it exists and
                            // holds a value; a match against either of two looked-up strings
                            // clears text, so either one alone rejects the instance.
                            if (InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1492), InstanceHolder022.Instance) != null
                                && CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), StringLookup.Strings.Get(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null)
                            {
                                if (TextComparer.Invoke(StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), StringLookup.Strings.Get(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1), (string)GetString(1522), TextComparer.Instance1))
                                {
                                    text = "";
                                }
                                if (TextComparer.Invoke(StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1), StringLookup.Strings.Get(1532), TextComparer.Instance1))
                                {
                                    text = "";
                                }
                            }
                            // A non-zero result accepts the value and ends the enumeration, e.g.
                            // if the first instance is cleared by the 1492 test and the second
                            // passes every test, the second instance's value is kept.
                            if (InstanceHolder014.Invoke(text, InstanceHolder014.Instance3) != 0)
                            {
                                break;
                            }
                            // Restoring empty lets the guard at the top of the loop pass for the
                            // next instance.
                            text = string.Empty;
                        }
                        catch
                        {
                        }
                    }
                }
                if (TextComparer.Invoke(text, string.Empty, TextComparer.Instance1))
                {
                    text = "";
                }
                cachedObject02 = text;
                // The Dispatcher step runs only for a positive result, so an empty value reaches
                // the cache unchanged.
                if (InstanceHolder014.Invoke(cachedObject02, InstanceHolder014.Instance3) > 0)
                {
                    object obj = Dispatcher.Invoke(cachedObject02, new char[]
                    {
                        '\\'
                    }, Dispatcher.Instance);
                    // Only the last element of the array from Dispatcher is kept; an empty array
                    // makes this index -1, GetValue throws, and the outer catch caches "".
                    cachedObject02 = ((Array)obj).GetValue(((Array)obj).Length - 1);
                }
            }
            catch
            {
                // Any failure in building the query, enumerating or the Dispatcher step leaves ""
                // as the cached result.
                cachedObject02 = "";
            }
            return (string)cachedObject02;
        }

        /// <summary>
        /// Reads the same class (string 1370) and property (string 1404) as GetSerial but keeps its
        /// own cache and adds one rejection test, so the two methods can return different values on
        /// the same machine.
        /// </summary>
        private static string GetIdentifier()
        {
            if (cacheReady01)
            {
                return (string)cachedIdentifier;
            }
            // As in GetSerial, the flag is set before the work, so a failed query is cached as ""
            // and not repeated.
            cacheReady01 = true;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetString(1370));
                ManagementObjectCollection instances = managementClass.GetInstances();
                using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = instances.GetEnumerator())
                {
                    while (managementObjectEnumerator.MoveNext())
                    {
                        ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
                        try
                        {
                            // Skips the rest of the enumeration only when an exception left text
                            // non-empty, keeping that partly checked value.
                            if (!TextComparer.Invoke(text, string.Empty, TextComparer.Instance1))
                            {
                                continue;
                            }
                            if (InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance) == null)
                            {
                                continue;
                            }
                            if (CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance), CurrentValueReader.Instance1) == null)
                            {
                                continue;
                            }
                            text = StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1404), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);
                            if (InstanceHolder014.Invoke(text, InstanceHolder014.Instance3) > 0 && OrdinalComparer.Invoke(text, (string)GetString(1430), OrdinalComparer.Instance) >= 0)
                            {
                                text = "";
                            }
                            // The extra test takes the property named by string 1448, passes it
                            // through StringConverter twice, and clears text when the
                            // OrdinalComparer result against string 1470 is non-negative.
                            if (InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1448), InstanceHolder022.Instance) != null
                                && CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1448), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null
                                && OrdinalComparer.Invoke(StringConverter.Invoke(StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), StringLookup.Strings.Get(1448), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1), StringConverter.Instance9), (string)GetString(1470), OrdinalComparer.Instance) >= 0)
                            {
                                text = "";
                            }
                            if (InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), StringLookup.Strings.Get(1492), InstanceHolder022.Instance) != null
                                && CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1) != null)
                            {
                                if (TextComparer.Invoke(StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), StringLookup.Strings.Get(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1), (string)GetString(1522), TextComparer.Instance1))
                                {
                                    text = "";
                                }
                                if (TextComparer.Invoke(StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(managementObject, InstanceHolder042.Instance), (string)GetString(1492), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1), (string)GetString(1532), TextComparer.Instance1))
                                {
                                    text = "";
                                }
                            }
                            // A non-zero result accepts this instance's value and stops looking at
                            // later instances.
                            if (InstanceHolder014.Invoke(text, InstanceHolder014.Instance3) != 0)
                            {
                                break;
                            }
                            // Emptying text keeps the top-of-loop guard open for the next
                            // instance.
                            text = string.Empty;
                        }
                        catch
                        {
                        }
                    }
                }
                if (TextComparer.Invoke(text, string.Empty, TextComparer.Instance1))
                {
                    text = "";
                }
                cachedIdentifier = text;
                // Only a positive result goes through Dispatcher; an empty value is cached as it
                // is.
                if (InstanceHolder014.Invoke(cachedIdentifier, InstanceHolder014.Instance3) > 0)
                {
                    object obj = Dispatcher.Invoke(cachedIdentifier, new char[]
                    {
                        '\\'
                    }, Dispatcher.Instance);
                    // The cache ends up holding the last element of Dispatcher's array, not the
                    // full property value.
                    cachedIdentifier = ((Array)obj).GetValue(((Array)obj).Length - 1);
                }
            }
            catch
            {
                // Any exception outside the per-instance catch leaves "" cached for every later
                // call.
                cachedIdentifier = "";
            }
            return (string)cachedIdentifier;
        }
    }
}
