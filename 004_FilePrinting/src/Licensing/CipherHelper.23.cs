/*
 * Reads one license node from a ConfigParser and copies its entries into this options object's
 * fields. Most fields are read in their own try block, so a missing or unreadable entry gives that
 * field a fixed default instead of ending the load. Flags go through EbonyHolder.Invoke, whole
 * numbers through SingletonHolder087, and the mode through an enum parse by name. Some steps
 * depend on earlier ones: ShowBorders decides where Data comes from, and Root is refilled last
 * from a pipe-separated list.
 */
using System;
using System.IO;
using System.Management;
using System.Media;
using System.Security.Cryptography;
using Licensing;

namespace Licensing {
	internal sealed partial class CipherHelper {
		internal sealed partial class ClientOptions {
			public void LoadLicense(ConfigParser parser) {
				// This lookup is outside any try, so if it fails, LoadLicense throws before any
				// field is set.
				ConfigNode node = (ConfigNode)VisitLink(parser.GetRoot(), BoxInt(37556));
				try {
					// ShowWatermark is only assigned when the entry exists and has a positive
					// length; an empty entry leaves the field at whatever it held before.
					if (ResolvePath(node, BoxInt(35554)) != null && ServiceRegistry.Invoke(node.GetChildValue(Localization.StringTable.Get(35554)), ServiceRegistry.MetricsService) > 0) {
						ShowWatermark = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(35554)), EbonyHolder.Slot5);
					}
				} catch {
					ShowWatermark = false;
				}
				try {
					if ((object)node.GetChildValue(Localization.StringTable.Get(35596)) != null) {
						// The date is cut from one string: the first four characters are the year,
						// the next two the month and the two after that the day. If the string is
						// too short or any part fails to parse, the empty catch leaves Timestamp
						// unchanged.
						string year = SingletonHolder059.Invoke(ResolvePath(node, BoxInt(35596)), 0, 4, SingletonHolder059.Instance);
						string month = SingletonHolder059.Invoke(ResolvePath(node, BoxInt(35596)), 4, 2, SingletonHolder059.Instance);
						string day = SingletonHolder059.Invoke(ResolvePath(node, BoxInt(35596)), 6, 2, SingletonHolder059.Instance);
						Timestamp = new DateTime(SingletonHolder087.Invoke(year, SingletonHolder087.Instance02), SingletonHolder087.Invoke(month, SingletonHolder087.Instance02), SingletonHolder087.Invoke(day, SingletonHolder087.Instance02));
					}
				} catch {
				}
				((BufferHolder)ActiveReaderState).ParseProtectedKey((string)ResolvePath(node, BoxInt(34380)));
				// The protected-key parse just before this block has no try, so a failure there
				// ends the load with the later fields unset.
				try {
					if (ResolvePath(node, BoxInt(36608)) != null) {
						Flushed = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(36608)), EbonyHolder.Slot5);
					} else {
						Flushed = false;
					}
				} catch {
					Flushed = false;
				}
				try {
					if (ResolvePath(node, BoxInt(35398)) != null) {
						ShowComments = EbonyHolder.Invoke(node.GetChildValue((string)BoxInt(35398)), EbonyHolder.Slot5);
					} else {
						ShowComments = false;
					}
				} catch {
					ShowComments = false;
				}
				try {
					// IncludeHeader, IsTrusted and EnableLogging default to true, both when their
					// entry is absent and when reading it throws.
					if (ResolvePath(node, Localization.StringTable.Get(35436)) != null) {
						IncludeHeader = EbonyHolder.Invoke(node.GetChildValue((string)BoxInt(35436)), EbonyHolder.Slot5);
					} else {
						IncludeHeader = true;
					}
				} catch {
					IncludeHeader = true;
				}
				try {
					if (ResolvePath(node, Localization.StringTable.Get(35474)) != null) {
						IsTrusted = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(35474)), EbonyHolder.Slot5);
					} else {
						IsTrusted = true;
					}
				} catch {
					IsTrusted = true;
				}
				try {
					if (ResolvePath(node, Localization.StringTable.Get(35516)) != null) {
						EnableLogging = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(35516)), EbonyHolder.Slot5);
					} else {
						EnableLogging = true;
					}
				} catch {
					EnableLogging = true;
				}
				try {
					if (ResolvePath(node, BoxInt(36658)) != null) {
						Closed = EbonyHolder.Invoke((string)ResolvePath(node, Localization.StringTable.Get(36658)), EbonyHolder.Slot5);
					} else {
						Closed = false;
					}
				} catch {
					Closed = false;
				}
				try {
					if ((object)node.GetChildValue((string)BoxInt(36712)) != null) {
						// The entry is parsed as a LicenseLimit member name. Any failure, or a
						// missing entry, gives Trial_Days.
						DefaultMode = (Licensing2.LicenseLimit)EnumParser.Invoke(TypeResolver.Invoke(typeof(Licensing2.LicenseLimit).TypeHandle, TypeResolver.Instance), (string)ResolvePath(node, BoxInt(36712)), EnumParser.Instance);
					} else {
						DefaultMode = Licensing2.LicenseLimit.Trial_Days;
					}
				} catch {
					DefaultMode = Licensing2.LicenseLimit.Trial_Days;
				}
				try {
					if (ResolvePath(node, BoxInt(36762)) != null) {
						Index = SingletonHolder087.Invoke(node.GetChildValue((string)BoxInt(36762)), SingletonHolder087.Instance02);
					} else {
						Index = 1;
					}
				} catch {
					Index = 1;
				}
				try {
					if (ResolvePath(node, BoxInt(36394)) != null) {
						ShowAccent = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(36394)), EbonyHolder.Slot5);
					} else {
						ShowAccent = false;
					}
				} catch {
					ShowAccent = false;
				}
				try {
					if (ResolvePath(node, BoxInt(36456)) != null) {
						ShowBorders = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(36456)), EbonyHolder.Slot5);
					} else {
						ShowBorders = true;
					}
				} catch {
					ShowBorders = true;
				}
				// With ShowBorders true, Data comes from a new BufferHolder's key bytes and the
				// stored entry is ignored. With it false, the entry is read outside any try, so a
				// bad value there throws out of LoadLicense.
				if (ShowBorders) {
					Data = new BufferHolder().GetKeyBytes();
				} else {
					Data = SingletonHolder070.Invoke((string)ResolvePath(node, Localization.StringTable.Get(37592)), SingletonHolder070.Instance02);
				}
				try {
					if (ResolvePath(node, BoxInt(36528)) != null) {
						Encrypted = EbonyHolder.Invoke((string)ResolvePath(node, BoxInt(36528)), EbonyHolder.Slot5);
					} else {
						Encrypted = false;
					}
				} catch {
					Encrypted = false;
				}
				try {
					if (ResolvePath(node, BoxInt(36084)) != null) {
						Count = SingletonHolder087.Invoke((string)ResolvePath(node, BoxInt(36084)), SingletonHolder087.Instance02);
					} else {
						Count = 1;
					}
				} catch {
					Count = 1;
				}
				try {
					if (ResolvePath(node, BoxInt(36132)) != null) {
						Level = SingletonHolder087.Invoke((string)ResolvePath(node, Localization.StringTable.Get(36132)), SingletonHolder087.Instance02);
					} else {
						Level = 5;
					}
				} catch {
					Level = 5;
				}
				try {
					// If reading Tag throws, it becomes an empty string.
					Tag = ResolvePath(node, BoxInt(37512));
				} catch {
					Tag = "";
				}
				try {
					// Payload is cleared first, so a missing entry or a failed decode leaves it
					// null.
					Payload = null;
					if ((object)node.GetChildValue((string)BoxInt(37640)) != null) {
						string encoded = (string)ResolvePath(node, Localization.StringTable.Get(37640));
						// Each byte is written as three characters, so the array holds length / 3
						// bytes and a shorter leftover is dropped. A nine-character string gives
						// three bytes, read from offsets 0, 3 and 6.
						byte[] bytes = new byte[ServiceRegistry.Invoke(encoded, ServiceRegistry.MetricsService) / 3];
						for (int index = 0; index < bytes.Length; index++) {
							string digits = SingletonHolder059.Invoke(encoded, index * 3, 3, SingletonHolder059.Instance);
							bytes[index] = StoneHolder.Invoke(digits, StoneHolder.Instance);
						}
						MemoryStream stream = new MemoryStream();
						GraniteHolder.Invoke(stream, bytes, 0, bytes.Length, GraniteHolder.Instance);
						// The stream is filled and then called with offset 0 before ConfigParser
						// reads it.
						SingletonHolder085.Invoke(stream, 0L, SingletonHolder085.Instance);
						Payload = new ConfigParser(stream);
					}
				} catch {
				}
				try {
					// Root goes through ResourceReleaser before it is refilled, and a failure
					// after that point leaves Root holding only the pairs added so far.
					ResourceReleaser.Invoke(Root, ResourceReleaser.Instance);
					string sections = (string)ResolvePath(node, BoxInt(34594));
					string[] array = UnionHolder.Invoke(sections, new char[] { '|' }, UnionHolder.Instance);
					// The split parts are used two at a time, the even one first and the odd one
					// second, and each goes through two SingletonHolder094 calls before the pair
					// is added to Root. A trailing odd part is skipped: five parts give two pairs.
					for (int index = 0; index < array.Length / 2; index++) {
						SingletonHolder010.Invoke(Root, SingletonHolder094.Invoke(SingletonHolder094.Invoke(array[index * 2], (string)BoxInt(34550), Localization.StringTable.Get(34544), SingletonHolder094.Instance01), (string)BoxInt(34566), (string)BoxInt(27274), SingletonHolder094.Instance01), SingletonHolder094.Invoke(SingletonHolder094.Invoke(array[index * 2 + 1], Localization.StringTable.Get(34550), Localization.StringTable.Get(34544), SingletonHolder094.Instance01), (string)BoxInt(34566), (string)BoxInt(27274), SingletonHolder094.Instance01), SingletonHolder010.Instance03);
					}
				} catch {
				}
			}
		}
	}
}
