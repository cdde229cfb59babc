/*
 * A table-driven 32-bit checksum is built from a polynomial, and text is hashed by encoding it to
 * bytes and running those bytes through that checksum. A separate store parses an array of lines
 * into a key/value table. The checksum table is built once, by the first SetPolynomial call, and
 * ComputeHash refuses input until that has happened. The ConfigStore constructor tracks a pending
 * key across lines, so a key on one line can take its value from the next line.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Licensing {
#pragma warning disable 1591
internal sealed partial class CipherHelper {
	internal sealed partial class BufferHolder {
		internal static object GetResource(int a) {
			return Localization.StringTable.GetString(a);
		}

		internal static void Initialize() {
			Localization.StringTable.Initialize();
		}
	}

	internal sealed class RuntimeHelper {
		/// <summary>
		/// Holds 256 entries, one per byte value, and stays all zero until SetPolynomial fills it.
		/// </summary>
		private static uint[] table;

		private static uint polynomial;

		private static bool tableReady;

		internal static object instance;

		private RuntimeHelper() {
			InitializeRuntime();
			InitializeBootstrap();
		}

		/// <summary>
		/// The table is allocated and the default polynomial stored, but tableReady stays false, so
		/// ComputeHash throws until some call reaches SetPolynomial.
		/// </summary>
		static RuntimeHelper() {
			InitializeRuntime();
			InitializeBootstrap();
			table = new uint[256];
			polynomial = 3988292384u;
		}

		[SpecialName]
		public static bool IsTableReady() {return tableReady;}

		[CLSCompliant(false)]
		public static uint Polynomial {
			get {return polynomial; }
		}

		[CLSCompliant(false)]
		public static void SetPolynomial(uint a) {
			// Only the first call builds the table. Later calls, including those made through
			// ResetPolynomial, AppendInt and AppendLong, return here and leave both polynomial and
			// table unchanged.
			if (tableReady) {
				return;
			}
			polynomial = a;
			// Each entry shifts its byte right eight times, XORing in the polynomial whenever a 1
			// bit drops out. For example, c = 128 reaches 1 after seven plain shifts, and the
			// eighth step gives 0 ^ polynomial, so table[128] equals polynomial.
			for (uint c = 0; c < 256u; c++) {
				uint e = c;
				for (uint d = 8; d > 0; d--) {
					if ((e & 1u) == 0u) {
						e >>= 1;
					} else {
						e = (e >> 1) ^ polynomial;
					}
				}
				table[c] = e;
			}
			tableReady = true;
		}

		public static void AppendInt(int a) {
			byte[] c = HarborHolder.Invoke(a, HarborHolder.Instance);
			uint e = SingletonHolder099.Invoke(c, 0, SingletonHolder099.Instance);
			ApplyPolynomial(e);
		}

		public static void AppendLong(long a) {
			// Only the low 32 bits are kept. For example, 0x100000005 becomes 5.
			uint d = unchecked((uint)(a & 4294967295L));
			ApplyPolynomial(d);
		}

		public static void ResetPolynomial() {ApplyPolynomial(3988292384u);}

		public static byte[] ComputeHash(object a) {
			if (!tableReady) {
				throw new InvalidOperationException((string)GetResourceString(27290));
			}
			uint e = (uint)((Array)a).Length;
			// The register starts at all ones. For empty input the loop never runs and d becomes
			// 0.
			uint g = uint.MaxValue;
			for (uint f = 0; f < e; f++) {
				// Each byte is XORed with the register's low byte to pick a table entry, which is
				// XORed into the register shifted right by 8.
				g = (g >> 8) ^ table[((byte[])a)[f] ^ (g & 255u)];
			}
			uint d = g ^ uint.MaxValue;
			return SingletonHolder024.Invoke(d, SingletonHolder024.Instance);
		}

		public static byte[] ComputeHashBytes(object a) {return (byte[])HashTextInternal(a, SingletonHolder019.Invoke(SingletonHolder019.Instance02));}

		public static string ComputeHashString(object a) {
			string c = "";
			byte[] d = HashTextWithEncoding(a, SingletonHolder019.Invoke(SingletonHolder019.Instance02));
			for (int e = 0; e < d.Length; e++) {
				// Each hash byte is formatted and appended in order, so an empty hash would yield
				// "".
				c = StringJoiner.Invoke(c, ArrayElementAccess.Invoke(ref d[e], (string)GetResourceString(25682), ArrayElementAccess.Instance), StringJoiner.Instance);
			}
			return c;
		}

		public static byte[] HashTextWithEncoding(object a, object c) {
			byte[] e = SingletonHolder102.Invoke(c, (string)a, SingletonHolder102.Instance);
			return ComputeHash(e);
		}

		internal static void InitializeRuntime() {
			Localization.StringTable.Initialize();
		}

		internal static void InitializeBootstrap() {
			Bootstrapper.Initializer.Run();
		}

		internal static bool IsInstanceNull() {return instance == null;}

		internal static CipherHelper.RuntimeHelper GetInstance() {return (CipherHelper.RuntimeHelper)instance;}

		internal static void ApplyPolynomial(uint a) {
			SetPolynomial(a);
		}

		internal static object GetResourceString(int a) {
			return Localization.StringTable.GetString(a);
		}

		internal static object HashTextInternal(object a, object c) {
			return HashTextWithEncoding(a, c);
		}
	}

	[DefaultMember("Item")]
	internal sealed class ConfigStore {
		private object entries;

		internal static object instance;

		/// <summary>
		/// Each line is split into at most three parts, and the part count decides the case. Every
		/// write to entries happens only when the StringChecker test on the key returns false.
		/// </summary>
		public ConfigStore(string[] a) {
			InitializeProxy();
			Bootstrapper.Initializer.Run();
			entries = new Hashtable();
			Regex c = new Regex((string)LoadString(27460), RegexOptions.Compiled);
			Regex d = new Regex(Localization.StringTable.GetString(27492), RegexOptions.Compiled);
			// Holds a key whose value is expected on a following line. It is null when no key is
			// waiting.
			string e = null;
			string[] i = a;
			for (int l = 0; l < i.Length; l++) {
				string o = i[l];
				string[] f = FjordHolder.Invoke(c, o, 3, FjordHolder.Instance);
				// Any other part count, such as 0, leaves the pending key and entries untouched.
				switch (f.Length) {
					// A one-part line is taken as the value for the waiting key, after the d regex
					// replacement. With no waiting key, the line is ignored.
					case 1:
						if (e != null) {
							if (!StringChecker.Invoke(entries, e, StringChecker.Instance)) {
								f[0] = SingletonHolder094.Invoke(d, f[0], (string)LoadString(27530), SingletonHolder094.Instance02);
								SingletonHolder010.Invoke(entries, e, f[0], SingletonHolder010.Instance03);
							}
							e = null;
						}
						break;
					// A new key replaces the waiting one, so the old key is first stored with the
					// default value.
					case 2:
						if (e != null && !StringChecker.Invoke(entries, e, StringChecker.Instance)) {
							SingletonHolder010.Invoke(entries, e, LoadString(27538), SingletonHolder010.Instance03);
						}
						e = f[1];
						break;
					// The key and its value share one line, so nothing is left pending.
					case 3:
						if (e != null && !StringChecker.Invoke(entries, e, StringChecker.Instance)) {
							SingletonHolder010.Invoke(entries, e, LoadString(27538), SingletonHolder010.Instance03);
						}
						e = f[1];
						if (!StringChecker.Invoke(entries, e, StringChecker.Instance)) {
							f[2] = SingletonHolder094.Invoke(d, f[2], (string)LoadString(27530), SingletonHolder094.Instance02);
							SingletonHolder010.Invoke(entries, e, f[2], SingletonHolder010.Instance03);
						}
						e = null;
						break;
				}
			}
			// A key still waiting after the last line gets the default value.
			if (e != null && !StringChecker.Invoke(entries, e, StringChecker.Instance)) {
				SingletonHolder010.Invoke(entries, e, LoadString(27538), SingletonHolder010.Instance03);
			}
		}

		[SpecialName]
		public string GetEntry(string a) {return (string)MapleHolder.Invoke(entries, a, MapleHolder.Instance);}

		internal static void InitializeProxy() {
			Localization.StringTable.Initialize();
		}

		internal static object LoadString(int a) {
			return Localization.StringTable.GetString(a);
		}

		internal static bool IsInstanceNull() {return instance == null;}

		internal static CipherHelper.ConfigStore GetInstance() {return (CipherHelper.ConfigStore)instance;}
	}

}
#pragma warning restore 1591
}
