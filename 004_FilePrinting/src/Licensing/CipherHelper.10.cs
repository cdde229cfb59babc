/*
 * Finds a device value through WMI and caches it, and caches a default table with a fallback.
 * QueryWmiValue runs a first query and filters each returned object through several property
 * checks. It returns the first surviving object's usable value at once. Objects that pass the
 * checks but lack a usable value have an identifier saved as candidates, which a second query
 * resolves by key. Each method records that it has run before doing its work, so later calls
 * return the cached field and do not query again.
 */
using System;
using System.Collections;
using System.Management;

namespace Licensing
{
    internal sealed partial class CipherHelper
    {
        private static string QueryWmiValue()
        {
            // Once the flag is set, the cached field is returned as it stands. This includes calls
            // made after a run that found nothing or failed.
            if (ScratchFlag4)
            {
                return (string)ScratchText4;
            }
            // The flag is set before the queries run, so a failing or empty run is not retried on
            // later calls.
            ScratchFlag4 = true;
            try
            {
                // Collects identifiers from objects that pass every filter but have no usable
                // value; the second query resolves them.
                ArrayList candidates = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)GetLiteral(25878));
                ManagementObjectCollection.ManagementObjectEnumerator enumerator =
                    (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(WmiInstanceQuery.Invoke(searcher, NookHolder.Tertiary));
                try
                {
                    // Reset to false for each object at the continue points before it is set; it
                    // decides whether an object survives the exclusion checks below.
                    bool matchingHeuristic = false;
                    while (EnumeratorMoveNext.Invoke(enumerator, ColumnHelper.Instance))
                    {
                        ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(enumerator, IrisHolder.Instance);
                        // Objects without the identifier property or the compared property are
                        // skipped, since both are read later without further null checks.
                        if (WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25940), ManagementPropertyReader.Instance) == null)
                        {
                            continue;
                        }
                        if (WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(25826), ManagementPropertyReader.Instance) == null)
                        {
                            continue;
                        }
                        // An object continues only if StringCompare returns true for the same
                        // property against both literals, checked here and in the next test.
                        if (!StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25826), ManagementPropertyReader.Instance), ValueConverter.Instance01), Localization.StringTable.GetString(25856), JuniperHolder.Primary))
                        {
                            continue;
                        }
                        if (!StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25826), ManagementPropertyReader.Instance), ValueConverter.Instance01), (string)GetLiteral(25866), JuniperHolder.Primary))
                        {
                            continue;
                        }
                        matchingHeuristic = true;
                        // An object is rejected when this property is present and compares true
                        // against the string table entry.
                        if (WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25782), ManagementPropertyReader.Instance) != null
                            && StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25782), ManagementPropertyReader.Instance), ValueConverter.Instance01), Localization.StringTable.GetString(25960), JuniperHolder.Secondary))
                        {
                            matchingHeuristic = false;
                        }
                        if (matchingHeuristic && WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25782), ManagementPropertyReader.Instance) != null)
                        {
                            // The property is trimmed before searching. A non-negative result from
                            // the search call for either literal counts as a hit and rejects the
                            // object.
                            string text = StringTrimmer.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25782), ManagementPropertyReader.Instance), ValueConverter.Instance01), BeechHolder.Slot16);
                            if (UplandHolder.Invoke(text, (string)GetLiteral(26102), UplandHolder.Tertiary) >= 0 || UplandHolder.Invoke(text, (string)GetLiteral(26126), UplandHolder.Tertiary) >= 0)
                            {
                                matchingHeuristic = false;
                            }
                        }
                        if (!matchingHeuristic)
                        {
                            continue;
                        }
                        // A value is usable when it is non-null, its converted text is not empty,
                        // and HazelHolder at position 0 differs from BitMaskValues' result for 31.
                        // A usable value is cached and returned without the replacement applied on
                        // the second path.
                        if (WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25994), ManagementPropertyReader.Instance) != null)
                        {
                            object value = WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25994), ManagementPropertyReader.Instance);
                            if (value != null
                                && !StringCompare.Invoke(StringConcat.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), ValueConverter.Instance02), string.Empty, JuniperHolder.Secondary)
                                && HazelHolder.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), 0, HazelHolder.Instance) != BitMaskValues.Invoke(31, BitMaskValues.Instance))
                            {
                                ScratchText4 = StringConcat.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), ValueConverter.Instance02);
                                return (string)ScratchText4;
                            }
                        }
                        // This is reached only by surviving objects whose value was missing or
                        // unusable, so the candidate list can stay empty when every object fails a
                        // filter.
                        ArrayOps.Invoke(candidates, StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(25940), ManagementPropertyReader.Instance), ValueConverter.Instance01), ArrayOps.Instance);
                    }
                }
                finally
                {
                    // The enumerator is disposed even when a return or exception leaves the loop
                    // early.
                    if (enumerator != null)
                    {
                        EnumeratorDispose.Invoke(enumerator, SingletonHolder013.Instance02);
                    }
                }

                // The second query runs only when the first loop ends without returning. Its
                // collection is enumerated anew for each candidate.
                searcher = new ManagementObjectSearcher((string)GetLiteral(26022));
                ManagementObjectCollection instances = WmiInstanceQuery.Invoke(searcher, NookHolder.Tertiary);
                IEnumerator candidateEnumerator = SingletonHolder043.Invoke(candidates, SingletonHolder043.Instance07);
                try
                {
                    // Candidates are tried in the order they were added. For example, with
                    // candidates A and B, if no instance key equals A, the scan moves on to B and
                    // returns B's value if it is usable.
                    while (ControlActions.Invoke(candidateEnumerator, ControlActions.Instance))
                    {
                        string candidate = (string)PropertyReader.Invoke(candidateEnumerator, SingletonHolder090.Instance01);
                        // A fresh enumerator is taken from the same collection for each candidate,
                        // so every candidate sees all instances.
                        ManagementObjectCollection.ManagementObjectEnumerator instanceEnumerator =
                            (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
                        try
                        {
                            while (EnumeratorMoveNext.Invoke(instanceEnumerator, ColumnHelper.Instance))
                            {
                                ManagementObject instance = (ManagementObject)EnumeratorCurrent.Invoke(instanceEnumerator, IrisHolder.Instance);
                                if (WmiPropertyAccessor.Invoke(instance, (string)GetLiteral(26092), ManagementPropertyReader.Instance) == null)
                                {
                                    continue;
                                }
                                string key = StringConcat.Invoke(WmiPropertyAccessor.Invoke(instance, (string)GetLiteral(26092), ManagementPropertyReader.Instance), ValueConverter.Instance01);
                                // Only instances whose key equals the current candidate are
                                // considered; others are skipped.
                                if (!StringCompare.Invoke(key, candidate, JuniperHolder.Secondary))
                                {
                                    continue;
                                }
                                if (WmiPropertyAccessor.Invoke(instance, (string)GetLiteral(25994), ManagementPropertyReader.Instance) == null)
                                {
                                    continue;
                                }
                                object value = WmiPropertyAccessor.Invoke(instance, (string)GetLiteral(25994), ManagementPropertyReader.Instance);
                                // A matching instance whose value is null, empty, or fails the
                                // position-0 check ends the scan for this candidate with break.
                                // The outer loop then moves to the next candidate.
                                if (value == null)
                                {
                                    break;
                                }
                                if (StringCompare.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), string.Empty, JuniperHolder.Secondary))
                                {
                                    break;
                                }
                                if (HazelHolder.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), 0, HazelHolder.Instance) == BitMaskValues.Invoke(31, BitMaskValues.Instance))
                                {
                                    break;
                                }
                                // Unlike the first path, this path removes every occurrence of the
                                // literal from the value before caching and returning it.
                                ScratchText4 = StringReplacer.Invoke(StringConcat.Invoke(StringConcat.Invoke(value, ValueConverter.Instance01), ValueConverter.Instance02), (string)GetLiteral(2872), "", SingletonHolder094.Instance01);
                                return (string)ScratchText4;
                            }
                        }
                        finally
                        {
                            if (instanceEnumerator != null)
                            {
                                EnumeratorDispose.Invoke(instanceEnumerator, SingletonHolder013.Instance02);
                            }
                        }
                    }
                }
                finally
                {
                    // The candidate enumerator is disposed only when it implements IDisposable.
                    IDisposable disposable = candidateEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        EnumeratorDispose.Invoke(disposable, SingletonHolder013.Instance02);
                    }
                }
            }
            catch
            {
                // Any exception from either query or the property reads leaves an empty string in
                // the cache.
                ScratchText4 = "";
            }
            // This is reached when no usable value was found or an exception was caught. In the
            // no-value case the cache field keeps whatever it held before.
            return "";
        }

        private static string GetCachedValue()
        {
            // Same run-once pattern as QueryWmiValue: later calls return the stored result without
            // calling GetDefaultTable again.
            if (ScratchFlag5)
            {
                return (string)ScratchText5;
            }
            ScratchFlag5 = true;
            try
            {
                ScratchText5 = GetDefaultTable();
            }
            catch
            {
                // If GetDefaultTable throws, the string table entry becomes the cached result.
                // Because the flag is already set, it stays cached for every later call.
                ScratchText5 = Localization.StringTable.GetString(26148);
            }
            return (string)ScratchText5;
        }
    }
}
