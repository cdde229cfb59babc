using System;
using System.Collections;
using System.Management;
using Localization;

namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		private static string ReadWmiProperty()
		{
			if (CryptoDispatcher.CacheFlag3)
			{
				return (string)CryptoDispatcher.CachedText3;
			}
			CryptoDispatcher.CacheFlag3 = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher((string)CryptoDispatcher.GetLiteral(25878)))
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					while (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						if (managementObject[Localization.StringTable.GetString(25940)] == null || managementObject[(string)CryptoDispatcher.GetLiteral(25826)] == null)
						{
							continue;
						}
						string kind = managementObject[(string)CryptoDispatcher.GetLiteral(25826)].ToString();
						if (kind == Localization.StringTable.GetString(25856) || kind == (string)CryptoDispatcher.GetLiteral(25866))
						{
							continue;
						}
						bool flag = true;
						if (managementObject[(string)CryptoDispatcher.GetLiteral(25782)] != null && managementObject[(string)CryptoDispatcher.GetLiteral(25782)].ToString() == (string)CryptoDispatcher.GetLiteral(25960))
						{
							flag = false;
						}
						if (!flag)
						{
							continue;
						}
						object obj = managementObject[(string)CryptoDispatcher.GetLiteral(25994)];
						if (obj != null && obj.ToString().Trim() != string.Empty && obj.ToString()[0] != Convert.ToChar(31))
						{
							CryptoDispatcher.CachedText3 = obj.ToString().Trim();
							return (string)CryptoDispatcher.CachedText3;
						}
						arrayList.Add(managementObject[(string)CryptoDispatcher.GetLiteral(25940)].ToString());
					}
				}
				ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(Localization.StringTable.GetString(26022));
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher2.Get();
				IEnumerator enumerator = arrayList.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string str = (string)enumerator.Current;
						using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator2 = (ManagementObjectCollection.ManagementObjectEnumerator)CryptoDispatcher.GetManagementEnumerator(managementObjectCollection))
						{
							while (managementObjectEnumerator2.MoveNext())
							{
								ManagementObject managementObject2 = (ManagementObject)managementObjectEnumerator2.Current;
								if (managementObject2[(string)CryptoDispatcher.GetLiteral(26092)] == null)
								{
									continue;
								}
								string text = managementObject2[(string)CryptoDispatcher.GetLiteral(26092)].ToString();
								if (text != str || managementObject2[(string)CryptoDispatcher.GetLiteral(25994)] == null)
								{
									continue;
								}
								object value = managementObject2[(string)CryptoDispatcher.GetLiteral(25994)];
								if (value == null || value.ToString() == string.Empty || value.ToString()[0] == Convert.ToChar(31))
								{
									break;
								}
								CryptoDispatcher.CachedText3 = value.ToString().Trim().Replace((string)CryptoDispatcher.GetLiteral(2872), "");
								return (string)CryptoDispatcher.CachedText3;
							}
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
					managementObjectCollection.Dispose();
					managementObjectSearcher2.Dispose();
				}
			}
			catch
			{
				CryptoDispatcher.CachedText3 = "";
			}
			return "";
		}
	}
}
