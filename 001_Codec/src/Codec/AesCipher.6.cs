/*
 * Lazily reads and caches several machine-derived strings, mostly by enumerating WMI management
 * class instances through helper calls. Each reader checks its loaded flag, computes its value
 * once, stores it in a static field and then sets the flag, so later calls return the cached
 * result even when the first attempt failed. Failures are swallowed at both the per-instance and
 * whole-query level rather than propagated. ReadFormattedFileValue and ReadCompositeIdentifier
 * both start from GetCachedSourceText, so they share its single cached source value.
 */
using System.Security.Cryptography;
using System.Resources;
using System.IO.Compression;
using System.Windows.Forms;
using System.Management;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.ComponentModel.Design;

namespace Codec
{
	sealed partial class AesCipher
	{
		static string ReadWmiPrimaryValue()
		{
			// The flag is set even when the query throws, so a failed lookup is never retried and
			// the empty text stays cached.
			if (!A30RpecWVK)
			{
				string text = string.Empty;
				try
				{
					ManagementClass managementClass = new ManagementClass(AesProvider.StringTable.L3hoFlcqP6(1504));
					foreach (ManagementObject instance in InstanceHolder071.RLWHL8tkB(managementClass, InstanceHolder071.Slot1))
					{
						if (text != string.Empty)
						{
							continue;
						}
						try
						{
							// If any step here throws, the inner catch skips this instance and the
							// text keeps its value from before the failing step.
							text = InstanceHolder087.RLWHL8tkB(InstanceHolder089.RLWHL8tkB(InstanceHolder110.RLWHL8tkB(instance, InstanceHolder110.Slot1), AesProvider.StringTable.L3hoFlcqP6(1234), InstanceHolder089.Slot1), InstanceHolder087.Slot1);
							text = InstanceHolder035.RLWHL8tkB(text, InstanceHolder035.Slot5);
							// A nonzero result from this check keeps the text and ends the scan;
							// otherwise the text is reset to empty so the next instance is tried.
							if (InstanceHolder116.RLWHL8tkB(text, InstanceHolder116.Slot2) != 0)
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
				catch
				{
				}
				RpXRErumHo = text;
				A30RpecWVK = true;
			}
			return RpXRErumHo;
		}

		static string ReadWmiSecondaryValue()
		{
			if (!CachedText09Loaded)
			{
				try
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass(AesProvider.StringTable.L3hoFlcqP6(1546));
					ManagementObjectCollection instances = InstanceHolder071.RLWHL8tkB(managementClass, InstanceHolder071.Slot1);
					foreach (ManagementObject instance in instances)
					{
						if (text != string.Empty)
						{
							break;
						}
						try
						{
							// An instance qualifies only when the boolean read under key 1616 is
							// present and true and the value under key 1638 is present. The loop
							// stops at the first instance that leaves the text non-empty.
							if (InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1616), InstanceHolder101.Slot1) != null
								&& (bool)InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1616), InstanceHolder101.Slot1)
								&& InstanceHolder101.RLWHL8tkB(instance, AesProvider.StringTable.L3hoFlcqP6(1638), InstanceHolder101.Slot1) != null)
							{
								text = InstanceHolder035.RLWHL8tkB(InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1638), InstanceHolder101.Slot1), InstanceHolder035.Slot5);
								text = InstanceHolder026.RLWHL8tkB(text, AesProvider.StringTable.L3hoFlcqP6(1662), "", InstanceHolder026.Slot1);
							}
						}
						catch
						{
						}
					}
					// This is reached only if the enumeration completes. The loaded flag below is
					// set either way, so an outer failure is not retried.
					CachedText09 = text;
				}
				catch
				{
				}
				CachedText09Loaded = true;
			}
			return CachedText09;
		}

		static string ReadWmiListValues()
		{
			if (!CachedText10Loaded)
			{
				try
				{
					string text = AesCipher.MacAddressReader.SoTpenvUap();
					// The WMI scan is a fallback, used only when the check on the reader's result
					// returns 0. Otherwise that result is cached unchanged.
					if (InstanceHolder116.RLWHL8tkB(text, InstanceHolder116.Slot2) == 0)
					{
						text = string.Empty;
						ManagementClass managementClass = new ManagementClass((string)BoxConstant(1546));
						ManagementObjectCollection instances = InstanceHolder071.RLWHL8tkB(managementClass, InstanceHolder071.Slot1);
						foreach (ManagementObject instance in instances)
						{
							if (text != string.Empty)
							{
								break;
							}
							try
							{
								if (InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1616), InstanceHolder101.Slot1) != null
									&& (bool)InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1616), InstanceHolder101.Slot1)
									&& InstanceHolder101.RLWHL8tkB(instance, AesProvider.StringTable.L3hoFlcqP6(1638), InstanceHolder101.Slot1) != null)
								{
									// Unlike the secondary reader, an instance is taken only when
									// its transformed value also passes the nonzero check. An
									// instance that fails this check leaves the text empty, so the
									// scan goes on.
									if (InstanceHolder116.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1638), InstanceHolder101.Slot1), InstanceHolder035.Slot5), InstanceHolder116.Slot2) > 0)
									{
										text = InstanceHolder035.RLWHL8tkB(InstanceHolder035.RLWHL8tkB(InstanceHolder101.RLWHL8tkB(instance, (string)BoxConstant(1638), InstanceHolder101.Slot1), InstanceHolder035.Slot5), InstanceHolder035.Slot4);
										text = InstanceHolder026.RLWHL8tkB(text, (string)BoxConstant(1662), "", InstanceHolder026.Slot1);
									}
								}
							}
							catch
							{
							}
						}
					}
					qNuRBOsifD = text;
				}
				catch
				{
				}
				CachedText10Loaded = true;
			}
			return qNuRBOsifD;
		}

		static string ReadFormattedFileValue()
		{
			if (!CachedText11Loaded)
			{
				try
				{
					// Combines the shared source text and the fifth value with string-table entry
					// 916 in a single helper call.
					CachedText11 = InstanceHolder120.RLWHL8tkB(GetCachedSourceText(), AesProvider.StringTable.L3hoFlcqP6(916), (string)GetFifthValue(), InstanceHolder120.Slot1);
				}
				catch
				{
				}
				CachedText11Loaded = true;
			}
			return CachedText11;
		}

		static string ReadCompositeIdentifier()
		{
			if (!CachedText12Loaded)
			{
				try
				{
					// String-table entry 916 sits between each pair of pieces, giving the order
					// source, entry, fifth value, entry, sixth value before the helper combines
					// them.
					string[] array3 = new string[5]
					{
				GetCachedSourceText(),
				(string)BoxConstant(916),
				(string)GetFifthValue(),
				(string)BoxConstant(916),
				(string)GetSixthValue()
					};
					CachedText12 = InstanceHolder058.RLWHL8tkB(array3, InstanceHolder058.Slot1);
				}
				catch
				{
				}
				CachedText12Loaded = true;
			}
			return CachedText12;
		}

		static string GetCachedSourceText()
		{
			if (!CachedText13Loaded)
			{
				CachedText13 = QueryManagementValue2();
			}
			// Because the flag is set after the branch, the source query runs at most once, and
			// setting the flag again on later calls has no effect.
			CachedText13Loaded = true;
			return CachedText13;
		}
	}
}
