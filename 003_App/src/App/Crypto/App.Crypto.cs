namespace App.Crypto
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    internal sealed partial class CallRouter
    {
        static string QueryFirstWmiValue()
        {
            if (cacheReady06)
            {
                return (string)cachedObject06;
            }
            cacheReady06 = true;
            try
            {
                ArrayList candidates = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)LookupString(1544));
                ManagementObjectCollection found = WmiQueryExecutor.Invoke(searcher, WmiQueryExecutor.Instance2);
                ManagementObjectCollection.ManagementObjectEnumerator objects = found.GetEnumerator();
                try
                {
                    while (EnumeratorOps.Invoke(objects, EnumeratorOps.Instance3))
                    {
                        ManagementObject item = (ManagementObject)(object)EnumeratorCurrentReader.Invoke(objects, EnumeratorCurrentReader.Instance);
                        if (PropertyAccessor.Invoke(item, (string)LookupString(1606), PropertyAccessor.Instance1) == null)
                        {
                            continue;
                        }
                        if (PropertyAccessor.Invoke(item, (string)LookupString(1492), PropertyAccessor.Instance1) == null)
                        {
                            continue;
                        }
                        if (!TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(item, (string)LookupString(1492), PropertyAccessor.Instance1), StringConverter.Instance1), StringLookup.Strings.GetString(1522), TextComparer.Instance2))
                        {
                            continue;
                        }
                        if (TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(item, (string)LookupString(1492), PropertyAccessor.Instance1), StringConverter.Instance1), (string)LookupString(1532), TextComparer.Instance2))
                        {
                            ListAdder.Invoke(candidates, StringConverter.Invoke(PropertyAccessor.Invoke(item, (string)LookupString(1606), PropertyAccessor.Instance1), StringConverter.Instance1), ListAdder.Instance);
                        }
                    }
                }
                finally
                {
                    if (objects != null)
                    {
                        DisposeHelper.Invoke(objects, DisposeHelper.Instance1);
                    }
                    found.Dispose();
                    searcher.Dispose();
                }

                ManagementObjectSearcher recordSearcher = new ManagementObjectSearcher((string)LookupString(1688));
                ManagementObjectCollection records = WmiQueryExecutor.Invoke(recordSearcher, WmiQueryExecutor.Instance2);
                IEnumerator candidateEnumerator = ListEnumeratorProvider.Invoke(candidates, ListEnumeratorProvider.Instance);
                try
                {
                    while (EnumeratorOps.Invoke(candidateEnumerator, EnumeratorOps.Instance4))
                    {
                        string candidate = (string)CurrentValueReader.Invoke(candidateEnumerator, CurrentValueReader.Instance2);
                        ManagementObjectCollection.ManagementObjectEnumerator recordEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetCollectionEnumerator(records);
                        try
                        {
                            while (EnumeratorOps.Invoke(recordEnumerator, EnumeratorOps.Instance3))
                            {
                                ManagementObject record = (ManagementObject)(object)EnumeratorCurrentReader.Invoke(recordEnumerator, EnumeratorCurrentReader.Instance);
                                if (PropertyAccessor.Invoke(record, (string)LookupString(1758), PropertyAccessor.Instance1) == null)
                                {
                                    continue;
                                }
                                if (!TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(record, (string)LookupString(1758), PropertyAccessor.Instance1), StringConverter.Instance1), candidate, TextComparer.Instance1))
                                {
                                    continue;
                                }
                                if (PropertyAccessor.Invoke(record, (string)LookupString(1660), PropertyAccessor.Instance1) == null)
                                {
                                    continue;
                                }
                                object value = PropertyAccessor.Invoke(record, (string)LookupString(1660), PropertyAccessor.Instance1);
                                if (value == null)
                                {
                                    break;
                                }
                                if (TextComparer.Invoke(StringConverter.Invoke(value, StringConverter.Instance1), string.Empty, TextComparer.Instance1))
                                {
                                    break;
                                }
                                if (IndexMatcher.Invoke(StringConverter.Invoke(value, StringConverter.Instance1), 0, IndexMatcher.Instance) == IntegerOps.Invoke(31, IntegerOps.Instance))
                                {
                                    break;
                                }
                                cachedObject06 = StringConverter.Invoke(StringConverter.Invoke(value, StringConverter.Instance1), StringConverter.Instance7);
                                return (string)cachedObject06;
                            }
                        }
                        finally
                        {
                            if (recordEnumerator != null)
                            {
                                DisposeHelper.Invoke(recordEnumerator, DisposeHelper.Instance1);
                            }
                        }
                    }
                }
                finally
                {
                    IDisposable disposable = (object)candidateEnumerator as IDisposable;
                    if (disposable != null)
                    {
                        DisposeHelper.Invoke(disposable, DisposeHelper.Instance1);
                    }
                    records.Dispose();
                    recordSearcher.Dispose();
                }
            }
            catch
            {
                cachedObject06 = "";
            }
            return "";
        }

        static string QueryWmiValuesFromClasses()
        {
            if (cacheReady07)
            {
                return (string)cachedObject07;
            }
            try
            {
                string value = string.Empty;
                ManagementObjectCollection results = WmiQueryExecutor.Invoke(new ManagementObjectSearcher((string)LookupString(1848)), WmiQueryExecutor.Instance2);
                IEnumerator<ManagementObject> objects = ((IEnumerable)results).OfType<ManagementObject>().GetEnumerator();
                try
                {
                    while (EnumeratorOps.Invoke(objects, EnumeratorOps.Instance4))
                    {
                        ManagementObject item = objects.Current;
                        if (!TextComparer.Invoke(value, string.Empty, TextComparer.Instance1))
                        {
                            continue;
                        }
                        try
                        {
                            value = StringConverter.Invoke(PropertyAccessor.Invoke(item, (string)LookupString(1248), PropertyAccessor.Instance1), StringConverter.Instance1);
                            if (InstanceHolder014.Invoke(value, InstanceHolder014.Instance3) != 0)
                            {
                                break;
                            }
                            value = string.Empty;
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (objects != null)
                    {
                        DisposeHelper.Invoke(objects, DisposeHelper.Instance1);
                    }
                }
                cachedObject07 = value;
            }
            catch
            {
                try
                {
                    string fallback = string.Empty;
                    ManagementClass managementClass = new ManagementClass((string)LookupString(1308));
                    ManagementObjectCollection instances = WmiQueryExecutor.Invoke(managementClass, WmiQueryExecutor.Instance1);
                    ManagementObjectCollection.ManagementObjectEnumerator instanceEnumerator = instances.GetEnumerator();
                    try
                    {
                        while (EnumeratorOps.Invoke(instanceEnumerator, EnumeratorOps.Instance3))
                        {
                            ManagementObject instance = (ManagementObject)(object)EnumeratorCurrentReader.Invoke(instanceEnumerator, EnumeratorCurrentReader.Instance);
                            if (!TextComparer.Invoke(fallback, string.Empty, TextComparer.Instance1))
                            {
                                continue;
                            }
                            try
                            {
                                fallback = StringConverter.Invoke(CurrentValueReader.Invoke(InstanceHolder022.Invoke(InstanceHolder042.Invoke(instance, InstanceHolder042.Instance), (string)LookupString(1248), InstanceHolder022.Instance), CurrentValueReader.Instance1), StringConverter.Instance1);
                                if (InstanceHolder014.Invoke(fallback, InstanceHolder014.Instance3) != 0)
                                {
                                    break;
                                }
                                fallback = string.Empty;
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        if (instanceEnumerator != null)
                        {
                            DisposeHelper.Invoke(instanceEnumerator, DisposeHelper.Instance1);
                        }
                    }
                    cachedObject07 = fallback;
                }
                catch
                {
                }
            }
            cacheReady07 = true;
            return (string)cachedObject07;
        }
    }
}
