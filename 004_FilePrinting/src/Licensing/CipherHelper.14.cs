/*
 * Turns byte arrays and strings into one another around CipherHelper's instance stream routines.
 * Most static methods follow the same path. They build a byte array from the input, either one
 * byte per element or one byte per three-character slice. They pass that array over its full range
 * with a new MemoryStream to GraniteHolder, then give SingletonHolder085 offset 0. Finally they
 * hand the stream to ReadEntry, ReadEntryBlock, DecryptBlock or EncryptBlock on a fresh
 * CipherHelper and turn the returned bytes back into text. The remaining internal helpers forward
 * one call each to other types or to CurrentState.
 */
using System;
using System.IO;
using System.Management;

namespace Licensing {
	internal sealed partial class CipherHelper
	{
		public string DecodeEmbeddedText()
		{
			// Each byte from BuildReport is formatted with string-table literal 26446 and appended
			// in order, so an empty array yields "".
			byte[] array = BuildReport();
			string text = "";
			for (int num = 0; num < array.Length; num++)
			{
				text = StringJoiner.ryXGpoxEI(text, ArrayElementAccess.ryXGpoxEI(ref array[num], Localization.StringTable.hlkq7NtrdK(26446), ArrayElementAccess.VIxxca49ot), StringJoiner.SXOdwOOXkN);
			}
			return text;
		}

		/// <summary>
		/// Packs four bytes and passes them through DecompressToStringBoxed. Bytes 0 and 1 both
		/// come from the same Instance01 value formatted with literal 26454. Byte 0 uses its slice
		/// at offset 0 and byte 1 its slice at offset 2, each two long, so formatted text "abcd"
		/// splits into "ab" and "cd". That text needs at least four characters.
		/// </summary>
		public static string EncodeDateTime(DateTime dateTime)
		{
			byte[] array = new byte[4];
			int num = SingletonHolder041.ryXGpoxEI(ref dateTime, SingletonHolder041.Instance01);
			array[0] = StoneHolder.ryXGpoxEI(SingletonHolder059.ryXGpoxEI(SingletonHolder002.ryXGpoxEI(ref num, (string)GetLiteral(26454), SingletonHolder002.Instance), 0, 2, SingletonHolder059.Instance), StoneHolder.Instance);
			int num2 = SingletonHolder041.ryXGpoxEI(ref dateTime, SingletonHolder041.Instance01);
			array[1] = StoneHolder.ryXGpoxEI(SingletonHolder059.ryXGpoxEI(SingletonHolder002.ryXGpoxEI(ref num2, Localization.StringTable.hlkq7NtrdK(26454), SingletonHolder002.Instance), 2, 2, SingletonHolder059.Instance), StoneHolder.Instance);
			// Bytes 2 and 3 take two other values of dateTime, which DecodeDateTime reads back as
			// the month and day arguments.
			array[2] = JadeHolder.ryXGpoxEI(SingletonHolder041.ryXGpoxEI(ref dateTime, SingletonHolder041.Instance02), JadeHolder.Instance);
			array[3] = JadeHolder.ryXGpoxEI(SingletonHolder041.ryXGpoxEI(ref dateTime, SingletonHolder041.Instance03), JadeHolder.Instance);
			return (string)DecompressToStringBoxed(array);
		}

