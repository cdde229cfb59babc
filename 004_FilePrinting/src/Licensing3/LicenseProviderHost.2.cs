/*
 * Thin static wrappers that take loosely typed object arguments, cast them to a concrete type
 * (string, Form, RegistryKey, ArrayList, AppDomain, Process and others), and forward to one
 * framework call or to a CipherHelper, LicenseStore or StringTable member, returning the result as
 * object. A caller must pass values of the expected runtime type, or the cast throws
 * InvalidCastException before any work is done. The nested XorShiftRandom keeps four 32-bit state
 * words that every draw advances one step. The other nested types are a class marked with this
 * host as its license provider and a License subclass with two object fields.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Licensing3
{
	internal partial class LicenseProviderHost : LicenseProvider
	{
		internal static DialogResult ShowFormDialog(object form)
		{
			// ShowDialog is modal, so this blocks until the form is closed and then returns how it
			// was closed.
			return ((Form)form).ShowDialog();
		}

		internal static object GetFolderPath(Environment.SpecialFolder folder)
		{
			return Environment.GetFolderPath(folder);
		}

		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		internal static object CreateDirectory(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		internal static object GetCurrentAppDomain()
		{
			return AppDomain.CurrentDomain;
		}

		internal static object GetAppBaseDirectory(object domain)
		{
			return ((AppDomain)domain).BaseDirectory;
		}

		internal static int ArrayListAdd(object list, object value)
		{
			// ArrayList.Add returns the zero-based index the value was stored at, not the new
			// count.
			return ((ArrayList)list).Add(value);
		}

		internal static object GetAppDomainSetup(object domain)
		{
			return ((AppDomain)domain).SetupInformation;
		}

		internal static object GetPrivateBinPath(object setup)
		{
			return ((AppDomainSetup)setup).PrivateBinPath;
		}

		internal static object GetAppDomainData(object domain, object name)
		{
			return ((AppDomain)domain).GetData((string)name);
		}

		internal static object ArrayListItem(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		internal static int ArrayListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		internal static object GetDirectoryName(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		internal static object GetAssemblyLocation(object assembly)
		{
			return ((Assembly)assembly).Location;
		}

		internal static bool StringStartsWith(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		internal static int StringIndexOf(object text, object value)
		{
			// Returns -1 when the value is not found; the string overload compares using the
			// current culture.
			return ((string)text).IndexOf((string)value);
		}

		internal static object SubstringRange(object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException if startIndex plus length runs past the end of
			// the string.
			return ((string)text).Substring(startIndex, length);
		}

		internal static object StringReplace(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static object ParseEnum(Type enumType, object value, bool ignoreCase)
		{
			// Enum.Parse throws ArgumentException when the text matches no member name or number
			// of enumType.
			return Enum.Parse(enumType, (string)value, ignoreCase);
		}

		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		internal static int StringLastIndexOf(object text, object value)
		{
			// Returns -1 when the value does not occur.
			return ((string)text).LastIndexOf((string)value);
		}

		/// <summary>
		/// Disposing the timer stops further callbacks from being queued.
		/// </summary>
		internal static void DisposeTimer(object timer)
		{
			((System.Threading.Timer)timer).Dispose();
		}

		internal static void InitializeLicensing()
		{
			Licensing.CipherHelper.RuntimeHelper.ResetPolynomial();
		}

		internal static object GetEncodedBytes(object holder)
		{
			return ((Licensing.CipherHelper.BufferHolder)holder).GetKeyBytes();
		}

		internal static object LookupLicenseKey(object value)
		{
			return Licensing.CipherHelper.DecompressToString(value);
		}

		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// OpenSubKey returns null when the subkey does not exist, so callers must check before
		/// casting the result back.
		/// </summary>
		internal static object OpenRegistrySubKey(object key, object name, bool writable)
		{
			return ((RegistryKey)key).OpenSubKey((string)name, writable);
		}

		internal static object ResolveLicenseInfo(object value)
		{
			return Licensing.CipherHelper.RuntimeHelper.ComputeHashString(value);
		}

		internal static object ToBase64(object bytes)
		{
			return Convert.ToBase64String((byte[])bytes);
		}

		internal static void WriteBytes(object holder, object bytes)
		{
			((Licensing.CipherHelper.BufferHolder)holder).SetKeyBytes((byte[])bytes);
		}

		internal static int RandomNextIntBelow(object random, int upperBound)
		{
			return ((XorShiftRandom)random).NextIntBelow(upperBound);
		}

		internal static object GetSubKeyNames2(object key)
		{
			return ((RegistryKey)key).GetSubKeyNames();
		}

		internal static object GetLicenseState()
		{
			return Licensing.CipherHelper.ColorConverter.DecodeConfigText();
		}

		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		internal static object ComputeLicenseHash(object value)
		{
			return Licensing.CipherHelper.ComputeSha256Hex(value);
		}

		internal static object GetRegistryValue(object key, object name)
		{
			// GetValue returns null when no value with this name exists under the key.
			return ((RegistryKey)key).GetValue((string)name);
		}

		internal static object LoadLicenseFile(object value)
		{
			return Licensing.CipherHelper.ConvertToString(value);
		}

		internal static void SetRegistryValue(object key, object name, object value)
		{
			((RegistryKey)key).SetValue((string)name, value);
		}

		internal static DateTime GetLicenseDate(object value)
		{
			return Licensing.CipherHelper.DecodeDateTime(value);
		}

		internal static object GetLicenseData(object value)
		{
			return Licensing.CipherHelper.DecodeChunkedText(value);
		}

		internal static int ParseInt(object value)
		{
			// Convert.ToInt32 turns a null string into 0 but throws FormatException for text that
			// is not an integer.
			return Convert.ToInt32((string)value);
		}

		internal static int AbsoluteValue(int value)
		{
			// Math.Abs throws OverflowException for int.MinValue, which has no positive int
			// counterpart.
			return Math.Abs(value);
		}

		internal static decimal IntToDecimal(int value)
		{
			return (decimal)value;
		}

		internal static int DecimalToInt(decimal value)
		{
			// The cast truncates toward zero, so 2.9m becomes 2 and -2.9m becomes -2, and it
			// throws OverflowException outside the int range.
			return (int)value;
		}

		internal static bool DecimalGreaterThan(decimal left, decimal right)
		{
			return left > right;
		}

		internal static object FormatLicenseDate(DateTime date)
		{
			return Licensing.CipherHelper.EncodeDateTime(date);
		}

		internal static object CreateRegistrySubKey(object key, object name)
		{
			return ((RegistryKey)key).CreateSubKey((string)name);
		}

		internal static object OpenRegistryKey(object key, object name)
		{
			return ((RegistryKey)key).OpenSubKey((string)name);
		}

		internal static int RegistryValueCount(object key)
		{
			return ((RegistryKey)key).ValueCount;
		}

		internal static object GetRegistryValueNames(object key)
		{
			return ((RegistryKey)key).GetValueNames();
		}

		internal static void CloseRegistryKey(object key)
		{
			((RegistryKey)key).Close();
		}

		internal static int CompareDates(DateTime first, DateTime second)
		{
			// Negative when first is earlier, zero when equal, positive when first is later.
			return DateTime.Compare(first, second);
		}

		internal static object GetCurrentProcess()
		{
			return Process.GetCurrentProcess();
		}

		internal static object GetProcessName(object process)
		{
			return ((Process)process).ProcessName;
		}

		internal static object GetProcessesByName(object name)
		{
			return Process.GetProcessesByName((string)name);
		}

		internal static object FromBase64(object text)
		{
			// Throws FormatException when the text is not valid Base64.
			return Convert.FromBase64String((string)text);
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static object InvokeConstructor(object constructor, object parameters)
		{
			// Any exception thrown by the constructor itself reaches the caller wrapped in
			// TargetInvocationException.
			return ((ConstructorInfo)constructor).Invoke((object[])parameters);
		}

		internal static void SetLicenseFlag(bool value)
		{
			LicenseStore.LicenseInfo.SetFlag(value);
		}

		internal static object EvaluateLicenseFlags(bool first, bool second, bool third, bool fourth)
		{
			return Licensing.CipherHelper.ColorConverter.LoadQuaternary(first, second, third, fourth);
		}

		internal static void ApplyLicenseData(object data)
		{
			LicenseStore.LicenseInfo.ApplyData(data);
		}

		internal static void SetLicenseHardwareId(object hardwareId)
		{
			LicenseStore.LicenseInfo.License_HardwareID = hardwareId;
		}

		internal static object GetLicenseInfo()
		{
			return LicenseStore.LicenseInfo.GetInfo();
		}

		internal static void ClearSortedList(object list)
		{
			((SortedList)list).Clear();
		}

		internal static object GetHashtableEnumerator(object table)
		{
			return ((Hashtable)table).GetEnumerator();
		}

		internal static object GetDictionaryEntryKey(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Key;
		}

		internal static object GetDictionaryEntryValue(object enumerator)
		{
			return ((IDictionaryEnumerator)enumerator).Value;
		}

		internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void MonitorExit(object lockObject)
		{
			// The calling thread must hold the lock on lockObject, otherwise Monitor.Exit throws
			// SynchronizationLockException.
			Monitor.Exit(lockObject);
		}

		internal static void SetLicenseEnabled(bool value)
		{
			LicenseStore.LicenseInfo.SetEnabled(value);
		}

		internal static void SetLicenseLimit(int value)
		{
			LicenseStore.LicenseInfo.SetLimit(value);
		}

		internal static void ApplyLicenseRecord(Licensing2.LicenseLimit record)
		{
			LicenseStore.LicenseInfo.ApplyRecord(record);
		}

		internal static void SetLicenseCount(int value)
		{
			LicenseStore.LicenseInfo.SetCount(value);
		}

		internal static void SetLicenseTrial(bool value)
		{
			LicenseStore.LicenseInfo.SetTrial(value);
		}

		internal static void SetLicenseValid(bool value)
		{
			LicenseStore.LicenseInfo.SetValid(value);
		}

		internal static void SetLicenseExpiry(DateTime value)
		{
			LicenseStore.LicenseInfo.SetExpiry(value);
		}

		internal static void SetLicenseActivated(bool value)
		{
			LicenseStore.LicenseInfo.SetActivated(value);
		}

		internal static void SetLicenseLevel(int value)
		{
			LicenseStore.LicenseInfo.SetLevel(value);
		}

		internal static void SetLicenseVersion(int value)
		{
			LicenseStore.LicenseInfo.SetVersion(value);
		}

		internal static void SetLicenseOffline(bool value)
		{
			LicenseStore.LicenseInfo.SetOffline(value);
		}

		internal static void SetLicenseSeats(int value)
		{
			LicenseStore.LicenseInfo.SetSeats(value);
		}

		internal static void SetLicenseOwner(object owner)
		{
			LicenseStore.LicenseInfo.SetOwner(owner);
		}

		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		internal static object ToUpperText(object text)
		{
			// ToUpper uses the current culture's casing rules.
			return ((string)text).ToUpper();
		}

		internal static object GetFullPath(object path)
		{
			return Path.GetFullPath((string)path);
		}

		internal static object GetFileName(object path)
		{
			return Path.GetFileName((string)path);
		}

		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		internal static object StartProcessWithArgs(object fileName, object arguments)
		{
			return Process.Start((string)fileName, (string)arguments);
		}

		internal static bool ReturnsTrue()
		{
			// Comparing null with null is always true, so this returns true on every call.
			return null == null;
		}

		internal static object ReturnsNull()
		{
			return null;
		}

		/// <summary>
		/// Xorshift generator with a 128-bit state held in x, y, z and w; each draw shifts the
		/// words down one place and builds a new w from the old x and w.
		/// </summary>
		internal sealed class XorShiftRandom
		{
			private uint x;

			private uint y;

			private uint z;

			private uint w;

			/// <summary>
			/// Holds the rest of the last drawn word for NextBool, which uses one bit per call.
			/// </summary>
			private uint bitBuffer;

			/// <summary>
			/// Number of bits of bitBuffer already used; the value 32 means the buffer is empty and
			/// the next NextBool must draw a new word.
			/// </summary>
			private int bitCount;

			public XorShiftRandom()
			{
				bitCount = 32;
				// Seeding from the tick count means two instances made within the same tick give
				// the same sequence.
				SeedState(Environment.TickCount);
			}

			public XorShiftRandom(int seed)
			{
				bitCount = 32;
				SeedState(seed);
			}

			public void SeedState(int seed)
			{
				// Only x depends on the seed; y, z and w start at fixed values, so the same seed
				// always gives the same sequence.
				x = (uint)seed;
				y = 842502087u;
				z = 3579807591u;
				w = 273326509u;
			}

			public uint NextUInt()
			{
				// t mixes the oldest word, then x, y and z each take the next word's value, and
				// the new w combines t with the old w.
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				return w = w ^ (w >> 19) ^ (t ^ (t >> 8));
			}

			public int NextInt()
			{
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				// Masking with int.MaxValue clears the sign bit, so the result runs from 0 to
				// int.MaxValue.
				return int.MaxValue & (int)w;
			}

			public int NextIntBelow(int upperBound)
			{
				// An upperBound of 0 is allowed and always yields 0.
				if (upperBound < 0)
				{
					throw new ArgumentOutOfRangeException((string)GetLocalizedString(39478), upperBound, (string)GetLocalizedString(39502));
				}
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				// The factor is 1/2^31, which scales the 31-bit value into [0, 1) before
				// multiplying; for example, a masked w of 2^30 with upperBound 10 gives 0.5 * 10 =
				// 5, and the result never reaches upperBound.
				return (int)(4.656612873077393E-10 * (double)(int.MaxValue & (int)w) * (double)upperBound);
			}

			public int NextIntRange(int lowerBound, int upperBound)
			{
				if (lowerBound > upperBound)
				{
					throw new ArgumentOutOfRangeException((string)GetLocalizedString(39478), upperBound, (string)GetLocalizedString(39550));
				}
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				int range = upperBound - lowerBound;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				// A negative range means upperBound - lowerBound overflowed int, e.g. lowerBound
				// -2000000000 and upperBound 2000000000.
				if (range < 0)
				{
					// In the overflow case the full 32-bit w is scaled by 1/2^32 and multiplied by
					// the difference computed in long, which cannot overflow.
					return lowerBound + (int)(2.3283064365386963E-10 * (double)w * (double)((long)upperBound - (long)lowerBound));
				}
				// For example, lowerBound 5 and upperBound 15 give range 10, so the result lies in
				// [5, 15).
				return lowerBound + (int)(4.656612873077393E-10 * (double)(int.MaxValue & (int)w) * (double)range);
			}

			public double NextDouble()
			{
				uint t = x ^ (x << 11);
				x = y;
				y = z;
				z = w;
				w = w ^ (w >> 19) ^ (t ^ (t >> 8));
				// Result lies in [0, 1) in steps of 1/2^31.
				return 4.656612873077393E-10 * (double)(int.MaxValue & (int)w);
			}

			public void NextBytes(byte[] buffer)
			{
				// Works on local copies of the state and writes them back once at the end.
				uint localX = x;
				uint localY = y;
				uint localZ = z;
				uint localW = w;
				uint t;
				int index = 0;
				// Each step writes one new word as four bytes, lowest byte first, while at least
				// four bytes remain.
				while (index < buffer.Length - 3)
				{
					t = localX ^ (localX << 11);
					localX = localY;
					localY = localZ;
					localZ = localW;
					localW = localW ^ (localW >> 19) ^ (t ^ (t >> 8));
					buffer[index++] = (byte)(localW & 255u);
					buffer[index++] = (byte)((localW & 65280u) >> 8);
					buffer[index++] = (byte)((localW & 16711680u) >> 16);
					buffer[index++] = (byte)((localW & 4278190080u) >> 24);
				}
				// For a 6-byte buffer the loop fills bytes 0 to 3, then this block draws one more
				// word and uses only its two low bytes, dropping the rest.
				if (index < buffer.Length)
				{
					t = localX ^ (localX << 11);
					localX = localY;
					localY = localZ;
					localZ = localW;
					localW = localW ^ (localW >> 19) ^ (t ^ (t >> 8));
					buffer[index++] = (byte)(localW & 255u);
					if (index < buffer.Length)
					{
						buffer[index++] = (byte)((localW & 65280u) >> 8);
						if (index < buffer.Length)
						{
							buffer[index++] = (byte)((localW & 16711680u) >> 16);
							if (index < buffer.Length)
							{
								buffer[index] = (byte)((localW & 4278190080u) >> 24);
							}
						}
					}
				}
				x = localX;
				y = localY;
				z = localZ;
				w = localW;
			}

			public bool NextBool()
			{
				// A full buffer is refilled from a new word, and its lowest bit is returned first.
				if (bitCount == 32)
				{
					uint t = x ^ (x << 11);
					x = y;
					y = z;
					z = w;
					w = w ^ (w >> 19) ^ (t ^ (t >> 8));
					bitBuffer = w;
					bitCount = 1;
					return (bitBuffer & 1u) == 1u;
				}
				bitCount++;
				// Later calls shift the buffer right and test the new lowest bit, so one word
				// serves 32 calls.
				return ((bitBuffer = (bitBuffer >> 1)) & 1u) == 1u;
			}

			internal static int GetTickCount()
			{
				return Environment.TickCount;
			}

			/// <summary>
			/// Looks up the exception text by numeric id in Localization.StringTable.
			/// </summary>
			internal static object GetLocalizedString(int id)
			{
				return Localization.StringTable.GetString(id);
			}
		}

		/// <summary>
		/// The attribute makes LicenseManager use LicenseProviderHost when a license is requested
		/// for this class.
		/// </summary>
		[LicenseProvider(typeof(LicenseProviderHost))]
		private class LicenseValidator
		{
			private void Validate()
			{
				ValidateType(typeof(LicenseProviderHost));
			}

			internal static void ValidateType(Type type)
			{
				// LicenseManager.Validate throws LicenseException when no valid license can be
				// granted for the type.
				LicenseManager.Validate(type);
			}
		}

		private partial class ProductLicense : License
		{
			private object licenseProvider;

			private object licenseKey;
		}
	}
}
