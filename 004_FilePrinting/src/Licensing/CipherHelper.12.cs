using System.Management;

namespace Licensing
{
	internal sealed partial class CipherHelper
	{
		private static string ReadFirstWmiValue()
		{
			bool flag = !CipherHelper.ScratchFlag8;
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
				CipherHelper.ScratchText8 = a;
				CipherHelper.ScratchFlag8 = true;
			}
			bool flag9 = StringCompare.Invoke((string)CipherHelper.ScratchText8, string.Empty, JuniperHolder.Secondary);
			if (flag9)
			{
				CipherHelper.ScratchText8 = "";
			}
			return (string)CipherHelper.ScratchText8;
		}

		private static string ReadWmiModelName()
		{
			bool flag = !CipherHelper.ScratchFlag9;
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
					CipherHelper.ScratchText9 = a;
				}
				catch
				{
				}
				CipherHelper.ScratchFlag9 = true;
			}
			bool flag8 = StringCompare.Invoke((string)CipherHelper.ScratchText9, string.Empty, JuniperHolder.Secondary);
			if (flag8)
			{
				CipherHelper.ScratchText9 = "";
			}
			return (string)CipherHelper.ScratchText9;
		}

		private static string ReadWmiUuid()
		{
			bool flag = !CipherHelper.ScratchFlag10;
			if (flag)
			{
				try
				{
					string text = ObjectFactory.Create();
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
					CipherHelper.ScratchText10 = text;
				}
				catch
				{
				}
				CipherHelper.ScratchFlag10 = true;
			}
			bool flag7 = StringCompare.Invoke((string)CipherHelper.ScratchText10, string.Empty, JuniperHolder.Secondary);
			if (flag7)
			{
				CipherHelper.ScratchText10 = "";
			}
			return (string)CipherHelper.ScratchText10;
		}

		private static string ReadBiosValue()
		{
			bool flag = !CipherHelper.ScratchFlag11;
			if (flag)
			{
				try
				{
					CipherHelper.ScratchText11 = RegistryReader.Invoke((string)CipherHelper.GetBlockTable(), Localization.StringTable.GetString(8392), (string)CipherHelper.GetPaletteTable(), XylemHolder.Instance);
				}
				catch
				{
				}
				CipherHelper.ScratchFlag11 = true;
			}
			bool flag2 = StringCompare.Invoke((string)CipherHelper.ScratchText11, string.Empty, JuniperHolder.Secondary);
			if (flag2)
			{
				CipherHelper.ScratchText11 = "";
			}
			return (string)CipherHelper.ScratchText11;
		}

		private static string BuildCombinedId()
		{
			bool flag = !CipherHelper.ScratchFlag12;
			if (flag)
			{
				try
				{
					string[] array = new string[5];
					array[0] = CipherHelper.ReadFallbackValue();
					array[1] = (string)GetLiteral(8392);
					array[2] = (string)CipherHelper.GetPaletteTable();
					array[3] = (string)GetLiteral(8392);
					array[4] = (string)CipherHelper.GetChecksumTable();
					CipherHelper.ScratchText12 = StringJoiner.Invoke(array, ArrayJoiner.Instance);
				}
				catch
				{
				}
				CipherHelper.ScratchFlag12 = true;
			}
			bool flag2 = StringCompare.Invoke((string)CipherHelper.ScratchText12, string.Empty, JuniperHolder.Secondary);
			if (flag2)
			{
				CipherHelper.ScratchText12 = "";
			}
			return (string)CipherHelper.ScratchText12;
		}

		private static string ReadFallbackValue()
		{
			bool flag = !CipherHelper.ScratchFlag13;
			if (flag)
			{
				CipherHelper.ScratchText13 = CipherHelper.GetHeaderTable();
				CipherHelper.ScratchFlag13 = true;
			}
			return (string)CipherHelper.ScratchText13;
		}
	}
}
