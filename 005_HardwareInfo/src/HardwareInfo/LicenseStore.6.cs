/*
 * Reads identifying values from WMI instances of one management class, whose name comes from
 * LookupResource(2202). Three readers walk the instances and return the first non-empty string
 * form of one property each (resource keys 3212, 2118 and 2778), or "" when nothing usable is
 * found or the query fails. Two cached getters store a value in static fields on first use and
 * return that stored value afterwards. GetCachedPrimaryValue is backed by the reader for key 2118.
 */
using System.Management;

namespace HardwareInfo
{
    internal sealed partial class LicenseStore
    {
		/// <summary>
		/// Returns the first non-empty string form of the property under resource key 3212 across
		/// all instances, or "" when none has one or any step fails.
		/// </summary>
		private static string ReadWmiPropertyValue()
		{
			string text;
			string result;
			try
			{
				text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)LookupResource(2202));
				ManagementObjectCollection instances = managementClass.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						// Swallowing errors per instance lets one unreadable object be skipped
						// without ending the search.
						try
						{
							if (managementObject.Properties[(string)LookupResource(3212)] != null && managementObject.Properties[(string)LookupResource(3212)].Value != null && text == string.Empty)
							{
								text = managementObject.Properties[(string)LookupResource(3212)].Value.ToString();
								// An empty value is reset so the scan moves on to the next
								// instance; the first non-empty value stops the loop.
								if (text.Length != 0)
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
					if (enumerator != null)
					{
						// Disposing here releases the enumerator even when the loop exits early
						// through break.
						enumerator.Dispose();
					}
				}
				result = text;
			}
			catch
			{
				// A failure while creating the class or fetching instances gives "", the same
				// result as finding no value.
				result = "";
			}
			return result;
		}

		private static string GetCachedPrimaryValue()
		{
			// Only the first call runs the WMI query. The flag is set whatever the result, so an
			// empty string is cached too and never retried.
			if (!CacheReady14)
			{
				CacheValue14 = ReadAlternateWmiValue();
				CacheReady14 = true;
			}
			return CacheValue14;
		}

		/// <summary>
		/// Follows the same scan as ReadWmiPropertyValue but reads the property under resource key
		/// 2118.
		/// </summary>
		private static string ReadAlternateWmiValue()
		{
			string text;
			string result;
			try
			{
				text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)LookupResource(2202));
				ManagementObjectCollection instances = managementClass.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
				try
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						try
						{
							if (text == string.Empty && managementObject.Properties[(string)LookupResource(2118)] != null && managementObject.Properties[(string)LookupResource(2118)].Value != null)
							{
								text = managementObject.Properties[(string)LookupResource(2118)].Value.ToString();
								if (text.Length != 0)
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
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
				result = text;
			}
			catch
			{
				result = "";
			}
			return result;
		}

		private static string GetCachedSecondaryValue()
		{
			// aUntnF3CXh gates CacheValue15 in the same compute-once way as CacheReady14.
			if (!aUntnF3CXh)
			{
				CacheValue15 = (string)ProvideFourthValue();
				aUntnF3CXh = true;
			}
			return CacheValue15;
		}

		/// <summary>
		/// Same scan again, reading the property under resource key 2778.
		/// </summary>
		private static string ReadWmiFallbackValue()
		{
			string text;
			string result;
			try
			{
				text = string.Empty;
				ManagementClass managementClass = new ManagementClass((string)LookupResource(2202));
				ManagementObjectCollection instances = managementClass.GetInstances();
				ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
				try
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						try
						{
							if (text == string.Empty && managementObject.Properties[(string)LookupResource(2778)] != null && managementObject.Properties[(string)LookupResource(2778)].Value != null)
							{
								text = managementObject.Properties[(string)LookupResource(2778)].Value.ToString();
								if (text.Length != 0)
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
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
				result = text;
			}
			catch
			{
				result = "";
			}
			return result;
		}
    }
}
