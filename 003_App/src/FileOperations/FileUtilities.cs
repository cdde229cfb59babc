/*
 * Provides static file and text helpers. They copy three values from one file onto another, build
 * a file path that a check accepts by adding a growing counter, produce epoch-based timestamps and
 * GUID text, deep-copy objects through BinaryFormatter, and read an enum member's
 * DescriptionAttribute. When FormatFileName needs a fallback name it calls CreateTimestamp, which
 * passes through GetTimestampObject and GetFormattedTimestamp to reach FormatUnixTimestamp. The
 * static constructor initializes the string table that several methods read. CloneThroughBinary
 * and GetEnumDescription first compare two byte sequences and stop when they differ.
 */
namespace FileOperations {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// The class is abstract and declares only static members, so it is used without an instance.
    /// The attribute names LicenseKeyProvider as its license provider.
    /// </summary>
    [LicenseProvider(typeof(Licensing2.LicenseKeyProvider))]
    internal abstract class FileUtilities {
        static FileUtilities() {
            // Resources are initialized first because the methods below read
            // StringTable.ResourceStrings, and the runtime setup and the call on the class's own
            // type handle run after that.
            InitializeResources();
            InitializeRuntime();
            InstanceHolder069.Invoke(InstanceHolder053.Invoke(typeof(FileUtilities).TypeHandle, InstanceHolder053.Instance), InstanceHolder069.Instance);
        }

        internal static void OverwriteFile(object sourcePath, object targetPath) {
            FileInfo source = new FileInfo((string)sourcePath);
            FileInfo target = new FileInfo((string)targetPath);
            // The flag read from the target is kept so it can be restored at the end. It is
            // cleared only when it was set, so a target without it is never changed by the last
            // step.
            bool readOnly = InstanceHolder085.Invoke(target, InstanceHolder085.Instance);
            if (readOnly) {
                InstanceHolder016.Invoke(target, false, InstanceHolder016.Instance1);
            }
            // Three values are read from the source and written to the target. Each pair uses
            // matching Instance1, Instance2 and Instance3 selectors on both calls.
            InstanceHolder084.Invoke(target, InstanceHolder125.Invoke(source, InstanceHolder125.Instance1), InstanceHolder084.Instance1);
            InstanceHolder084.Invoke(target, InstanceHolder125.Invoke(source, InstanceHolder125.Instance2), InstanceHolder084.Instance2);
            InstanceHolder084.Invoke(target, InstanceHolder125.Invoke(source, InstanceHolder125.Instance3), InstanceHolder084.Instance3);
            // The flag goes back to true only if it was true on entry. If a write above throws,
            // this line is skipped and the flag stays cleared.
            if (readOnly) {
                InstanceHolder016.Invoke(target, true, InstanceHolder016.Instance1);
            }
        }

        internal static string FormatFileName(object name, object extension, object directory) {
            directory = InstanceHolder073.Invoke(directory, new char[]{'\\'}, InstanceHolder073.Instance1);
            string baseName = InstanceHolder051.Invoke((string)name, InstanceHolder051.Instance1);
            // When the primary check accepts the base name, a timestamp replaces it, so the caller
            // does not need to supply a name.
            if (ModeSwitch.Invoke(baseName, ModeSwitch.Primary)) {
                baseName = (string)GetTimestampObject();
            }
            int counter = 1;
            // The first candidate has no counter. Only when the secondary check rejects it does
            // the loop add a number.
            string path = ConfigLoader.Invoke((string)directory, StringTable.ResourceStrings.GetString(0), baseName, (string)extension, ConfigLoader.Instance);
            // Suffixes start at 1 and go up by one per try. For example, if the plain candidate
            // and the candidate built with 1 are both rejected, the candidate built with 2 is
            // tried next.
            while (ModeSwitch.Invoke(path, ModeSwitch.Secondary)) {
                path = InstanceHolder108.Invoke(new object[]{directory, GetResourceString(0), baseName, GetResourceString(6), (object)counter, GetResourceString(12), extension}, InstanceHolder108.Instance);
                counter++;
            }
            return InstanceHolder051.Invoke(path, InstanceHolder051.Instance2);
        }

        internal static string CreateTimestamp() {
            return (string)GetFormattedTimestamp(false, true, true);
        }

        internal static string NewGuidText() {
            Guid guid = InstanceHolder017.Invoke(InstanceHolder017.Instance);
            return guid.ToString();
        }

        /// <summary>
        /// secondsMode takes precedence over spanMode, and when both are false the result comes
        /// from the difference between two long values. reformat then turns that text into a long
        /// and formats it again.
        /// </summary>
        internal static string FormatUnixTimestamp(bool secondsMode, bool spanMode, bool reformat) {
            string result = string.Empty;
            // The epoch is built without a DateTimeKind, so it is Unspecified.
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0);
            // The non-short-circuit | makes no difference here because both operands are plain
            // bools.
            if (secondsMode | spanMode) {
                DateTime now = InstanceHolder146.Invoke(InstanceHolder146.Instance1);
                TimeSpan elapsed = InstanceHolder149.Invoke(ref now, epoch, InstanceHolder149.Instance);
                if (secondsMode) {
                    result = InstanceHolder152.Invoke(StringTable.ResourceStrings.GetString(18), (object)InstanceHolder083.Invoke(ref elapsed, InstanceHolder083.Instance1), InstanceHolder152.Instance);
                } else {
                    result = InstanceHolder152.Invoke((string)GetResourceString(18), (object)InstanceHolder083.Invoke(ref elapsed, InstanceHolder083.Instance2), InstanceHolder152.Instance);
                }
            } else {
                DateTime now = InstanceHolder146.Invoke(InstanceHolder146.Instance1);
                // The same call is applied to the current time and to the epoch, and their
                // difference is turned into text below.
                long difference = Watchdog.Invoke(ref now, Watchdog.Instance) - Watchdog.Invoke(ref epoch, Watchdog.Instance);
                result = InstanceHolder047.Invoke(ref difference, InstanceHolder047.Instance);
            }
            if (reformat) {
                long value = InstanceHolder004.Invoke(result, InstanceHolder004.Instance);
                result = InstanceHolder124.Invoke(ref value, (string)GetResourceString(32), InstanceHolder124.Instance);
            }
            return result;
        }

