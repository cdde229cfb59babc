/*
 * Looks up a drive serial number through WMI and caches text results in static fields guarded by
 * load flags, so each is computed once. GetWmiValue first scans one query's results for a
 * qualifying drive with a usable serial. Drives without one have an identifier saved, which is
 * then matched by a tag property against a second query's objects to take a serial from there.
 * GetCachedFourthValue wraps GetFourthValue the same way and substitutes a constant when it
 * throws.
 */
using System;
using System.Collections;
using System.Management;

namespace Codec
{
    internal sealed partial class AesCipher
    {
        private static string GetWmiValue()
        {
            if (CachedText04Loaded)
            {
                return CachedText04;
            }
            // The flag is set before the lookup, so a call that fails or finds nothing is not
            // repeated; later calls just return the cached field.
            CachedText04Loaded = true;
            try
            {
                ArrayList deviceIds = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)BoxConstant(1118));
                foreach (ManagementObject drive in searcher.Get())
                {
                    if (drive[(string)BoxConstant(1180)] == null)
                    {
                        continue;
                    }
                    if (drive[(string)BoxConstant(1066)] == null)
                    {
                        continue;
                    }
                    string mediaType = drive[(string)BoxConstant(1066)].ToString();
                    // Only drives whose media-type text equals one of two constant values go on;
                    // any other value is skipped.
                    if (!(mediaType != (string)BoxConstant(1096) && mediaType != (string)BoxConstant(1106)))
                    {
                        continue;
                    }

                    // A drive is dropped when its interface text equals one constant or,
                    // uppercased, contains either of two others.
                    bool usable = true;
                    object interfaceType = drive[(string)BoxConstant(1022)];
                    if (interfaceType != null)
                    {
                        if (interfaceType.ToString() == (string)BoxConstant(1200))
                        {
                            usable = false;
                        }
                        else
                        {
                            string upper = interfaceType.ToString().ToUpper();
                            if (upper.IndexOf((string)BoxConstant(1342)) >= 0 || upper.IndexOf((string)BoxConstant(1366)) >= 0)
                            {
                                usable = false;
                            }
                        }
                    }
                    if (!usable)
                    {
                        continue;
                    }

                    object serial = drive[(string)BoxConstant(1234)];
                    // A null, blank or character-31-led serial counts as no usable serial here, so
                    // the drive's identifier is kept for the second pass instead.
                    if (serial == null || serial.ToString().Trim() == string.Empty || serial.ToString()[0] == (char)31)
                    {
                        deviceIds.Add(drive[(string)BoxConstant(1180)].ToString());
                        continue;
                    }
                    CachedText04 = serial.ToString().Trim();
                    return CachedText04;
                }

                searcher = new ManagementObjectSearcher((string)BoxConstant(1262));
                ManagementObjectCollection media = searcher.Get();
                // Identifiers are tried in the order their drives were found; for each one, the
                // first medium whose tag matches decides the outcome.
                foreach (string deviceId in deviceIds)
                {
                    foreach (ManagementObject medium in media)
                    {
                        if (medium[(string)BoxConstant(1332)] == null)
                        {
                            continue;
                        }
                        string tag = medium[(string)BoxConstant(1332)].ToString();
                        if (tag != deviceId)
                        {
                            continue;
                        }
                        object serial = medium[(string)BoxConstant(1234)];
                        if (serial == null)
                        {
                            continue;
                        }
                        if (serial.ToString() == string.Empty || serial.ToString()[0] == (char)31)
                        {
                            // An empty or character-31-led serial on the matching medium ends the
                            // search for this identifier and moves to the next, while a null
                            // serial keeps looking.
                            break;
                        }
                        // Unlike the first pass, a constant substring is also removed from the
                        // trimmed serial.
                        CachedText04 = serial.ToString().Trim().Replace((string)BoxConstant(118), "");
                        return CachedText04;
                    }
                }
            }
            catch
            {
                // Any exception from the WMI queries yields an empty result.
                CachedText04 = "";
            }
            return "";
        }

        /// <summary>
        /// Uses the same once-only caching as above; if GetFourthValue throws, the constant from
        /// BoxConstant(1388) is cached and returned instead.
        /// </summary>
        private static string GetCachedFourthValue()
        {
            if (CachedText05Loaded)
            {
                return CachedText05;
            }
            CachedText05Loaded = true;
            try
            {
                CachedText05 = (string)GetFourthValue();
            }
            catch
            {
                CachedText05 = (string)BoxConstant(1388);
            }
            return CachedText05;
        }
    }
}
