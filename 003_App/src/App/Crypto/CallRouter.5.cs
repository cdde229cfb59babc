/*
 * Derives and caches one identifying string from WMI query results, plus a second cached value
 * from a system-info collector. QueryWmiProperty makes two passes. The first query filters objects
 * by several properties and either returns a usable value directly or saves keys from objects that
 * pass the filters but lack one. The second query looks those keys up and returns a cleaned value.
 * Both methods set their ready flag before working, so each computes at most once.
 */
using System;
using System.Collections;
using System.Management;

namespace App.Crypto
{
	internal sealed partial class CallRouter
	{
		/// <summary>
		/// Returns the first usable value found across both passes, or an empty string when no
		/// object qualifies or any step throws; the query and property-name strings all come from
		/// StringLookup or LookupString.
		/// </summary>
		private static string QueryWmiProperty()
		{
			if (CallRouter.cacheReady04)
			{
				return (string)CallRouter.cachedObject04;
			}
			// Set before the search runs, so a later call returns cachedObject04 rather than
			// querying WMI again, even if this attempt failed or found nothing.
			CallRouter.cacheReady04 = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(StringLookup.Strings.Get(1544));
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)CallRouter.GetCollectionEnumerator(WmiQueryExecutor.Invoke(managementObjectSearcher, WmiQueryExecutor.Instance));
				try
				{
					while (EnumeratorOps.Invoke(enumerator, EnumeratorOps.Instance3))
					{
						ManagementObject managementObject = (ManagementObject)EnumeratorCurrentReader.Invoke(enumerator, EnumeratorCurrentReader.Instance);
						// Objects missing either of the two properties are skipped before any
						// comparison reads them.
						if (PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1606), PropertyAccessor.Instance1) == null || PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1492), PropertyAccessor.Instance1) == null)
						{
							continue;
						}
						// Continues unless property 1492 satisfies TextComparer.Instance2 against
						// both looked-up strings 1522 and 1532.
						if (!TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1492), PropertyAccessor.Instance1), StringConverter.Instance1), (string)CallRouter.LookupString(1522), TextComparer.Instance2) || !TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1492), PropertyAccessor.Instance1), StringConverter.Instance1), (string)CallRouter.LookupString(1532), TextComparer.Instance2))
						{
							continue;
						}
						bool flag = true;
						// Property 1448 rejects the object when it matches string 1626, or, below,
						// when OrdinalComparer returns a non-negative result against either string
						// 1768 or 1792; a missing 1448 rejects nothing.
						if (PropertyAccessor.Invoke(managementObject, StringLookup.Strings.Get(1448), PropertyAccessor.Instance1) != null && TextComparer.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(managementObject, StringLookup.Strings.Get(1448), PropertyAccessor.Instance1), StringConverter.Instance1), (string)CallRouter.LookupString(1626), TextComparer.Instance1))
						{
							flag = false;
						}
						if (flag && PropertyAccessor.Invoke(managementObject, StringLookup.Strings.Get(1448), PropertyAccessor.Instance1) != null)
						{
							string text = StringConverter.Invoke(StringConverter.Invoke(PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1448), PropertyAccessor.Instance1), StringConverter.Instance1), StringConverter.Instance9);
							if (OrdinalComparer.Invoke(text, StringLookup.Strings.Get(1768), OrdinalComparer.Instance) >= 0 || OrdinalComparer.Invoke(text, (string)CallRouter.LookupString(1792), OrdinalComparer.Instance) >= 0)
							{
								flag = false;
							}
						}
						if (!flag)
						{
							continue;
						}
						if (PropertyAccessor.Invoke(managementObject, (string)CallRouter.LookupString(1660), PropertyAccessor.Instance1) != null)
						{
							object obj = PropertyAccessor.Invoke(managementObject, StringLookup.Strings.Get(1660), PropertyAccessor.Instance1);
							// A value counts as usable only when it is non-null, its converted
							// text is not empty under TextComparer.Instance1, and its first
							// element as read by IndexMatcher at index 0 differs from what
							// IntegerOps yields for 31; the same test guards the second pass.
							if (obj != null && !TextComparer.Invoke(StringConverter.Invoke(StringConverter.Invoke(obj, StringConverter.Instance1), StringConverter.Instance7), string.Empty, TextComparer.Instance1) && IndexMatcher.Invoke(StringConverter.Invoke(obj, StringConverter.Instance1), 0, IndexMatcher.Instance) != IntegerOps.Invoke(31, IntegerOps.Instance))
							{
								CallRouter.cachedObject04 = StringConverter.Invoke(StringConverter.Invoke(obj, StringConverter.Instance1), StringConverter.Instance7);
								return (string)CallRouter.cachedObject04;
							}
						}
						// Objects passing every filter but lacking a usable value leave their
						// property 1606 text as a key for the second pass, in enumeration order.
						ListAdder.Invoke(arrayList, StringConverter.Invoke(PropertyAccessor.Invoke(managementObject, StringLookup.Strings.Get(1606), PropertyAccessor.Instance1), StringConverter.Instance1), ListAdder.Instance);
					}
				}
				finally
				{
					// Disposes the first enumerator and searcher before the searcher variable is
					// reassigned to the second query.
					if (enumerator != null)
					{
						DisposeHelper.Invoke(enumerator, DisposeHelper.Instance1);
					}
					managementObjectSearcher.Dispose();
				}
				managementObjectSearcher = new ManagementObjectSearcher(StringLookup.Strings.Get(1688));
				ManagementObjectCollection managementObjectCollection = WmiQueryExecutor.Invoke(managementObjectSearcher, WmiQueryExecutor.Instance);
				IEnumerator enumerator2 = ListEnumeratorProvider.Invoke(arrayList, ListEnumeratorProvider.Instance);
				try
				{
					while (EnumeratorOps.Invoke(enumerator2, EnumeratorOps.Instance4))
					{
						string value = (string)CurrentValueReader.Invoke(enumerator2, CurrentValueReader.Instance2);
						// The second query's collection is enumerated afresh for each saved key,
						// so its results are scanned once per key.
						ManagementObjectCollection.ManagementObjectEnumerator enumerator3 = managementObjectCollection.GetEnumerator();
						try
						{
							while (EnumeratorOps.Invoke(enumerator3, EnumeratorOps.Instance3))
							{
								ManagementObject managementObject2 = (ManagementObject)EnumeratorCurrentReader.Invoke(enumerator3, EnumeratorCurrentReader.Instance);
								if (PropertyAccessor.Invoke(managementObject2, StringLookup.Strings.Get(1758), PropertyAccessor.Instance1) == null)
								{
									continue;
								}
								string text2 = StringConverter.Invoke(PropertyAccessor.Invoke(managementObject2, StringLookup.Strings.Get(1758), PropertyAccessor.Instance1), StringConverter.Instance1);
								if (!TextComparer.Invoke(text2, value, TextComparer.Instance1) || PropertyAccessor.Invoke(managementObject2, (string)CallRouter.LookupString(1660), PropertyAccessor.Instance1) == null)
								{
									continue;
								}
								object obj2 = PropertyAccessor.Invoke(managementObject2, (string)CallRouter.LookupString(1660), PropertyAccessor.Instance1);
								// The first object whose property 1758 matches the key ends the
								// search for that key: an unusable value breaks out to the next
								// key rather than trying other matches.
								if (obj2 == null || TextComparer.Invoke(StringConverter.Invoke(obj2, StringConverter.Instance1), string.Empty, TextComparer.Instance1) || IndexMatcher.Invoke(StringConverter.Invoke(obj2, StringConverter.Instance1), 0, IndexMatcher.Instance) == IntegerOps.Invoke(31, IntegerOps.Instance))
								{
									break;
								}
								// Replaces string 544 with an empty string through TextReplacer
								// before caching, unlike the first-pass result, which is cached as
								// converted.
								CallRouter.cachedObject04 = TextReplacer.Invoke(StringConverter.Invoke(StringConverter.Invoke(obj2, StringConverter.Instance1), StringConverter.Instance7), StringLookup.Strings.Get(544), "", TextReplacer.Primary);
								return (string)CallRouter.cachedObject04;
							}
						}
						finally
						{
							if (enumerator3 != null)
							{
								DisposeHelper.Invoke(enumerator3, DisposeHelper.Instance1);
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator2 as IDisposable;
					if (disposable != null)
					{
						DisposeHelper.Invoke(disposable, DisposeHelper.Instance1);
					}
					managementObjectCollection.Dispose();
					managementObjectSearcher.Dispose();
				}
			}
			catch
			{
				// Any exception from either pass caches an empty string; falling through without a
				// match also returns empty but leaves the cache as it was.
				CallRouter.cachedObject04 = "";
			}
			return "";
		}

		/// <summary>
		/// Runs SystemInfoProvider.Collect at most once, because the flag is set before the
		/// attempt; an exception caches the fallback from LookupString(1814) instead, and neither
		/// outcome is retried.
		/// </summary>
		private static string GetCachedSystemInfo()
		{
			if (!CallRouter.cacheReady05)
			{
				CallRouter.cacheReady05 = true;
				try
				{
					CallRouter.cachedObject05 = CallRouter.SystemInfoProvider.Collect();
				}
				catch
				{
					CallRouter.cachedObject05 = CallRouter.LookupString(1814);
				}
			}
			return (string)CallRouter.cachedObject05;
		}
	}
}
