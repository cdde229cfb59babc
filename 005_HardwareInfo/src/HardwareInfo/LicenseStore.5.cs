/*
 * Reads two hardware identifier strings through WMI, with query text, property names and
 * comparison values all fetched from the resource table by number. ReadHardwareId2 joins two WMI
 * result sets: it gathers key values from filtered objects of the first query, then returns the
 * trimmed property of the first matching object in the second. ReadSecondaryId returns the first
 * non-empty value of one property across instances, falling back to ManagementClass enumeration if
 * the query throws. Each method caches its result in static fields guarded by a ready flag, so
 * later calls reuse it instead of querying WMI again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
namespace HardwareInfo
{
	internal sealed partial class LicenseStore
	{
		private static string CacheValue06;

		private static bool CacheReady06;

		private static string CacheValue07;

		private static bool CacheReady07;

		private static string ReadHardwareId2()
		{
			if (LicenseStore.CacheReady06)
			{
				return CacheValue06;
			}
			// The flag is set before the query runs, so if nothing matches or anything throws,
			// later calls return CacheValue06 as it then stands instead of retrying.
			LicenseStore.CacheReady06 = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				foreach (ManagementObject managementObject2 in new ManagementObjectSearcher(ResourceResolver.StringTable.GetString(2662)).Get())
				{
					// Keeps only objects that have both properties and whose filter property
					// differs from both excluded values.
					if (managementObject2[(string)LookupResource(2724)] != null &&
						managementObject2[(string)LookupResource(2610)] != null &&
						managementObject2[(string)LookupResource(2610)].ToString() != (string)LookupResource(2640) &&
						managementObject2[(string)LookupResource(2610)].ToString() != (string)LookupResource(2650))
					{
						arrayList.Add(managementObject2[(string)LookupResource(2724)].ToString());
					}
				}
				ManagementObjectCollection managementObjectCollection = new ManagementObjectSearcher(ResourceResolver.StringTable.GetString(2806)).Get();
				// Keys are tried in the order the first query returned them, and the first key
				// with a usable match wins.
				foreach (string text in arrayList)
				{
					foreach (ManagementObject managementObject in managementObjectCollection)
					{
						if (managementObject[(string)LookupResource(2876)] == null || managementObject[(string)LookupResource(2876)].ToString() != text)
						{
							continue;
						}
						if (managementObject[(string)LookupResource(2778)] == null)
						{
							continue;
						}
						object obj = managementObject[ResourceResolver.StringTable.GetString(2778)];
						// An empty value or one starting with control character 31 ends the scan
						// for this key and moves on to the next key.
						if (obj == null || obj.ToString() == string.Empty || obj.ToString()[0] == Convert.ToChar(31))
						{
							break;
						}
						CacheValue06 = obj.ToString().Trim();
						return CacheValue06;
					}
				}
			}
			catch
			{
				// Any WMI failure makes this call return an empty string.
				CacheValue06 = "";
			}
			return "";
		}

		private static string ReadSecondaryId()
		{
			if (!LicenseStore.CacheReady07)
			{
				try
				{
					string text = string.Empty;
					using (IEnumerator<ManagementObject> enumerator = new ManagementObjectSearcher((string)LookupResource(2966)).Get().OfType<ManagementObject>().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							ManagementObject current = enumerator.Current;
							if (text == string.Empty)
							{
								try
								{
									// A missing property throws on ToString, and the inner catch
									// swallows it, so that instance is skipped.
									text = current[ResourceResolver.StringTable.GetString(2372)].ToString();
									if (text.Length == 0)
									{
										text = string.Empty;
									}
									else
									{
										break;
									}
								}
								catch
								{
								}
							}
						}
					}
					CacheValue07 = text;
				}
				catch
				{
					// Used when the query itself fails: the class instances are enumerated
					// directly with the same first-non-empty rule.
					try
					{
						string text2 = string.Empty;
						ManagementClass managementClass = new ManagementClass((string)LookupResource(2432));
						foreach (ManagementObject managementObject in managementClass.GetInstances())
						{
							if (text2 != string.Empty)
							{
								continue;
							}
							try
							{
								text2 = managementObject.Properties[(string)LookupResource(2372)].Value.ToString();
								if (text2.Length == 0)
								{
									text2 = string.Empty;
								}
								else
								{
									break;
								}
							}
							catch
							{
							}
						}
						CacheValue07 = text2;
					}
					catch
					{
					}
				}
				// Set even when both lookups found nothing, so an empty or unset result is cached
				// too.
				LicenseStore.CacheReady07 = true;
			}
			return CacheValue07;
		}
	}
}
