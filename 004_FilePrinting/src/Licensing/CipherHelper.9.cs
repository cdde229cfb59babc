using System;
using System.Collections;
using System.Management;
using Localization;

namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		private static string ReadWmiIdentifier()
		{
			if (CipherHelper.ScratchFlag3)
			{
				return (string)CipherHelper.ScratchText3;
			}
			CipherHelper.ScratchFlag3 = true;
			try
			{
				ArrayList arrayList = new ArrayList();
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher((string)CipherHelper.GetLiteral(25878));
				using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					while (managementObjectEnumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)managementObjectEnumerator.Current;
						if (managementObject[StringTable.GetString(25940)] == null || managementObject[(string)CipherHelper.GetLiteral(25826)] == null)
						{
							continue;
						}
						string kind = managementObject[(string)CipherHelper.GetLiteral(25826)].ToString();
						if (kind == StringTable.GetString(25856) || kind == (string)CipherHelper.GetLiteral(25866))
						{
							continue;
						}
						bool flag = true;
						if (managementObject[(string)CipherHelper.GetLiteral(25782)] != null && managementObject[(string)CipherHelper.GetLiteral(25782)].ToString() == (string)CipherHelper.GetLiteral(25960))
						{
							flag = false;
						}
						if (!flag)
						{
							continue;
						}
						object obj = managementObject[(string)CipherHelper.GetLiteral(25994)];
						if (obj != null && obj.ToString().Trim() != string.Empty && obj.ToString()[0] != Convert.ToChar(31))
						{
							CipherHelper.ScratchText3 = obj.ToString().Trim();
							return (string)CipherHelper.ScratchText3;
						}
						arrayList.Add(managementObject[(string)CipherHelper.GetLiteral(25940)].ToString());
					}
				}
				ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(StringTable.GetString(26022));
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher2.Get();
				IEnumerator enumerator = arrayList.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string str = (string)enumerator.Current;
						using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator2 = (ManagementObjectCollection.ManagementObjectEnumerator)CipherHelper.GetManagementEnumerator(managementObjectCollection))
						{
							while (managementObjectEnumerator2.MoveNext())
							{
								ManagementObject managementObject2 = (ManagementObject)managementObjectEnumerator2.Current;
								if (managementObject2[(string)CipherHelper.GetLiteral(26092)] == null)
								{
									continue;
								}
								string text = managementObject2[(string)CipherHelper.GetLiteral(26092)].ToString();
								if (text != str || managementObject2[(string)CipherHelper.GetLiteral(25994)] == null)
								{
									continue;
								}
								object value = managementObject2[(string)CipherHelper.GetLiteral(25994)];
								if (value == null || value.ToString() == string.Empty || value.ToString()[0] == Convert.ToChar(31))
								{
									break;
								}
								CipherHelper.ScratchText3 = value.ToString().Trim().Replace((string)CipherHelper.GetLiteral(2872), "");
								return (string)CipherHelper.ScratchText3;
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
				}
			}
			catch
			{
				CipherHelper.ScratchText3 = "";
			}
			return "";
		}
	}
}