		public static DateTime DecodeDateTime(object base64string)
		{
			// Integer division drops a trailing one or two characters, so input of length 13 still
			// gives 4 bytes, one per slice at 0, 3, 6 and 9.
			byte[] bytes = new byte[ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService) / 3];
			for (int j = 0; j < ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService) / 3; j++)
			{
				bytes[j] = StoneHolder.ryXGpoxEI(SingletonHolder059.ryXGpoxEI(base64string, j * 3, 3, SingletonHolder059.Instance), StoneHolder.Instance);
			}
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, bytes, 0, bytes.Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			// The array is replaced by ReadEntry's output, which must hold at least four bytes or
			// the indexing below throws.
			bytes = (byte[])ReadEntry(cipherHelper, memoryStream, true);
			// Bytes 0 and 1 are formatted, joined and converted to the year of DateTime(year,
			// month, day), reversing the split in EncodeDateTime. An invalid month or day makes
			// the constructor throw ArgumentOutOfRangeException.
			return new DateTime(SingletonHolder087.ryXGpoxEI(StringJoiner.ryXGpoxEI(ArrayElementAccess.ryXGpoxEI(ref bytes[0], (string)GetLiteral(26462), ArrayElementAccess.VIxxca49ot), ArrayElementAccess.ryXGpoxEI(ref bytes[1], (string)GetLiteral(26462), ArrayElementAccess.VIxxca49ot), StringJoiner.SXOdwOOXkN), SingletonHolder087.Instance02), (int)bytes[2], (int)bytes[3]);
		}

		public static string BytesToString(object Data)
		{
			string text = "";
			// Data must actually be a byte[], otherwise the cast inside the loop throws
			// InvalidCastException.
			for (int num = 0; num < ((Array)Data).Length; num++)
			{
				text = StringJoiner.ryXGpoxEI(text, ArrayElementAccess.ryXGpoxEI(ref ((byte[])Data)[num], Localization.StringTable.hlkq7NtrdK(26446), ArrayElementAccess.VIxxca49ot), StringJoiner.SXOdwOOXkN);
			}
			return text;
		}

		public static string DecompressToString(object raw)
		{
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, (byte[])raw, 0, ((Array)raw).Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			// Whatever ReadEntryBlock returns is formatted byte by byte through BytesToString.
			return BytesToString(ReadEntryBlock(cipherHelper, memoryStream, true));
		}

		public static string EncryptBytesToBase64(object data, object strFileKey)
		{
			// The element count from ServiceRegistry sizes the array, and each element of data
			// becomes one byte through ByteConverter.
			byte[] array = new byte[ServiceRegistry.ryXGpoxEI(data, ServiceRegistry.MetricsService)];
			for (int num = 0; num < ServiceRegistry.ryXGpoxEI(data, ServiceRegistry.MetricsService); num++)
			{
				array[num] = ByteConverter.ryXGpoxEI(HazelHolder.ryXGpoxEI(data, num, HazelHolder.Instance), ByteConverter.zfEcf7y1kP);
			}
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, array, 0, array.Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			byte[] array2 = (byte[])DecryptBlock(cipherHelper, memoryStream, strFileKey, true);
			// Unlike EncryptTextToBase64, the text built from the returned bytes is not returned
			// itself but passed through ComputeSha256Base64.
			return ComputeSha256Base64(VetchHolder.ryXGpoxEI(array2, VetchHolder.Instance));
		}

		public static string EncryptTextToBase64(object data, object strFileKey)
		{
			byte[] array = new byte[ServiceRegistry.ryXGpoxEI(data, ServiceRegistry.MetricsService)];
			for (int num = 0; num < ServiceRegistry.ryXGpoxEI(data, ServiceRegistry.MetricsService); num++)
			{
				array[num] = ByteConverter.ryXGpoxEI(HazelHolder.ryXGpoxEI(data, num, HazelHolder.Instance), ByteConverter.zfEcf7y1kP);
			}
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, array, 0, array.Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			byte[] array2 = (byte[])DecryptBlock(cipherHelper, memoryStream, strFileKey, true);
			// Returns the VetchHolder text of the DecryptBlock output directly, with the same
			// input handling as EncryptBytesToBase64.
			return VetchHolder.ryXGpoxEI(array2, VetchHolder.Instance);
		}

		public static string DecryptFromBase64(object data, object strFileKey)
		{
			byte[] array = SingletonHolder070.ryXGpoxEI((string)data, SingletonHolder070.Instance02);
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, array, 0, array.Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			// The stream built from the SingletonHolder070 conversion of data goes to EncryptBlock
			// with the key.
			byte[] array2 = (byte[])EncryptBlock(cipherHelper, memoryStream, strFileKey, true);
			string text = "";
			for (int num = 0; num < array2.Length; num++)
			{
				// Each byte is cast straight to a char, so every character has a code from 0 to
				// 255.
				text = HyssopHolder.ryXGpoxEI(text, (object)(char)array2[num], HyssopHolder.Instance);
			}
			return text;
		}

		public static string ConvertToString(object base64string)
		{
			byte[] array = new byte[ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService)];
			for (int i = 0; i < ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService); i++)
			{
				array[i] = ByteConverter.ryXGpoxEI(HazelHolder.ryXGpoxEI(base64string, i, HazelHolder.Instance), ByteConverter.zfEcf7y1kP);
			}
			// Builds one byte per element, as the keyed methods do, but skips the key and the
			// stream step and goes to DecompressToStringBoxed.
			return (string)DecompressToStringBoxed(array);
		}

		public static string DecodeChunkedText(object base64string)
		{
			byte[] array = new byte[ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService) / 3];
			for (int i = 0; i < ServiceRegistry.ryXGpoxEI(base64string, ServiceRegistry.MetricsService) / 3; i++)
			{
				array[i] = StoneHolder.ryXGpoxEI(SingletonHolder059.ryXGpoxEI(base64string, i * 3, 3, SingletonHolder059.Instance), StoneHolder.Instance);
			}
			MemoryStream memoryStream = new MemoryStream();
			GraniteHolder.ryXGpoxEI(memoryStream, array, 0, array.Length, GraniteHolder.Instance);
			SingletonHolder085.ryXGpoxEI(memoryStream, 0L, SingletonHolder085.Instance);
			CipherHelper cipherHelper = new CipherHelper();
			// Same slicing and ReadEntry path as DecodeDateTime, but every returned byte is kept
			// and mapped through NettleHolder instead of only the first four.
			array = (byte[])ReadEntry(cipherHelper, memoryStream, true);
			string text = "";
			for (int num2 = 0; num2 < array.Length; num2++)
			{
				text = HyssopHolder.ryXGpoxEI(text, (object)NettleHolder.ryXGpoxEI(array[num2], NettleHolder.Instance), HyssopHolder.Instance);
			}
			return text;
		}

		internal static bool IsStateNull() => CurrentState == null;

		/// <summary>
		/// Returns null when CurrentState is null. A non-null value of another type makes the cast
		/// throw.
		/// </summary>
		internal static CipherHelper GetState() => (CipherHelper)CurrentState;

		internal static void ResetCache()
		{
			Bootstrapper.Initializer.k998bJqzh5uKx();
		}

		internal static object GetDefaultValue()
		{
			return Localization.StringTable.LfJqVCxbf5();
		}

		/// <summary>
		/// Casts its four arguments and forwards the three strings to ConfigNode.SetChild, so
		/// arguments of the wrong type throw InvalidCastException.
		/// </summary>
		internal static void InvokeWmiMethod(object A_0, object A_1, object A_2, object A_3)
		{
			((ConfigNode)A_0).SetChild((string)A_1, (string)A_2, (string)A_3);
		}

		internal static object ReadWmiResult(object A_0)
		{
			return ((ConfigParser)A_0).E2F8Yd7Xh6();
		}

		internal static void SubscribeWmiEvent(object A_0, object A_1)
		{
			((ConfigCollection)A_0).AddNode((ConfigNode)A_1);
		}

		/// <summary>
		/// Wraps DecompressToString so that callers expecting object, such as EncodeDateTime and
		/// ConvertToString, can use it and cast back to string.
		/// </summary>
		internal static object DecompressToStringBoxed(object A_0)
		{
			return DecompressToString(A_0);
		}

		internal static object GetFallbackValue()
		{
			// Returns whatever CollectInventory produces, typed as object.
			return CollectInventory();
		}

		internal static object WrapValue(object A_0)
		{
			return ClientOptions.kIuntcLsc4(A_0);
		}
	}
}
