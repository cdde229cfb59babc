/*
 * Reads values through System.Management and caches two others. The three Query methods each build
 * a ManagementClass named by GetLiteral(25430) and walk its instances through helper delegates.
 * Each returns the string form of one named property from the first instance whose value passes
 * the IntComparer check, or "" when no instance passes or a step outside the loop throws. The two
 * Get methods return a string computed once and kept in a static field guarded by a flag. Finally
 * blocks release the enumerator, collection and class even when a loop breaks early.
 */
using System.Management;
namespace SystemInfo
{
    internal sealed partial class CryptoDispatcher
    {
        /// <summary>
        /// Reads property GetLiteral(26428) from each instance in turn and stops at the first
        /// accepted string, so instance order decides which value wins when several would pass.
        /// </summary>
        private static string QueryDiskSerial()
        {
            string result;
            try
            {
                // Text starts empty and is reset to empty after each rejected value, so a
                // non-empty text after the loop always means an accepted value.
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetLiteral(25430));
                ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, WmiInstanceQuery.Primary);
                // The enumerator comes through GetManagementEnumerator here, while the other two
                // Query methods call GetEnumerator directly.
                ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(managementObjectCollection);
                try
                {
                    while (EnumeratorMoveNext.Invoke(managementObjectEnumerator, EnumeratorMoveNext.Instance))
                    {
                        ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, EnumeratorCurrent.Instance);
                        // An exception while reading one instance is swallowed, so the loop goes
                        // on to the next instance.
                        try
                        {
                            // The property is looked up by name three times. An instance is
                            // skipped when the property or its value is null, or when the
                            // StringCompare check of text against string.Empty fails.
                            if (StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(26428), StringAppender.Instance) != null
                                && PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(26428), StringAppender.Instance), PropertyReader.Instance08) != null
                                && StringCompare.Invoke(text, string.Empty, StringCompare.Secondary))
                            {
                                text = StringConcat.Invoke(PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(26428), StringAppender.Instance), PropertyReader.Instance08), StringConcat.Instance);
                                // A non-zero IntComparer result keeps the text and ends the loop.
                                // Zero rejects it: if the first instance gives a rejected string
                                // and the second an accepted one, text goes back to empty after
                                // the first, and the second is returned.
                                if (IntComparer.Invoke(text, IntComparer.MetricsService) != 0)
                                {
                                    break;
                                }
                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // This also runs after the break. It disposes the enumerator, then the
                    // collection, then the class.
                    if (managementObjectEnumerator != null)
                    {
                        EnumeratorDispose.Invoke(managementObjectEnumerator, EnumeratorDispose.Instance02);
                    }
                    managementObjectCollection.Dispose();
                    managementClass.Dispose();
                }
                // With no accepted instance, the method returns "".
                if (StringCompare.Invoke(text, string.Empty, StringCompare.Secondary))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                // Failures outside the per-instance try, such as running the instance query, give
                // "" instead of an exception.
                result = "";
            }
            return result;
        }
        /// <summary>
        /// The first call stores GetFooterTable's string in CachedText14. Later calls return that
        /// string without calling it again.
        /// </summary>
        private static string GetProcessorId()
        {
            if (!CacheFlag14)
            {
                CachedText14 = (string)GetFooterTable();
                // The flag is set only after the assignment, so if GetFooterTable throws, the flag
                // stays false and the next call tries again.
                CacheFlag14 = true;
            }
            return (string)CachedText14;
        }
        /// <summary>
        /// Follows the same steps as QueryDiskSerial on the same class, but reads property id
        /// 25346. The StringCompare check on text is tested before the property lookup. The null
        /// test takes the name from GetLiteral, while the reads take it from
        /// Localization.StringTable.GetString with the same id.
        /// </summary>
        private static string QueryAdapterAddress()
        {
            string result;
            try
            {
                string text = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetLiteral(25430));
                ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, WmiInstanceQuery.Primary);
                // The enumerator comes straight from the collection's GetEnumerator.
                ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectCollection.GetEnumerator();
                try
                {
                    while (EnumeratorMoveNext.Invoke(managementObjectEnumerator, EnumeratorMoveNext.Instance))
                    {
                        ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, EnumeratorCurrent.Instance);
                        try
                        {
                            if (StringCompare.Invoke(text, string.Empty, StringCompare.Secondary)
                                && StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(25346), StringAppender.Instance) != null
                                && PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), Localization.StringTable.GetString(25346), StringAppender.Instance), PropertyReader.Instance08) != null)
                            {
                                // Only reached while text still passes the StringCompare check, so
                                // at most one accepted value is kept before the break.
                                text = StringConcat.Invoke(PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), Localization.StringTable.GetString(25346), StringAppender.Instance), PropertyReader.Instance08), StringConcat.Instance);
                                if (IntComparer.Invoke(text, IntComparer.MetricsService) != 0)
                                {
                                    break;
                                }
                                text = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    // Cleanup matches QueryDiskSerial, so the collection and class are released
                    // whether the loop broke or ran out.
                    if (managementObjectEnumerator != null)
                    {
                        EnumeratorDispose.Invoke(managementObjectEnumerator, EnumeratorDispose.Instance02);
                    }
                    managementObjectCollection.Dispose();
                    managementClass.Dispose();
                }
                if (StringCompare.Invoke(text, string.Empty, StringCompare.Secondary))
                {
                    text = "";
                }
                result = text;
            }
            catch
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// The first call fills CachedText15 from GetTrailerTable and sets CacheFlag15. Every later
        /// call returns the stored string.
        /// </summary>
        private static string GetBoardSerial()
        {
            if (!CacheFlag15)
            {
                CachedText15 = (string)GetTrailerTable();
                CacheFlag15 = true;
            }
            return (string)CachedText15;
        }

        /// <summary>
        /// Uses the same loop again on class GetLiteral(25430), reading property id 25994. As in
        /// QueryAdapterAddress, one lookup takes the name from Localization.StringTable.GetString
        /// and the others from GetLiteral.
        /// </summary>
        private static string QueryDriveModel()
        {
            string result;
            try
            {
                string value = string.Empty;
                ManagementClass managementClass = new ManagementClass((string)GetLiteral(25430));
                ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, WmiInstanceQuery.Primary);
                ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectCollection.GetEnumerator();
                try
                {
                    while (EnumeratorMoveNext.Invoke(managementObjectEnumerator, EnumeratorMoveNext.Instance))
                    {
                        ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, EnumeratorCurrent.Instance);
                        try
                        {
                            if (StringCompare.Invoke(value, string.Empty, StringCompare.Secondary)
                                && StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), Localization.StringTable.GetString(25994), StringAppender.Instance) != null
                                && PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(25994), StringAppender.Instance), PropertyReader.Instance08) != null)
                            {
                                value = StringConcat.Invoke(PropertyReader.Invoke(StringAppender.Invoke(PropertiesGetter.Invoke(managementObject, PropertiesGetter.Instance), (string)GetLiteral(25994), StringAppender.Instance), PropertyReader.Instance08), StringConcat.Instance);
                                // A zero IntComparer result empties value again, so the next
                                // instance is still tried.
                                if (IntComparer.Invoke(value, IntComparer.MetricsService) != 0)
                                {
                                    break;
                                }
                                value = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    if (managementObjectEnumerator != null)
                    {
                        EnumeratorDispose.Invoke(managementObjectEnumerator, EnumeratorDispose.Instance02);
                    }
                    managementObjectCollection.Dispose();
                    managementClass.Dispose();
                }
                // Value is empty here only when no instance was accepted or each one threw.
                if (StringCompare.Invoke(value, string.Empty, StringCompare.Secondary))
                {
                    value = "";
                }
                result = value;
            }
            catch
            {
                // Any failure outside the per-instance try gives "", so callers always receive a
                // string.
                result = "";
            }
            return result;
        }
    }
}
