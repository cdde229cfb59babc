/*
 * Two cached readers each pull one text value from WMI. The first gathers a key from every object
 * of one query whose kind property is neither of two excluded values. It then looks in a second
 * query's results for an object whose matching property equals one of those keys, and returns that
 * object's trimmed value. The second returns the first non-empty value of one property, and falls
 * back to enumerating a class's instances if its query throws. Each result is stored in a cache
 * field guarded by a flag, so later calls skip WMI.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management;

namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		private static string Rq7iBrefSj()
		{
			if (CacheFlag6)
			{
				return CachedText6 as string;
			}
			// The flag is raised before querying, so a failed or unmatched lookup is never
			// retried. A later call returns CachedText6 as it was left, even when this call
			// returned an empty string.
			CacheFlag6 = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)GetLiteral(25878));
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(searcher.Get());
				try
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						// Objects missing either property are skipped, so the ToString calls below
						// never run on null.
						if (managementObject[(string)GetLiteral(25940)] == null || managementObject[(string)GetLiteral(25826)] == null)
						{
							continue;
						}
						string kind = managementObject[(string)GetLiteral(25826)].ToString();
						if (kind != (string)GetLiteral(25856) && kind != (string)GetLiteral(25866))
						{
							arrayList.Add(managementObject[(string)GetLiteral(25940)].ToString());
						}
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
					searcher.Dispose();
				}
				// This collection is fetched once and re-enumerated for each key. Keys are
				// therefore tried in first-query order, and the first key with a usable value
				// wins.
				searcher = new ManagementObjectSearcher((string)GetLiteral(26022));
				ManagementObjectCollection collection = searcher.Get();
				IEnumerator enumerator2 = arrayList.GetEnumerator();
				try
				{
					while (enumerator2.MoveNext())
					{
						string current = (string)enumerator2.Current;
						ManagementObjectCollection.ManagementObjectEnumerator enumerator3 = collection.GetEnumerator();
						try
						{
							while (enumerator3.MoveNext())
							{
								ManagementObject managementObject = (ManagementObject)enumerator3.Current;
								if (managementObject[(string)GetLiteral(26092)] == null || managementObject[(string)GetLiteral(26092)].ToString() != current)
								{
									continue;
								}
								if (managementObject[(string)GetLiteral(25994)] == null)
								{
									continue;
								}
								object value = managementObject[(string)GetLiteral(25994)];
								// An empty value, or one starting with char 31, breaks out to the
								// next key rather than trying further objects for this key.
								if (value == null || value.ToString() == string.Empty || value.ToString()[0] == Convert.ToChar(31))
								{
									break;
								}
								CachedText6 = value.ToString().Trim();
								string result = (string)CachedText6;
								return result;
							}
						}
						finally
						{
							if (enumerator3 != null)
							{
								enumerator3.Dispose();
							}
						}
					}
				}
				finally
				{
					IDisposable idisposable = enumerator2 as IDisposable;
					if (idisposable != null)
					{
						idisposable.Dispose();
					}
					collection.Dispose();
					searcher.Dispose();
				}
			}
			catch
			{
				// Because the flag is already set, this empty text is what every later call
				// returns.
				CachedText6 = string.Empty;
			}
			return string.Empty;
		}

		private static string ReadNetworkAddress()
		{
			if (CacheFlag7)
			{
				return CachedText7 as string;
			}
			// Unlike the reader above, the flag is raised only after both attempts finish.
			try
			{
				string string_ = string.Empty;
				using (ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)GetLiteral(26182)))
				using (ManagementObjectCollection found = searcher.Get())
				foreach (ManagementObject managementObject in found.OfType<ManagementObject>())
				{
					if (string_ != string.Empty)
					{
						continue;
					}
					try
					{
						// An object whose property is null throws here; the empty catch moves on
						// to the next object. An empty value is reset and the search continues.
						string_ = managementObject[(string)GetLiteral(25600)].ToString();
						if (string_.Length != 0)
						{
							break;
						}
						string_ = string.Empty;
					}
					catch
					{
					}
				}
				CachedText7 = string_;
			}
			catch
			{
				// This runs only if the query path threw outside the per-object catch.
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)GetLiteral(25648));
					ManagementObjectCollection instances = managementClass.GetInstances();
					ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
					try
					{
						while (enumerator.MoveNext())
						{
							ManagementObject managementObject = (ManagementObject)enumerator.Current;
							if (text != string.Empty)
							{
								continue;
							}
							try
							{
								text = managementObject.Properties[(string)GetLiteral(25600)].Value.ToString();
								if (text.Length != 0)
								{
									break;
								}
								text = string.Empty;
							}
							catch
							{
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							enumerator.Dispose();
						}
						instances.Dispose();
						managementClass.Dispose();
					}
					CachedText7 = text;
				}
				catch
				{
				}
			}
			// The flag is set even if both paths failed, leaving CachedText7 unchanged.
			CacheFlag7 = true;
			return CachedText7 as string;
		}
	}
}
