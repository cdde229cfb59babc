/*
 * Looks up one text value through two WMI queries and keeps it in static cache fields, and
 * separately loads and caches a disk serial string. ReadWmiValue filters the rows of its first
 * query on several property checks and either returns one row's value directly or gathers a key
 * from that row. The gathered keys are then matched against the rows of a second query, and the
 * first acceptable value found wins. Both methods set their flag before doing any work, so each
 * runs its body once per process.
 */
using System;
using System.Collections;
using System.Management;

namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Returns the cached text once the flag is set; a first call that fails or finds nothing
        /// returns an empty string.
        /// </summary>
        private static string ReadWmiValue()
        {
            if (CacheFlag4)
            {
                return CachedText4;
            }
            // The flag is set before the query runs, so later calls never repeat the WMI work,
            // even after an exception.
            CacheFlag4 = true;
            try
            {
                // Holds keys taken from rows that pass the filters but have no usable value of
                // their own; the second query is matched against them in insertion order.
                ArrayList candidates = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(AlgorithmProvider.Base64Codec.L3hoFlcqP6(1902));
                ManagementObjectCollection.ManagementObjectEnumerator itemEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)ColorConverter.GetManagementEnumerator(Holder56.dtwh8Fb7o(searcher, Holder56.InstanceC));
                try
                {
                    while (Holder119.dtwh8Fb7o(itemEnumerator, Holder119.InstanceA))
                    {
                        ManagementObject item = (ManagementObject)Holder41.dtwh8Fb7o(itemEnumerator, Holder41.Instance);
                        // A row must have both properties before its string checks run, because
                        // the string conversion further down would otherwise act on a null value.
                        if (Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1964), Holder94.InstanceA) == null)
                        {
                            continue;
                        }
                        if (Holder94.dtwh8Fb7o(item, AlgorithmProvider.Base64Codec.L3hoFlcqP6(1850), Holder94.InstanceA) == null)
                        {
                            continue;
                        }
                        // Two separate string tests on the same property must both pass, so a row
                        // needs to satisfy both resource strings to stay a candidate.
                        if (!Holder158.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1850), Holder94.InstanceA), Holder126.InstanceA), (string)GetResourceObject(1880), Holder158.Ootr4JPxCU))
                        {
                            continue;
                        }
                        if (!Holder158.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1850), Holder94.InstanceA), Holder126.InstanceA), (string)GetResourceObject(1890), Holder158.Ootr4JPxCU))
                        {
                            continue;
                        }

                        // A row is ruled out when one property equals a given string or when its
                        // converted text contains either of two substrings; rows without that
                        // property stay usable.
                        bool usable = true;
                        if (Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1806), Holder94.InstanceA) != null
                            && Holder158.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1806), Holder94.InstanceA), Holder126.InstanceA), (string)GetResourceObject(1984), Holder158.InstanceA))
                        {
                            usable = false;
                        }
                        if (usable && Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1806), Holder94.InstanceA) != null)
                        {
                            // The property is converted twice through helpers before the substring
                            // searches, which report a match through an index of zero or more.
                            string description = Holder126.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(item, (string)GetResourceObject(1806), Holder94.InstanceA), Holder126.InstanceA), Holder126.InstanceE);
                            if (Holder110.dtwh8Fb7o(description, (string)GetResourceObject(2126), Holder110.Instance) >= 0
                                || Holder110.dtwh8Fb7o(description, AlgorithmProvider.Base64Codec.L3hoFlcqP6(2150), Holder110.Instance) >= 0)
                            {
                                usable = false;
                            }
                        }
                        if (!usable)
                        {
                            continue;
                        }

                        // A row's own value is accepted only when it is non-empty after conversion
                        // and the helper applied to it and 0 does not equal the value built from
                        // 31; it is then cached and returned without running the second query.
                        if (Holder94.dtwh8Fb7o(item, AlgorithmProvider.Base64Codec.L3hoFlcqP6(2018), Holder94.InstanceA) != null)
                        {
                            object value = Holder94.dtwh8Fb7o(item, (string)GetResourceObject(2018), Holder94.InstanceA);
                            if (value != null
                                && !Holder158.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), Holder126.InstanceB), string.Empty, Holder158.InstanceA)
                                && Holder15.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), 0, Holder15.Instance) != Holder108.dtwh8Fb7o(31, Holder108.Instance))
                            {
                                CachedText4 = Holder126.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), Holder126.InstanceB);
                                return CachedText4;
                            }
                        }
                        // Rows that pass the filters but lack an acceptable value add the first
                        // filtered property's text to the candidate list.
                        Holder66.dtwh8Fb7o(candidates, Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(item, AlgorithmProvider.Base64Codec.L3hoFlcqP6(1964), Holder94.InstanceA), Holder126.InstanceA), Holder66.Instance);
                    }
                }
                finally
                {
                    // The enumerator and searcher are released before the searcher variable is
                    // reused for the second query.
                    if (itemEnumerator != null)
                    {
                        Holder135.dtwh8Fb7o(itemEnumerator, Holder135.InstanceA);
                    }
                    searcher.Dispose();
                }

                searcher = new ManagementObjectSearcher((string)GetResourceObject(2046));
                // The second query's result collection is fetched once and enumerated again for
                // every candidate.
                ManagementObjectCollection entries = Holder56.dtwh8Fb7o(searcher, Holder56.InstanceC);
                IEnumerator candidateEnumerator = Holder162.dtwh8Fb7o(candidates, Holder162.Instance);
                try
                {
                    while (Holder119.dtwh8Fb7o(candidateEnumerator, Holder119.InstanceB))
                    {
                        string candidate = (string)Holder114.dtwh8Fb7o(candidateEnumerator, Holder114.InstanceB);
                        // A fresh enumerator per candidate restarts the scan from the first entry,
                        // so with two candidates and three entries up to six rows are read.
                        ManagementObjectCollection.ManagementObjectEnumerator entryEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)ColorConverter.GetManagementEnumerator(entries);
                        try
                        {
                            while (Holder119.dtwh8Fb7o(entryEnumerator, Holder119.InstanceA))
                            {
                                ManagementObject entry = (ManagementObject)Holder41.dtwh8Fb7o(entryEnumerator, Holder41.Instance);
                                if (Holder94.dtwh8Fb7o(entry, (string)GetResourceObject(2116), Holder94.InstanceA) == null)
                                {
                                    continue;
                                }
                                string key = Holder126.dtwh8Fb7o(Holder94.dtwh8Fb7o(entry, (string)GetResourceObject(2116), Holder94.InstanceA), Holder126.InstanceA);
                                // Only entries whose key property equals the current candidate are
                                // considered.
                                if (!Holder158.dtwh8Fb7o(key, candidate, Holder158.InstanceA))
                                {
                                    continue;
                                }
                                if (Holder94.dtwh8Fb7o(entry, AlgorithmProvider.Base64Codec.L3hoFlcqP6(2018), Holder94.InstanceA) == null)
                                {
                                    continue;
                                }
                                object value = Holder94.dtwh8Fb7o(entry, (string)GetResourceObject(2018), Holder94.InstanceA);
                                // Once the matching entry's value is null, empty, or fails the
                                // same test against the value from 31, the scan breaks and moves
                                // to the next candidate instead of checking other entries.
                                if (value == null)
                                {
                                    break;
                                }
                                if (Holder158.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), string.Empty, Holder158.InstanceA))
                                {
                                    break;
                                }
                                if (Holder15.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), 0, Holder15.Instance) == Holder108.dtwh8Fb7o(31, Holder108.Instance))
                                {
                                    break;
                                }
                                // The converted value goes through a further helper together with
                                // a resource string and an empty string before being cached and
                                // returned.
                                CachedText4 = WiFE2EYBOmCQDNfoeto.dtwh8Fb7o(Holder126.dtwh8Fb7o(Holder126.dtwh8Fb7o(value, Holder126.InstanceA), Holder126.InstanceB), (string)GetResourceObject(908), "", WiFE2EYBOmCQDNfoeto.InstanceA);
                                return CachedText4;
                            }
                        }
                        finally
                        {
                            if (entryEnumerator != null)
                            {
                                Holder135.dtwh8Fb7o(entryEnumerator, Holder135.InstanceA);
                            }
                        }
                    }
                }
                finally
                {
                    // The candidate enumerator is disposed only when it implements IDisposable;
                    // the collection and searcher are always disposed here.
                    IDisposable disposable = candidateEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        Holder135.dtwh8Fb7o(disposable, Holder135.InstanceA);
                    }
                    entries.Dispose();
                    searcher.Dispose();
                }
            }
            catch
            {
                // Any exception in either query leaves an empty string in the cache, which later
                // calls then return.
                CachedText4 = "";
            }
            return "";
        }

        /// <summary>
        /// Reads the disk serial once and caches it; if the read throws, a resource string is
        /// cached instead, and that result is kept for every later call.
        /// </summary>
        private static string LoadFallbackValue2()
        {
            if (!CacheFlag5)
            {
                CacheFlag5 = true;
                try
                {
                    CachedText5 = DiskSerialReader.ReadDiskSerial();
                }
                catch
                {
                    CachedText5 = (string)GetResourceObject(2172);
                }
            }
            return CachedText5;
        }
    }
}