        internal static object CloneThroughBinary(object source) {
            object copy = null;
            try {
                // The two byte sequences come from the same pair of calls, differing only in
                // Instance1 and Instance2. Any difference makes the method refuse to clone.
                bool foreignCaller = !Enumerable.SequenceEqual<byte>((IEnumerable<byte>)InstanceHolder070.Invoke(StatusBeacon.Invoke(InstanceHolder121.Invoke(InstanceHolder121.Instance1), StatusBeacon.Instance), InstanceHolder070.Instance1), (IEnumerable<byte>)InstanceHolder070.Invoke(StatusBeacon.Invoke(InstanceHolder121.Invoke(InstanceHolder121.Instance2), StatusBeacon.Instance), InstanceHolder070.Instance1));
                if (foreignCaller) {
                    // The catch-all below catches this exception, so a refused caller gets null
                    // rather than an exception.
                    throw new UnauthorizedAccessException(StringTable.ResourceStrings.GetString(38));
                }
                MemoryStream stream = new MemoryStream();
                try {
                    BinaryFormatter formatter = new BinaryFormatter();
                    InstanceHolder061.Invoke(formatter, stream, source, InstanceHolder061.Instance);
                    // The stream is reset to offset 0 between the write and the read, so
                    // deserialization starts from the first written byte.
                    InstanceHolder050.Invoke(stream, 0L, InstanceHolder050.Instance);
                    copy = InstanceHolder094.Invoke(formatter, stream, InstanceHolder094.Instance);
                } finally {
                    if (stream != null) {
                        InstanceHolder025.Invoke(stream, InstanceHolder025.Instance1);
                    }
                }
            } catch {
                // Any failure during serialization or deserialization also yields null. The stream
                // is disposed first in the finally block.
                return null;
            }
            return copy;
        }

        internal static string GetEnumDescription(Enum value) {
            // This check has no surrounding catch, so a mismatch reaches the caller as
            // UnauthorizedAccessException.
            bool foreignCaller = !Enumerable.SequenceEqual<byte>((IEnumerable<byte>)InstanceHolder070.Invoke(StatusBeacon.Invoke(InstanceHolder121.Invoke(InstanceHolder121.Instance1), StatusBeacon.Instance), InstanceHolder070.Instance1), (IEnumerable<byte>)InstanceHolder070.Invoke(StatusBeacon.Invoke(InstanceHolder121.Invoke(InstanceHolder121.Instance2), StatusBeacon.Instance), InstanceHolder070.Instance1));
            if (foreignCaller) {
                throw new UnauthorizedAccessException((string)GetResourceString(38));
            }
            Type enumType = InstanceHolder054.Invoke(value, InstanceHolder054.Instance);
            MemberInfo[] members = InstanceHolder019.Invoke(enumType, InstanceHolder033.Invoke(value, InstanceHolder033.Instance1), InstanceHolder019.Instance);
            if (members != null && members.Length != 0) {
                // Only the first matching member is inspected, and inherited attributes are
                // skipped because the flag is false.
                object[] attributes = InstanceHolder003.Invoke(members[0], InstanceHolder053.Invoke(typeof(DescriptionAttribute).TypeHandle, InstanceHolder053.Instance), false, InstanceHolder003.Instance);
                if (attributes != null && Enumerable.Count<object>((IEnumerable<object>)attributes) > 0) {
                    return InstanceHolder033.Invoke((DescriptionAttribute)Enumerable.ElementAt<object>((IEnumerable<object>)attributes, 0), InstanceHolder033.Instance2);
                }
            }
            // When no member or no DescriptionAttribute is found, the value's own text is
            // returned.
            return InstanceHolder033.Invoke(value, InstanceHolder033.Instance1);
        }

        internal static object GetTimestampObject() {
            return CreateTimestamp();
        }

        /// <summary>
        /// The string is returned typed as object, so callers cast it or pass it where an object is
        /// accepted.
        /// </summary>
        internal static object GetResourceString(int index) {
            return StringTable.ResourceStrings.GetString(index);
        }

        internal static object GetFormattedTimestamp(bool secondsMode, bool spanMode, bool reformat) {
            return FormatUnixTimestamp(secondsMode, spanMode, reformat);
        }

        internal static void InitializeResources() {
            StringTable.ResourceStrings.Initialize();
        }

        internal static void InitializeRuntime() {
            InitializationHost.TypeInitializer.Run();
        }
    }
}
