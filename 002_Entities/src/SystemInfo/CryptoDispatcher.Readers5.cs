using System.Management;

namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		private static string ReadFirstWmiValue()
		{
			bool flag = !CryptoDispatcher.CacheFlag8;
			if (flag)
			{
				string a = string.Empty;
				try
				{
					bool flag2 = StringCompare.Invoke(a, string.Empty, JuniperHolder.Secondary);
					if (flag2)
					{
						ManagementClass managementClass = new ManagementClass((string)GetLiteral(26264));
						ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, NookHolder.Primary);
						ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(managementObjectCollection);
						try
						{
							while (true)
							{
								bool flag3 = EnumeratorMoveNext.Invoke(managementObjectEnumerator, ColumnHelper.Instance);
								if (!flag3)
								{
									break;
								}
								ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, IrisHolder.Instance);
								bool flag4 = !StringCompare.Invoke(a, string.Empty, JuniperHolder.Secondary);
								if (flag4)
								{
									continue;
								}
								try
								{
									string text = StringConcat.Invoke(PropertyReader.Invoke(StringAppender.Invoke(PropertiesAccessor.Invoke(managementObject, PropertiesHolder.Instance), (string)GetLiteral(25994), WattleHolder.Instance), SingletonHolder090.Instance08), ValueConverter.Instance);
									a = text;
									bool flag5 = IntComparer.Invoke(a, ServiceRegistry.MetricsService) != 0;
									if (flag5)
									{
										break;
									}
									a = string.Empty;
								}
								catch
								{
								}
							}
						}
						finally
						{
							bool flag6 = managementObjectEnumerator != null;
							if (flag6)
							{
								EnumeratorDispose.Invoke(managementObjectEnumerator, SingletonHolder013.Instance02);
							}
						}
					}
				}
				catch
				{
				}
				CryptoDispatcher.CachedText8 = a;
				CryptoDispatcher.CacheFlag8 = true;
			}
			bool flag9 = StringCompare.Invoke((string)CryptoDispatcher.CachedText8, string.Empty, JuniperHolder.Secondary);
			if (flag9)
			{
				CryptoDispatcher.CachedText8 = "";
			}
			return (string)CryptoDispatcher.CachedText8;
		}

		private static string ReadWmiModelName()
		{
			bool flag = !CryptoDispatcher.CacheFlag9;
			if (flag)
			{
				try
				{
					string a = string.Empty;
					ManagementClass managementClass = new ManagementClass((string)GetLiteral(26306));
					ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, NookHolder.Primary);
					ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(managementObjectCollection);
					try
					{
						while (true)
						{
							bool flag3 = EnumeratorMoveNext.Invoke(managementObjectEnumerator, ColumnHelper.Instance);
							if (!flag3)
							{
								break;
							}
							ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, IrisHolder.Instance);
							bool flag4 = !StringCompare.Invoke(a, string.Empty, JuniperHolder.Secondary);
							if (flag4)
							{
								break;
							}
							try
							{
								bool flag5 = WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(26376), ManagementPropertyReader.Instance) != null && (bool)WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26376), ManagementPropertyReader.Instance);
								if (flag5)
								{
									bool flag6 = WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26398), ManagementPropertyReader.Instance) != null;
									if (flag6)
									{
										a = StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26398), ManagementPropertyReader.Instance), ValueConverter.Instance);
										a = StringReplacer.Invoke(a, Localization.StringTable.GetString(26422), "", SingletonHolder094.Instance01);
									}
								}
							}
							catch
							{
							}
						}
					}
					finally
					{
						bool flag7 = managementObjectEnumerator != null;
						if (flag7)
						{
							EnumeratorDispose.Invoke(managementObjectEnumerator, SingletonHolder013.Instance02);
						}
					}
					CryptoDispatcher.CachedText9 = a;
				}
				catch
				{
				}
				CryptoDispatcher.CacheFlag9 = true;
			}
			bool flag8 = StringCompare.Invoke((string)CryptoDispatcher.CachedText9, string.Empty, JuniperHolder.Secondary);
			if (flag8)
			{
				CryptoDispatcher.CachedText9 = "";
			}
			return (string)CryptoDispatcher.CachedText9;
		}

		private static string ReadWmiUuid()
		{
			bool flag = !CryptoDispatcher.CacheFlag10;
			if (flag)
			{
				try
				{
					string text = AdapterInfoReader.SoTpenvUap();
					bool flag2 = IntComparer.Invoke(text, ServiceRegistry.MetricsService) == 0;
					if (flag2)
					{
						text = string.Empty;
						ManagementClass managementClass = new ManagementClass(Localization.StringTable.GetString(26306));
						ManagementObjectCollection managementObjectCollection = WmiInstanceQuery.Invoke(managementClass, NookHolder.Primary);
						ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(managementObjectCollection);
						try
						{
							while (true)
							{
								bool flag3 = EnumeratorMoveNext.Invoke(managementObjectEnumerator, ColumnHelper.Instance);
								if (!flag3)
								{
									break;
								}
								ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(managementObjectEnumerator, IrisHolder.Instance);
								bool flag4 = !StringCompare.Invoke(text, string.Empty, JuniperHolder.Secondary);
								if (flag4)
								{
									break;
								}
								try
								{
									bool flag5 = WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26376), ManagementPropertyReader.Instance) != null && (bool)WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26376), ManagementPropertyReader.Instance) && WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(26398), ManagementPropertyReader.Instance) != null && IntComparer.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26398), ManagementPropertyReader.Instance), ValueConverter.Instance), ServiceRegistry.MetricsService) > 0;
									if (flag5)
									{
										text = StringTrimmer.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetLiteral(26398), ManagementPropertyReader.Instance), ValueConverter.Instance), BeechHolder.Slot16);
										text = StringReplacer.Invoke(text, Localization.StringTable.GetString(26422), "", SingletonHolder094.Instance01);
									}
								}
								catch
								{
								}
							}
						}
						finally
						{
							bool flag6 = managementObjectEnumerator != null;
							if (flag6)
							{
								EnumeratorDispose.Invoke(managementObjectEnumerator, SingletonHolder013.Instance02);
							}
						}
					}
					CryptoDispatcher.CachedText10 = text;
				}
				catch
				{
				}
				CryptoDispatcher.CacheFlag10 = true;
			}
			bool flag7 = StringCompare.Invoke((string)CryptoDispatcher.CachedText10, string.Empty, JuniperHolder.Secondary);
			if (flag7)
			{
				CryptoDispatcher.CachedText10 = "";
			}
			return (string)CryptoDispatcher.CachedText10;
		}

		private static string ReadFourthConfiguredValue()
		{
			bool flag = !CryptoDispatcher.CacheFlag11;
			if (flag)
			{
				try
				{
					CryptoDispatcher.CachedText11 = RegistryReader.Invoke((string)CryptoDispatcher.GetBlockTable(), Localization.StringTable.GetString(8392), (string)CryptoDispatcher.GetPaletteTable(), XylemHolder.Instance);
				}
				catch
				{
				}
				CryptoDispatcher.CacheFlag11 = true;
			}
			bool flag2 = StringCompare.Invoke((string)CryptoDispatcher.CachedText11, string.Empty, JuniperHolder.Secondary);
			if (flag2)
			{
				CryptoDispatcher.CachedText11 = "";
			}
			return (string)CryptoDispatcher.CachedText11;
		}

		private static string BuildCombinedIdentifier()
		{
			bool flag = !CryptoDispatcher.CacheFlag12;
			if (flag)
			{
				try
				{
					string[] array = new string[5];
					array[0] = CryptoDispatcher.ReadFallbackValue();
					array[1] = (string)GetLiteral(8392);
					array[2] = (string)CryptoDispatcher.GetPaletteTable();
					array[3] = (string)GetLiteral(8392);
					array[4] = (string)CryptoDispatcher.GetChecksumTable();
					CryptoDispatcher.CachedText12 = StringJoiner.Invoke(array, ArrayJoiner.Instance);
				}
				catch
				{
				}
				CryptoDispatcher.CacheFlag12 = true;
			}
			bool flag2 = StringCompare.Invoke((string)CryptoDispatcher.CachedText12, string.Empty, JuniperHolder.Secondary);
			if (flag2)
			{
				CryptoDispatcher.CachedText12 = "";
			}
			return (string)CryptoDispatcher.CachedText12;
		}

		private static string ReadFallbackValue()
		{
			bool flag = !CryptoDispatcher.CacheFlag13;
			if (flag)
			{
				CryptoDispatcher.CachedText13 = (string)CryptoDispatcher.GetHeaderTable();
				CryptoDispatcher.CacheFlag13 = true;
			}
			return (string)CryptoDispatcher.CachedText13;
		}
	}
}
