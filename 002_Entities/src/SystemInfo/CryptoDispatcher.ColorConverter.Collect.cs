using System.Management;

namespace SystemInfo
{
	internal sealed partial class CryptoDispatcher
	{
		internal partial class ColorConverter
		{
			public static void gJcxJLgMKK()
			{
				if (IsClosed)
				{
					return;
				}
				IsClosed = true;

				byte[] hashBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)CreateKeyContainer(), SingletonHolder102.Instance));
				pendingText = ArrayElementAccess.Invoke(ref hashBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
				pendingText = StringJoiner.Invoke((string)pendingText, ArrayElementAccess.Invoke(ref hashBytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
				pendingText = StringTrimmer.Invoke(pendingText, StringTrimmer.Slot16);

				byte[] keyBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)CreateSignatureProvider(), SingletonHolder102.Instance));
				lastError = ArrayElementAccess.Invoke(ref keyBytes[3], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance);
				lastError = StringJoiner.Invoke((string)lastError, ArrayElementAccess.Invoke(ref keyBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
				lastError = StringTrimmer.Invoke(lastError, StringTrimmer.Slot16);

				try
				{
					string text = (string)CreateHashAlgorithm();
					if (text != null && IntComparer.Invoke(text, IntComparer.MetricsService) == 12 && StringCompare.Invoke(text, Localization.StringTable.GetString(26524), StringCompare.Primary))
					{
						byte[] textBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), text, SingletonHolder102.Instance));
						string textKey = ArrayElementAccess.Invoke(ref textBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
						textKey = StringJoiner.Invoke(textKey, ArrayElementAccess.Invoke(ref textBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
						textKey = StringTrimmer.Invoke(textKey, StringTrimmer.Slot16);
						if (!StringChecker.Invoke(allowedEntries, textKey, StringChecker.Instance))
						{
							ArrayOps.Invoke(allowedEntries, textKey, ArrayOps.Instance);
						}
					}
				}
				catch
				{
				}

				try
				{
					ManagementClass managementClass = new ManagementClass((string)GetResourceString(26306));
					ManagementObjectCollection instances = WmiInstanceQuery.Invoke(managementClass, WmiInstanceQuery.Primary);
					ManagementObjectCollection.ManagementObjectEnumerator classEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(instances);
					try
					{
						while (EnumeratorMoveNext.Invoke(classEnumerator, EnumeratorMoveNext.Instance))
						{
							ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(classEnumerator, EnumeratorCurrent.Instance);
							try
							{
								if (WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(26398), WmiPropertyAccessor.Instance) == null)
								{
									continue;
								}
								string propertyText = StringReplacer.Invoke(StringTrimmer.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(26398), WmiPropertyAccessor.Instance), StringConcat.First), StringTrimmer.Slot16), Localization.StringTable.GetString(26422), "", StringReplacer.Instance01);
								if (IntComparer.Invoke(propertyText, IntComparer.MetricsService) != 12 || !StringCompare.Invoke(propertyText, (string)GetResourceString(26524), StringCompare.Primary))
								{
									continue;
								}
								byte[] propertyBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), propertyText, SingletonHolder102.Instance));
								string propertyKey = ArrayElementAccess.Invoke(ref propertyBytes[3], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance);
								propertyKey = StringJoiner.Invoke(propertyKey, ArrayElementAccess.Invoke(ref propertyBytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
								propertyKey = StringTrimmer.Invoke(propertyKey, StringTrimmer.Slot16);
								if (!StringChecker.Invoke(allowedEntries, propertyKey, StringChecker.Instance))
								{
									ArrayOps.Invoke(allowedEntries, propertyKey, ArrayOps.Instance);
								}
							}
							catch
							{
							}
						}
					}
					finally
					{
						if (classEnumerator != null)
						{
							EnumeratorDispose.Invoke(classEnumerator, EnumeratorDispose.Instance02);
						}
						instances.Dispose();
						managementClass.Dispose();
					}
				}
				catch
				{
				}

				try
				{
					byte[] wmiBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), CryptoDispatcher.Rq7iBrefSj(), SingletonHolder102.Instance));
					string wmiKey = ArrayElementAccess.Invoke(ref wmiBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
					wmiKey = StringJoiner.Invoke(wmiKey, ArrayElementAccess.Invoke(ref wmiBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
					wmiKey = StringTrimmer.Invoke(wmiKey, StringTrimmer.Slot16);
					if (!StringChecker.Invoke(SaPyTPjoma, wmiKey, StringChecker.Instance))
					{
						ArrayOps.Invoke(SaPyTPjoma, wmiKey, ArrayOps.Instance);
					}

					byte[] sequenceBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)CreateCipher(), SingletonHolder102.Instance));
					string sequenceKey = ArrayElementAccess.Invoke(ref sequenceBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
					sequenceKey = StringJoiner.Invoke(sequenceKey, ArrayElementAccess.Invoke(ref sequenceBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
					sequenceKey = StringTrimmer.Invoke(sequenceKey, StringTrimmer.Slot16);
					if (!StringChecker.Invoke(SaPyTPjoma, sequenceKey, StringChecker.Instance))
					{
						ArrayOps.Invoke(SaPyTPjoma, sequenceKey, ArrayOps.Instance);
					}

					byte[] iteratorBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), (string)CreateKeyStore(), SingletonHolder102.Instance));
					string iteratorKey = ArrayElementAccess.Invoke(ref iteratorBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
					iteratorKey = StringJoiner.Invoke(iteratorKey, ArrayElementAccess.Invoke(ref iteratorBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
					iteratorKey = StringTrimmer.Invoke(iteratorKey, StringTrimmer.Slot16);
					if (!StringChecker.Invoke(SaPyTPjoma, iteratorKey, StringChecker.Instance))
					{
						ArrayOps.Invoke(SaPyTPjoma, iteratorKey, ArrayOps.Instance);
					}

					try
					{
						ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)GetResourceString(25878));
						ManagementObjectCollection.ManagementObjectEnumerator firstEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetManagementEnumerator(WmiInstanceQuery.Invoke(searcher, WmiInstanceQuery.Tertiary));
						try
						{
							while (EnumeratorMoveNext.Invoke(firstEnumerator, EnumeratorMoveNext.Instance))
							{
								ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(firstEnumerator, EnumeratorCurrent.Instance);
								if (WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25940), WmiPropertyAccessor.Instance) == null)
								{
									continue;
								}
								if (WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25826), WmiPropertyAccessor.Instance) == null)
								{
									continue;
								}
								if (!StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25826), WmiPropertyAccessor.Instance), StringConcat.First), (string)GetResourceString(25856), StringCompare.Primary))
								{
									continue;
								}
								if (!StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25826), WmiPropertyAccessor.Instance), StringConcat.First), (string)GetResourceString(25866), StringCompare.Primary))
								{
									continue;
								}
								bool include = true;
								if (WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(25782), WmiPropertyAccessor.Instance) != null && StringCompare.Invoke(StringConcat.Invoke(WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25782), WmiPropertyAccessor.Instance), StringConcat.First), (string)GetResourceString(25960), StringCompare.Secondary))
								{
									include = false;
								}
								if (!include)
								{
									continue;
								}
								if (WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25994), WmiPropertyAccessor.Instance) == null)
								{
									continue;
								}
								object value = WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25994), WmiPropertyAccessor.Instance);
								if (value == null)
								{
									continue;
								}
								if (StringCompare.Invoke(StringConcat.Invoke(StringConcat.Invoke(value, StringConcat.First), StringConcat.Second), string.Empty, StringCompare.Secondary))
								{
									continue;
								}
								if (HazelHolder.Invoke(StringConcat.Invoke(value, StringConcat.First), 0, HazelHolder.Instance) == BitMaskValues.Invoke(31, BitMaskValues.Instance))
								{
									continue;
								}
								string valueText = StringConcat.Invoke(StringConcat.Invoke(value, StringConcat.First), StringConcat.Second);
								if (IntComparer.Invoke(valueText, IntComparer.MetricsService) <= 0)
								{
									continue;
								}
								byte[] valueBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), valueText, SingletonHolder102.Instance));
								valueText = ArrayElementAccess.Invoke(ref valueBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
								valueText = StringJoiner.Invoke(valueText, ArrayElementAccess.Invoke(ref valueBytes[11], Localization.StringTable.GetString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
								valueText = StringTrimmer.Invoke(valueText, StringTrimmer.Slot16);
								if (!StringChecker.Invoke(SaPyTPjoma, valueText, StringChecker.Instance))
								{
									ArrayOps.Invoke(SaPyTPjoma, valueText, ArrayOps.Instance);
								}
							}
						}
						finally
						{
							if (firstEnumerator != null)
							{
								EnumeratorDispose.Invoke(firstEnumerator, EnumeratorDispose.Instance02);
							}
							searcher.Dispose();
						}

						searcher = new ManagementObjectSearcher((string)GetResourceString(26022));
						ManagementObjectCollection results = WmiInstanceQuery.Invoke(searcher, WmiInstanceQuery.Tertiary);
						ManagementObjectCollection.ManagementObjectEnumerator secondEnumerator = results.GetEnumerator();
						try
						{
							while (EnumeratorMoveNext.Invoke(secondEnumerator, EnumeratorMoveNext.Instance))
							{
								ManagementObject managementObject = (ManagementObject)EnumeratorCurrent.Invoke(secondEnumerator, EnumeratorCurrent.Instance);
								if (WmiPropertyAccessor.Invoke(managementObject, Localization.StringTable.GetString(25994), WmiPropertyAccessor.Instance) == null)
								{
									continue;
								}
								object value = WmiPropertyAccessor.Invoke(managementObject, (string)GetResourceString(25994), WmiPropertyAccessor.Instance);
								if (value == null)
								{
									continue;
								}
								if (StringCompare.Invoke(StringConcat.Invoke(value, StringConcat.First), string.Empty, StringCompare.Secondary))
								{
									continue;
								}
								if (HazelHolder.Invoke(StringConcat.Invoke(value, StringConcat.First), 0, HazelHolder.Instance) == BitMaskValues.Invoke(31, BitMaskValues.Instance))
								{
									continue;
								}
								string valueText = StringReplacer.Invoke(StringConcat.Invoke(StringConcat.Invoke(value, StringConcat.First), StringConcat.Second), (string)GetResourceString(2872), "", StringReplacer.Instance01);
								if (IntComparer.Invoke(valueText, IntComparer.MetricsService) <= 0)
								{
									continue;
								}
								byte[] valueBytes = (byte[])ConvertValue(SingletonHolder102.Invoke(SingletonHolder019.Invoke(SingletonHolder019.Instance01), valueText, SingletonHolder102.Instance));
								valueText = ArrayElementAccess.Invoke(ref valueBytes[3], (string)GetResourceString(25682), ArrayElementAccess.Instance);
								valueText = StringJoiner.Invoke(valueText, ArrayElementAccess.Invoke(ref valueBytes[11], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
								valueText = StringTrimmer.Invoke(valueText, StringTrimmer.Slot16);
								if (!StringChecker.Invoke(SaPyTPjoma, valueText, StringChecker.Instance))
								{
									ArrayOps.Invoke(SaPyTPjoma, valueText, ArrayOps.Instance);
								}
							}
						}
						finally
						{
							if (secondEnumerator != null)
							{
								EnumeratorDispose.Invoke(secondEnumerator, EnumeratorDispose.Instance02);
							}
							results.Dispose();
							searcher.Dispose();
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
			}
		}
	}
}
